/*
 * Turns a held input into repeated single-frame pulses, as for a held increment button.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FendeMex.GenericUI
{
    class HoldRepeater
    {
        float Timer;
        int Incs;

        /// <summary>
        /// Returns true on the first update with IsHeld and a positive DeltaTime, because Timer
        /// starts at 0. The second and third pulses follow 0.22 seconds apart, and later ones every
        /// 0.1 seconds. At most one pulse fires per call, however large DeltaTime is. Releasing
        /// resets the sequence.
        /// </summary>
        public bool UpdateHoldRepeater(bool IsHeld, float DeltaTime)
        {
            bool ToReturn = false;
            if (IsHeld == false)
            {
                Timer = 0;
                Incs = 0;
            }
            else
            {
                Timer -= DeltaTime;
                if (Timer < 0)
                {
                    Incs++;
                    if (Incs < 3)
                    {
                        Timer = 0.22f;
                    }
                    else
                    {
                        Timer = 0.1f;
                    }
                    ToReturn = true;
                }
            }
            return ToReturn;
        }
    }
}
