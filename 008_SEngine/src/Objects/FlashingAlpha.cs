using System;
using System.Diagnostics;

namespace SEngine.Objects
{
    /// <summary>
    /// Shared alphas that pulse between 0 and 1 at three speeds, driven by the clock.
    /// </summary>
    public class FlashingAlpha
    {
        public static FlashingAlpha Fast, Medium, Slow;
        static Stopwatch clock = new Stopwatch();

        /// <summary>
        /// Pulses per second.
        /// </summary>
        float Rate;

        FlashingAlpha(float rate)
        {
            Rate = rate;
        }

        public static void InitializeFlashing()
        {
            Fast = new FlashingAlpha(4);
            Medium = new FlashingAlpha(2);
            Slow = new FlashingAlpha(1);
            clock.Restart();
        }

        public float fAlpha
        {
            get { return 0.5f + 0.5f * (float)Math.Sin(clock.Elapsed.TotalSeconds * Rate * Math.PI * 2); }
        }
    }
}
