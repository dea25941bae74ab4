/*
 * Wraps the Selvanex sign-in state machine. The constructor asks the machine which state to start
 * in, and each update runs it, empties the touch input and passes its exit signals up. The return
 * value equals FullyExitNow, and BiginExit reports the start of an exit. SignInCOnfirmed records
 * the signed-in account, queues the launch state and lerps the screen off.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Text;
using SEngine.Localization;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.LaunchPixoneManaer;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.SelvanexSignIn;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.PixoneDownloadApp;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex
{
    class SelvanexSignInManager
    {
        bool UsingSignInFlow;
        
        StateMachineForSignInFlow SignInFlow;

        SelvanexSignInState nextsigninstate;
        SelvanexSignInState signinstate;

        SelvanexTryToSignInManager trytosigninmanager;
        SelvanexLaunchManager pixonalaunchmanager;
        SelvanexDownloadManager downloadmanager;

        ScreenLerpManager lerpmanager;

        FacebookWaitingManager facebookwaitingmanager;
        FaceBookSignInErrorManager facebooksigninerrormanager;

        FendeMex.Game.SocialGameStatus.AddFriendsSystem addfriends;

        bool Exiting;

        bool MustTransitToSignInFailed;

        bool UseBlackOverlay;

        /// <summary>
        /// UseBlackOverlay is only stored here and handed to the state machine's draw call.
        /// </summary>
        public SelvanexSignInManager(Player player, bool _UseBlackOverlay)
        {
            this.UseBlackOverlay = _UseBlackOverlay;

            SelvanexSignInState determinedinitialSignInState = StateMachineForSignInFlow.CheckIfWeNeedToInitiateFlow(player);
            
            // sometimes, we want to launch and skip the sign in screens
            if (determinedinitialSignInState == SelvanexSignInState.None)
                determinedinitialSignInState = SelvanexSignInState.LaunchFreidnPickerSetUp;
            
            this.UsingSignInFlow = true;

            SignInFlow = new StateMachineForSignInFlow(determinedinitialSignInState);

        }


        void SignInCOnfirmed(Player player)
        {
            // This call uses the name and UID stored by VikingFacebookHandler.SignInComplete, so
            // it must run after that handler has reported success.
            Game1.signincontroller.SignIn(VikingFacebookHandler.UserDisplayName, VikingFacebookHandler.Player_UID, player);

            nextsigninstate = SelvanexSignInState.SignedIn_LaunchSelvanexSetUp;
            lerpmanager.LerpOff();
            
            
            
            // Outside the menu game state the sign-in ends here: Exiting is set and
            // nextsigninstate goes back to signinstate, undoing the launch state chosen above.
            if (Game1.gamestate != GameState.Menu)
            {
                this.Exiting = true;
                this.nextsigninstate = this.signinstate;
            }
        }
        
        
        public bool UpdateSelvanexSignInManager(float DeltaTime, out bool FullyExitNow, Player player, out bool BiginExit)
        {   
            FullyExitNow = false;
            BiginExit = false;
            
            if(UsingSignInFlow)
                FullyExitNow = SignInFlow.UpdateStateMachineForSignInFlow(DeltaTime, player, out BiginExit);
            
            // This runs after the flow has read this frame's touches, so emptying the input only
            // affects code that is updated later.
            player.player.touchinput.EmptyTouchInput(false);
            
            // Once Exiting is set, a full exit waits until the screen lerp has settled and then
            // overrides the flow's own result.
            if (Exiting && !lerpmanager.LerpActive)
                FullyExitNow = true;
            
            return FullyExitNow;
        }   
        
        
        public void DrawSelvanexSignInManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if(UsingSignInFlow)
                SignInFlow.DrawStateMachineForSignInFlow(pointspritebatch, UseBlackOverlay ,Offset);
        }   
    }
}
