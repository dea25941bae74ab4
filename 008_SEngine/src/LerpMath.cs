/*
 * Eases floats and vectors toward a target a step each frame. LerpFloat puts the value into X of a
 * Vector2 and LerpVector widens that to a Vector3, so all three end in LerpVector3, which does the
 * step. The caller keeps LerpTimer and must pass the same variable every frame, because it ramps
 * the step size up from a small start. LinearLerpVector instead spreads the remaining gap over the
 * time left.
 */
using System;
using Microsoft.Xna.Framework;

namespace SEngine
{
    public class LerpMath
    {
        /// <summary>
        /// Shared by every LerpFloat call; their old contents are always overwritten before use.
        /// </summary>
        private static Vector2 vTargetValue = new Vector2(); //pseudo local variables \ placeholder
        private static Vector2 vThisValue = new Vector2(); //in lieu of a ref vector2

        public static void LerpFloat(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, float TargetValue,ref float Value)
        {
            vTargetValue.X = TargetValue;
            vTargetValue.Y = 0;

            vThisValue.X = Value;
            vThisValue.Y = 0;

            LerpVector(DeltaTime, EaseOutSpeed, EaseInSpeed, ref LerpTimer, vTargetValue, ref vThisValue);

            Value = vThisValue.X;
        }

        public static void LerpVector(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, Vector2 vTargetLocation, ref Vector2 vLocation)
        {
            Vector3 loc = new Vector3(vLocation.X, vLocation.Y, 0);

            LerpVector3(DeltaTime, EaseOutSpeed, EaseInSpeed, ref LerpTimer, new Vector3(vTargetLocation.X, vTargetLocation.Y, 0), ref loc);

            vLocation = new Vector2(loc.X, loc.Y);
        }

        public static void LinearLerpVector(float DeltaTime, ref float LerpTimer, float TimeLerpShouldTake, ref Vector2 location, Vector2 TargetLocation)
        {
            // Example: TimeLerpShouldTake 1, LerpTimer 0.5 and DeltaTime 0.1 leave 0.5 seconds, so
            // the point moves 0.2 of the gap; once no time remains it jumps straight to the
            // target.
            float PercentageToMove = TimeLerpShouldTake - LerpTimer;
            PercentageToMove = PercentageToMove > 0 ? DeltaTime / PercentageToMove : 1;
            PercentageToMove = Math.Min(PercentageToMove, 1);
            location = location + ((TargetLocation - location) * PercentageToMove);

            LerpTimer += DeltaTime;

            // Reaching the target resets LerpTimer to 0 so the same timer can drive the next move.
            if (TargetLocation == location)
            {
                LerpTimer = 0;
            }
        }

        public static void LerpVector3_smoothed(float DeltaTime, float TotalLerpTime, Vector3 TotalDistance, ref float LerpTimer, ref float LerpModifierValue_startatzero, Vector3 vTargetLocation, ref Vector3 vLocation)
        {

            LerpTimer += DeltaTime / TotalLerpTime;

            float InnerValue = LerpTimer;

            if (LerpTimer > 0.5f)
            {
                InnerValue = LerpTimer - 0.5f;
            }
        }

        public static void LerpVector3(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, Vector3 vTargetLocation, ref Vector3 vLocation)
        {
            float SensitivityOfLerpingStop = 0.001f;

            // EaseInSpeed 0 skips the ramp; otherwise LerpTimer climbs by DeltaTime / EaseInSpeed
            // and is clamped to 0.05..1, so even the first frame moves at 5 percent of full rate.
            if (EaseInSpeed == 0)
            {
                LerpTimer = 1;
            }
            else
            {
                LerpTimer += DeltaTime / EaseInSpeed;
                LerpTimer = MathHelper.Clamp(LerpTimer, 0.05f, 1);
            }

            if (vLocation != vTargetLocation)
            {
                // Moves a fraction of the remaining gap, EaseOutSpeed * DeltaTime * 30 *
                // LerpTimer, capped at 1 so it never overshoots. Example: 0.1 * (1/30) * 30 * 1
                // closes 10 percent per frame.
                vLocation = vLocation + ((vTargetLocation - vLocation) * Math.Min(EaseOutSpeed * DeltaTime * 30 * LerpTimer, 1));

                // Each axis within 0.001 snaps to the target, so the inequality above becomes
                // false instead of closing in forever.
                if (Math.Abs(vLocation.X - vTargetLocation.X) < SensitivityOfLerpingStop)
                {
                    vLocation.X = vTargetLocation.X;
                }
                if (Math.Abs(vLocation.Y - vTargetLocation.Y) < SensitivityOfLerpingStop)
                {
                    vLocation.Y = vTargetLocation.Y;
                }
                if (Math.Abs(vLocation.Z - vTargetLocation.Z) < SensitivityOfLerpingStop)
                {
                    vLocation.Z = vTargetLocation.Z;
                }
            }

        }
    }
}
