/*
 * Shows a character with a speech box holding a fixed announcement and waits for the player to
 * dismiss it. The caller runs UpdateixonaIsNotOutYet_Manager each frame and draws with
 * DrawSelvanexIsNotOutYet_Manager. The update reports the start of dismissal through StartedExit,
 * sends the character off, and returns true once more than one second has passed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.Tutorial;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex
{
    class SelvanexIsNotOutYet_Manager
    {
        ValkyrieWithTextBox valkyriewithtest;
        bool Exiting;
        float Timer;

       
        public SelvanexIsNotOutYet_Manager()
        {           
            MenuCameraManager.SetCameraForCredits(true);
            valkyriewithtest = new ValkyrieWithTextBox("SELVANEX IS THE HEART OF THE PIXELVERSE, COMBINE YOUR PROGRESS FROM ALL ALDEZO GAMES IN ONE EPIC PLACE! ITS GOING TO GET UNVEILED SOON.. .AND WHEN IT DOES WE WILL LET YOU KNOW!", new Vector2(100,900), new Vector2(200,500), PixelCharacter.Speech.SpeechDirection.Right, new Vector2(100,0),false);
        }


        public bool UpdateixonaIsNotOutYet_Manager(float DeltaTime, Player player, ref bool StartedExit)
        {
            valkyriewithtest.UpdateValkyrieWithTextBox(DeltaTime);

            // A release tap with positive X or a back press starts the exit once, and Exiting
            // keeps later taps from restarting it; the back press is consumed here.
            if (!Exiting && (player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.BackTapped))
            {
                player.inputmap.ConsumBackButton();
                StartedExit = true;
                Exiting = true;
                MenuCameraManager.SetCameraForCredits(false);

                valkyriewithtest.FlyOff();
            }
            if (Exiting)
            {
                // Timer only runs after the exit has begun; at 60 updates per second it passes 1
                // after about 60 frames.
                Timer += DeltaTime;
                if (Timer > 1)
                {
                    return true;
                }
            }
            return false;
        }

        public void DrawSelvanexIsNotOutYet_Manager(SpriteBatch pointspritebatch)
        {
            valkyriewithtest.DrawValkyrieWithTextBox(pointspritebatch);
        }


    }
}
