/*
 * Samples sin(2π·speed·time), then advances the caller's time by DeltaTime; speed is cycles per
 * time unit.
 */
using System;
using Microsoft.Xna.Framework;

namespace SEngine
{
    public class SinOscillator
    {
        public static float OscillateWithSin(ref float time, float speed, float DeltaTime)
        {
           
                float Value = 0;
                Value  = (float)Math.Sin(time * 2 * 3.14159f * speed);
            time += DeltaTime;
            return Value;
        }
    }
}
