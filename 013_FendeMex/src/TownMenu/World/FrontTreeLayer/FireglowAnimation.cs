/*
 * Flips a shared frame index between 0 and 1 after random waits of 0.20 to 0.49 DeltaTime units,
 * for callers that tick FireglowAnimator once per frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using SEngine;

namespace FendeMex.TownMenu.World.FrontTreeLayer
{
    class FireglowAnimation
    {
       internal static int FireglowFrame;
        static float Timer;
        internal static bool GlowFrameSwitch;
        internal static void FireglowAnimator(float DeltaTime)
        {
            // Cleared on every call, so GlowFrameSwitch is true only during the call in which the
            // frame changed.
            GlowFrameSwitch = false;
            Timer -= DeltaTime ;
            if (Timer < 0)
            {
                 GlowFrameSwitch = true;
                 // Next(20, 50) never returns 50, so after the scaling below the wait is 0.20 to
                 // 0.49.
                 Timer = Game1.Rnd.Next(20, 50);
                Timer *= .01f;
                FireglowFrame++;
                if (FireglowFrame > 1)
                {
                    FireglowFrame = 0;
                }
            }
        }
}
}
