/*
 * Runs the support screen. The camera is moved for support, and the email owl flies in once the
 * camera has panned far enough. Any tap or back press while the camera is still starts the exit.
 * The screen reports finished once the owl's drawn X has passed the reference screen width.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Input;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.Support
{
    class SupportManager
    {

        bool Exiting;

        EmailOwl emailOwl;

        bool bringOwlOn;

        public SupportManager()
        {
            Exiting = false;


            MenuCameraManager.SetCameraForSupport(true);

            emailOwl = new EmailOwl();
            emailOwl.SetActualPosition(new Vector2(-2800, -1100));

            bringOwlOn = true;

            HeadingsManager.ScreenHeadingManager.ForceOffScreen = true;
        }


        public bool UpdateSupportManager(Player player, float DeltaTime, out bool StartedExit)
        {
            bool ret = false;

            StartedExit = false;

            if (bringOwlOn)
            {
                // bringOwlOn makes the fly-in happen only once, on the first frame the world
                // origin Y is below -700.
                if (Sengine.WorldOriginandScale.Y < -700)
                {
                    emailOwl.FlyIn();

                    bringOwlOn = false;
                }
            }


            // This runs before the exit check, so one tap on the owl both opens the email and
            // starts the exit.
            emailOwl.UpdateEmailOwl(DeltaTime, player.player.touchinput,player);

            if (Exiting == false)
            {
                if (player.player.touchinput.ReleaseTapArray[0].X >= 0||player.inputmap.BackTapped)
                {
                    // Taps and back presses are ignored on frames where the world origin moved.
                    if (Sengine.WorldOriginMovementThisFrame != Vector2.Zero)
                    {

                    }
                    else
                    {
                        player.inputmap.ConsumBackButton();
                        emailOwl.FlyOff();

                        StartedExit = true;


                        HeadingsManager.ScreenHeadingManager.ForceOnScreen = true;
                        // The release tap is overwritten so nothing else that reads it this frame
                        // sees a tap.
                        player.player.touchinput.ReleaseTapArray[0] = new Vector2(-10000, -10000);

                        MenuCameraManager.SetCameraForSupport(false);
                        this.Exiting = true;
                    }
                }
            }

            if (Exiting)
            {
                if (emailOwl.vLocation.X > Sengine.ReferenceScreenRes.X)
                {
                    ret = true;
                }
            }





            return ret;
        }

        public void DrawSupportManager(SpriteBatch pointspritebatch)
        {
            emailOwl.DrawEmailOwl(pointspritebatch);


        }
    }
}
