using System;
using Microsoft.Xna.Framework;

namespace SEngine.Rendering
{
    public class OrientationMath
    {
        /// <summary>
        /// Sets the greater (long side over short side) and lesser aspect ratios of the screen.
        /// </summary>
        public static void CalculatAspectRatios(Vector2 ScreenResolution)
        {
            float longside = Math.Max(ScreenResolution.X, ScreenResolution.Y);
            float shortside = Math.Min(ScreenResolution.X, ScreenResolution.Y);
            Sengine.GreaterAspectRatio = longside / shortside;
            Sengine.LesserAspectRatio = shortside / longside;
        }

        /// <summary>
        /// Carries a size measured in one rotation over to the other: Upwards multiplies by the
        /// upwards differential, else by the downwards one.
        /// </summary>
        public static float GetFloatToMatchLowerRotation(float Value, bool Upwards)
        {
            return Value * (Upwards ? Sengine.BaseUpwardsDifferentialBetweenRotations : Sengine.BaseDownwardsDifferentialBetweenRotations);
        }
    }
}
