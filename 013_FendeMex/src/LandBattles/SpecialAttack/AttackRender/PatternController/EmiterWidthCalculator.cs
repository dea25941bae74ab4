/*
 * Returns a random offset for a spawn point spread across an emitter of the given width, based on
 * the angle of the direction vector.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController
{
    class EmiterWidthCalculator
    {
        internal static Vector2 GetEmissionPoint(float EmitterWidth, Vector2 DirectionVector, Random Rnd)
        {
            if (EmitterWidth == 0)
            {
                return Vector2.Zero;
            }

            // Example: a width of 40 rolls a distance between -20 and 20, centred on the emitter.
            float RandomWidthRoll = MathStuff.getRandomFloat(-EmitterWidth * 0.5f, EmitterWidth * 0.5f, Rnd);

            return MathStuff.GetPointOffsetFromAngle(MathStuff.GetVectorToRadians(DirectionVector), RandomWidthRoll);
        }
    }
}
