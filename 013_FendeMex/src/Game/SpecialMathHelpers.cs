/*
 * Static helpers for range interpolation, clamping, in-place 2D rotation and the angle of a
 * direction vector.
 */
using Microsoft.Xna.Framework;
using System;
using System.Linq;

namespace FendeMex.Game
{
    class SpecialMathHelpers
    {
        public static Vector2 UNIT_VEC = new Vector2(1, 0);

        /// <summary>
        /// Maps where t sits between r and s onto src to dest: r=0, s=4, t=1, src=10 and dest=20
        /// give 0.75*10 + 0.25*20 = 12.5. When r equals s, it divides by zero.
        /// </summary>
        public static float LerpInSpecialFrame( float t , float r , float s, float src, float dest)
        {
            float c = (s - r);
            return ((s - t) / c) * src + ((t - r) / c) * dest;
        }

        public static float ClampBetweenValues(float min, float max, float value)
        {
            // If min is greater than max, the result is min.
            return Math.Max(Math.Min(value, max), min);
        }

        public static void RotateVector(ref Vector2 vec, float angleInRad)
        {
            float cosAngle = (float)Math.Cos(angleInRad);
            float sinAngle = (float)Math.Sin(angleInRad);

            float tempX = vec.X;
            float tempy = vec.Y;

            vec.X = tempX * cosAngle - tempy * sinAngle;
            vec.Y = tempX * sinAngle + tempy * cosAngle;
        }

        public static float GetRadianFromDirectionalVector(Vector2 vec)
        {
            return (float)Math.Atan2(vec.Y, vec.X);
        }
    }
}
