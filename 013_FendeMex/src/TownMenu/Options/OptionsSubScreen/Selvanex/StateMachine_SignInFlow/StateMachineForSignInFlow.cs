/*
 * Drives the whole social sign-in flow in three stages. FaceBook sign-in comes first, then
 * Selvanex registration, then the friend picker. The static check chooses the first stage still
 * needed. The chosen state is passed to the constructor, and each Update runs the active stage.
 * Every stage has a SetUp state; on its first pass Update creates the stage object and moves to
 * the active state. Update returns true when the flow ends, whether it finished or was abandoned.
 */
using Spring.Comms;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.FaceBookSignin;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.SelvanexSignIn;
using FendeMex.Game.SocialGameStatus;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.SelvanexSignIn;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow
{
    class StateMachineForSignInFlow
    {
        FaceBookSingInDisplay facebooksignindisplay;
        SelvanexSignInDisplay pixonasignindisplay;
        AddFriendsSystem addfriendssytem;
        SelvanexSignInState pixonasigninstate;
        FacebookWaitingManager facebookwaitingmanager;


        /// <summary>
        /// Picks the first stage still needed. No FaceBook UID starts at FaceBook sign-in, and no
        /// Selvanex UID starts at Selvanex registration. An empty friends list opens the picker.
        /// Returns None when all three are already satisfied.
        /// </summary>
        internal static SelvanexSignInState CheckIfWeNeedToInitiateFlow(Player player)
        {
            SelvanexSignInState s = SelvanexSignInState.None;
            bool HasValue; 
            string Uid = player.socialData.GetThisUID(SocialType.FaceBook, out HasValue);

            if(!HasValue)
            {
                s = SelvanexSignInState.FaceBookSignInSetUp;
            }
            else
            {
                string SelvanexUid = player.socialData.GetThisUID(SocialType.Selvanex, out HasValue);
                if (!HasValue)
                {
                    s = SelvanexSignInState.SelvanexSigninSetUp;
                }
                else
                {
                    if(player.friendslist.friends.Count == 0)
                    {
                        s = SelvanexSignInState.LaunchFreidnPickerSetUp;
                    }
                }
            }

            return s;
        }


        public StateMachineForSignInFlow(SelvanexSignInState _pixonasigninstate)
        {
            this.pixonasigninstate = _pixonasigninstate;
        }
        // Update the state machine, this includes faceboo sign,, pixon sign in, and then launching the friends screen whent hose two days are OK and done
        public bool UpdateStateMachineForSignInFlow(float DeltaTime,Player player,out bool StartedExit)
        {
            bool UpdateReturn = false;
            StartedExit = false;
            // The stage blocks are sequential ifs. A stage that finishes and sets the next SetUp
            // state lets the next stage start in the same call.
            if (pixonasigninstate == SelvanexSignInState.FaceBookSignInSetUp || pixonasigninstate == SelvanexSignInState.FaceBookSignIn)
            {
                if(pixonasigninstate == SelvanexSignInState.FaceBookSignInSetUp)
                {
                    pixonasigninstate = SelvanexSignInState.FaceBookSignIn;
                    facebooksignindisplay = new FaceBookSingInDisplay();
                }

                // StartedExit is only raised by the FaceBook error path. The other stages leave it
                // false.
                bool Return = facebooksignindisplay.UpdateFaceBookSingInDisplay(DeltaTime,player,ref StartedExit);
                if(Return)
                {
                    if(this.facebooksignindisplay.SignInWasSuccess)
                    {
                        // With an existing Selvanex ID and the new sign-in flag, the Selvanex step is
                        // skipped and the flow ends here.
                        if( player.socialData.HasSelvanexID && FlagSettings.UseNewSignIn)
                        {
                            UpdateReturn = true;
                            // The flow ends without the Selvanex or friend stages, and the state
                            // stays at FaceBookSignIn.
                            player.socialData.CheckHasAccountToRegisterWithServer();
                        }
                        else
                        {
                            pixonasigninstate = SelvanexSignInState.SelvanexSigninSetUp;
                        }
                    }
                    else
                    {
                        // A failed or conflicting FaceBook sign-in ends the whole flow.
                        UpdateReturn = true;
                    }
                    
                }
            }

            if (pixonasigninstate == SelvanexSignInState.SelvanexSigninSetUp || pixonasigninstate == SelvanexSignInState.SelvanexSignin)
            {
                if (pixonasigninstate == SelvanexSignInState.SelvanexSigninSetUp)
                {
                    pixonasigninstate = SelvanexSignInState.SelvanexSignin;
                    pixonasignindisplay = new SelvanexSignInDisplay();
                }
                bool exit = pixonasignindisplay.UpdateSelvanexSignInDisplay(DeltaTime, player);
                if (exit)
                {
                    if (pixonasignindisplay.WasError)
                    {
                        // On a registration error, FaceBook is removed and saved. The next
                        // CheckIfWeNeedToInitiateFlow call then starts again from FaceBook
                        // sign-in.
                        player.socialData.Removefacebook();
                        player.SaveThisPlayer(false, false);
                        UpdateReturn = true;
                    }
                    else
                    {
                        // Registration of the FaceBook sub-account is requested before the account
                        // check, and the friend picker then starts in the same call.
                        player.socialData.RegisterSubAccountWithServer(SocialType.FaceBook);
                        player.socialData.CheckHasAccountToRegisterWithServer();

                        pixonasigninstate = SelvanexSignInState.LaunchFreidnPickerSetUp;
                        
                    }

                }
            }
            if (pixonasigninstate == SelvanexSignInState.LaunchFreidnPickerSetUp || pixonasigninstate == SelvanexSignInState.LaunchFreidnPicker)
            {
                if (pixonasigninstate == SelvanexSignInState.LaunchFreidnPickerSetUp)
                {
                    pixonasigninstate = SelvanexSignInState.LaunchFreidnPicker;
                    addfriendssytem = new AddFriendsSystem(player);
                }
                // The flow ends as soon as the friend picker reports done.
                bool AddFriendsReturn = addfriendssytem.UpdateAddFriendsSystem(player, DeltaTime);
                if (AddFriendsReturn)
                {
                    UpdateReturn = true;

                }
            }


            return UpdateReturn;
        }
        public void DrawStateMachineForSignInFlow(SpriteBatch pointspritebatch,bool UseBlackOverlay,Vector2 Offset)
        {
            // SetUp states draw nothing. If Draw runs before the first Update, the screen shows no
            // stage.
            if(pixonasigninstate == SelvanexSignInState.FaceBookSignIn)
            {
                facebooksignindisplay.DrawFaceBookSingInDisplay(pointspritebatch, UseBlackOverlay);
            }
            if (pixonasigninstate == SelvanexSignInState.SelvanexSignin)
            {
                pixonasignindisplay.DrawSelvanexSignInDisplay(pointspritebatch,Offset);
            }
            if (pixonasigninstate == SelvanexSignInState.LaunchFreidnPicker)
            {
                addfriendssytem.DrawAddFriendsSystem(pointspritebatch, Offset);
            }
        }
    }
}
