/*
 * Runs the pre-battle menu as a state machine over a PVPGameState passed by reference. Sign-in
 * setup skips straight to opponent picking when the player is already signed in, and otherwise
 * shows the sign-in screen. A button press there leads to opponent picking if sign-in succeeded,
 * or to the quit-to-menu screen if it did not. Each SetUp state builds its screen object and then
 * switches to the matching running state. The checks run top to bottom in one update, so a state
 * set by an earlier block is handled by later blocks in the same frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using FendeMex.PVPRaid.QuitBackToMenu;
using FendeMex.PVPRaid.SignInDisplay;

namespace FendeMex.PVPRaid
{
    class PreBattleMenuFlowManager
    {

        PVP_OponentPicker pvpopponentpicker;
        SigninDisplayManager signindisplaymanager;
        QuitBackToMenuManager quitbacktomenumanager;
        public void UpdatePreBattleMenuFlow(ref PVPGameState pvpgamestate, Player player, float DeltaTime)
        {

            if (pvpgamestate == PVPGameState.SigningSetUp)
            {
                if (Game1.signincontroller.IsSignedIn)
                {
                    pvpgamestate = PVPGameState.PickOponentSetUp;

                }
                else
                {
                    signindisplaymanager = new SigninDisplayManager(player);
                    pvpgamestate = PVPGameState.SignIn;
                }
            }

            if (pvpgamestate == PVPGameState.SignIn)
            {
                // The returned flag reports a button press on the sign-in screen; until then the
                // state stays SignIn.
                bool buttonpressed = signindisplaymanager.UpdateSigninDisplayManager(DeltaTime, player.player.touchinput, player);
                if (buttonpressed)
                {

                    // Sign-in is checked again after the press, because the screen can be closed
                    // without signing in, and that case leads to quitting.
                    if (Game1.signincontroller.IsSignedIn)
                    {
                        pvpgamestate = PVPGameState.PickOponentSetUp;
                    }
                    else
                    {
                        pvpgamestate = PVPGameState.QuitBackToMenuSetUp;
                    }

                }
            }

            if (pvpgamestate == PVPGameState.QuitBackToMenuSetUp || pvpgamestate == PVPGameState.QuitBackToMenu)
            {
                if (pvpgamestate == PVPGameState.QuitBackToMenuSetUp)
                {

                    pvpgamestate = PVPGameState.QuitBackToMenu;
                    quitbacktomenumanager = new QuitBackToMenuManager();

                }

                // The quit manager receives the state by reference and decides itself when to
                // leave QuitBackToMenu.
                quitbacktomenumanager.UpdateQuitBackToMenuManager(DeltaTime, player, ref pvpgamestate);

            }

            if (pvpgamestate == PVPGameState.PickOponentSetUp || pvpgamestate == PVPGameState.PickOponent)
            {
                if (pvpgamestate == PVPGameState.PickOponentSetUp)
                {
                    // The camera move starts only on the SetUp frame, so it begins once per visit
                    // to the opponent picker.
                    PVP_RaidCameraManager.StartLerpForCamearAfterSignInAndBoatGoesToPier();
                    pvpopponentpicker = new PVP_OponentPicker();
                    pvpgamestate = PVPGameState.PickOponent;

                }

                bool ischeckwithnextcondition;

                // The picker can change the state directly, or ask to quit through the out flag.
                pvpopponentpicker.UpdatePVP_OponentPicker(out ischeckwithnextcondition, ref pvpgamestate);


                // The quit block sits above this one, so a quit requested here is set up and shown
                // on the next update.
                if (ischeckwithnextcondition)
                {
                    pvpgamestate = PVPGameState.QuitBackToMenuSetUp;
                }
            }
        }

        /// <summary>
        /// Nothing is drawn during SetUp states; each drawn screen must already have been created
        /// by the update for that state.
        /// </summary>
        public void DrawPreBattleMenuManager(PVPGameState pvpgamestate,SpriteBatch pointspritebatch)
        {
            if (pvpgamestate == PVPGameState.SignIn)
            {
                signindisplaymanager.DrawSigninDisplayManager(pointspritebatch);
            }
            else if (pvpgamestate == PVPGameState.PickOponent)
            {
                pvpopponentpicker.DrawPVP_OponentPicker(pointspritebatch);
            }
            else if (pvpgamestate == PVPGameState.QuitBackToMenu)
            {
                quitbacktomenumanager.DrawQuitBackToMenuManager(pointspritebatch);
            }
        }
    }
}
