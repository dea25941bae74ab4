/*
 * Shows a valkyrie with a speech line on the sound options screen and handles leaving it. A tap in
 * the left part of the screen, or the back input, starts the exit. The exit reverts the camera
 * setting made in the constructor and flies the valkyrie off, and about one second later Update
 * returns true. While the language submenu is open, DoNotExit suspends that check until
 * FlyBackOnScreen flies her in with a new line.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

using PixelCharacter.Speech;
using FendeMex.Game.Tutorial;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SoundOptions
{
    class VolumeValkyrie
    {
        ValkyrieWithTextBox valkyriewithtest;

        bool Exiting = false;
        float Timer;

        public VolumeValkyrie()
        {
            MenuCameraManager.SetCameraForCredits(true);

            valkyriewithtest = new ValkyrieWithTextBox(
                VolumeSettingsTextGetter.GetVolumeSettings(),
                new Vector2(0, 900),
                new Vector2(100, 500),
                SpeechDirection.UpLeft2,
                new Vector2(100, 0),
                false);
        }

        /// <summary>
        /// Set by ForceValkyrieToFlyOff and cleared by FlyBackOnScreen; while it is set, neither
        /// the exit check nor the exit timer runs.
        /// </summary>
        bool DoNotExit;


        public bool UpdateVolumeValkyrie(float DeltaTime, Player player, ref bool StartedExit)
        {


            valkyriewithtest.UpdateValkyrieWithTextBox(DeltaTime);

            if (!DoNotExit)
            {
                if (!Exiting && (player.player.touchinput.MultiTouchTapArray[0].X > 0 && player.player.touchinput.MultiTouchTapArray[0].X < 650 || player.inputmap.BackTapped))
                {
                    player.inputmap.ConsumBackButton();

                    StartedExit = true;
                    Exiting = true;

                    MenuCameraManager.SetCameraForCredits(false);
                    valkyriewithtest.FlyOff();
                }

                // Timer only adds up while Exiting, and Update returns true once it passes 1.
                if (Exiting)
                {
                    Timer += DeltaTime;
                    if (Timer > 1)
                    {
                        return true;
                    }
                }
            }
            

            return false;
        }

        public void ForceValkyrieToFlyOff()
        {
            valkyriewithtest.FlyOff();
            DoNotExit = true;
        }

        public void FlyBackOnScreen()
        {
            DoNotExit = false;
            valkyriewithtest.FlyIn(VolumeSettingsTextGetter.GetVolumeSettings(), SpeechDirection.UpLeft2, new Vector2(0, 900), new Vector2(100, 500));

        }

        public void DrawVolumeValkyrie(SpriteBatch pointspritebatch)
        {
            valkyriewithtest.DrawValkyrieWithTextBox(pointspritebatch);
        }        
    }
}
