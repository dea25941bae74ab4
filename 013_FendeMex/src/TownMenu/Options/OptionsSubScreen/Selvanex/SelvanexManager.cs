/*
 * Hosts the Selvanex options entry, running either the coming-soon message or the sign-in flow and
 * reporting the result to its caller. The constructor pushes the screen heading off and switches
 * the camera to its credits setting. The update forwards to whichever child is active and turns
 * that child's exit signals into one exit sequence that restores the camera and the heading.
 * UpdateSelvanexManager returns SaveNow, which is true on the frames where the active child
 * reports a full exit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.LaunchPixoneManaer;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.PixoneDownloadApp;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.SelvanexSignIn;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex
{
    /// <summary>
    /// Chooses between the coming-soon message and the sign-in flow, based on
    /// FlagSettings.BlockSelvanex.
    /// </summary>
    class SelvanexManager
    {
        bool Exiting;

        SelvanexSignInManager signinmanager;
        SelvanexIsNotOutYet_Manager pixonalaunchmessage;

        bool ShowSpecialLaunchMessage;

        public SelvanexManager(Player player)
        {


            TownMenu.HeadingsManager.ScreenHeadingManager.ForceOffScreen = true;
            Exiting = false;

            // The sign-in manager is built even when the message is shown, so its constructor runs
            // the flow's initial-state check in both cases.
            this.signinmanager = new SelvanexSignInManager(player, false);

            MenuCameraManager.SetCameraForCredits(true);


            // ShowSpecialLaunchMessage starts false, so pixonalaunchmessage exists only when this
            // flag is set, and every later use of it is guarded by the same field.
            if (FlagSettings.BlockSelvanex)
            {
                ShowSpecialLaunchMessage = true;
            }

            if (ShowSpecialLaunchMessage)
            {
                pixonalaunchmessage = new SelvanexIsNotOutYet_Manager();
            }
        }



        public bool UpdateSelvanexManager(SEngine.Input.TouchInput touchinput,  float DeltaTime, out bool StartedExit, Player player)
        {
             bool SaveNow = false;
             StartedExit = false;


            bool FullyExitNow = false;
            bool Doneexit = false;
            // Only one child is updated; on the message path Doneexit follows the message's exit,
            // so the exit block below runs for both flows.
            if (ShowSpecialLaunchMessage)
            {
                FullyExitNow = pixonalaunchmessage.UpdateixonaIsNotOutYet_Manager(DeltaTime,player, ref StartedExit);
                Doneexit = StartedExit || FullyExitNow;
            }
            else
            {
                Doneexit = signinmanager.UpdateSelvanexSignInManager(DeltaTime, out FullyExitNow, player, out StartedExit);
            }

            
            if (!Exiting && Doneexit)
            {
                MenuCameraManager.SetCameraForCredits(false);
                StartedExit = true;
                TownMenu.HeadingsManager.ScreenHeadingManager.ForceOnScreen = true;
                // Moving the released tap far off screen stops the same release from counting
                // again, for example against the message's positive-X tap check.
                touchinput.ReleaseTapArray[0] = new Vector2(-10000, -10000);
                Exiting = true;
            }

            if (FullyExitNow)
            {
                SaveNow = true;
            }

            return SaveNow;
        }

        public void DrawSelvanexManager(SpriteBatch pointspritebatch)
        {
            if (ShowSpecialLaunchMessage)
            {
                pixonalaunchmessage.DrawSelvanexIsNotOutYet_Manager(pointspritebatch);
            }
            else
            {
                signinmanager.DrawSelvanexSignInManager(pointspritebatch, Vector2.Zero);
            }
        }






    }
}
