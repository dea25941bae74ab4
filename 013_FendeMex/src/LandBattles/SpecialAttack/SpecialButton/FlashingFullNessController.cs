/*
 * Times the blinking of the mana bar's flasher. StartNewFlash begins 6 cycles. During each cycle
 * the flasher shows while Timer is at or above 0 and hides between 0 and -0.1, before the timer
 * resets to 0.2. While the mana-bar tutorial flag is set, blinking continues without end.
 */
using Microsoft.Xna.Framework.Graphics;
using FendeMex.LandBattles.LandBattleTutorials;

namespace FendeMex.LandBattles.SpecialAttack.SpecialButton
{
    class FlashingFullNessController
    {
        /// <summary>
        /// Shared by all instances as the start value of each cycle.
        /// </summary>
        static float DefTime = 0.2f;
        int Cntr;
        float Timer;

        public bool DrawFlashingBar;

        public void StartNewFlash()
        {
            // Six cycles of 0.3 each, about 1.8 of DeltaTime in total.
            Cntr = 6; // magic
            Timer = DefTime;
            DrawFlashingBar = true;
        }

        public void UpdateFlashingFullNessController(float DeltaTime)
        {
            if (Cntr > 0 || landBattkleTutorialManager.ShowFlashingManaBar)
            {
                Timer -= DeltaTime;
                if (Timer < 0)
                {
                    DrawFlashingBar = false;
                }
                if (Timer < -0.1f)
                {
                    Cntr -= 1;
                    Timer = DefTime;
                    // On the last cycle with no tutorial, DrawFlashingBar stays false. Because
                    // Cntr is then 0, updates stop until the next StartNewFlash.
                    if (Cntr <= 0 && !landBattkleTutorialManager.ShowFlashingManaBar)
                    {
                    }
                    else
                    {
                        DrawFlashingBar = true;
                    }
                }
            }


        }

        public void DrawNewFlash(SpriteBatch pointspritebatch)
        {

        }
    }
}
