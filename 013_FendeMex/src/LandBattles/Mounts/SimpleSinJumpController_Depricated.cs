using System;
using Microsoft.Xna.Framework;

namespace FendeMex.LandBattles.Mounts
{
    /// <summary>
    /// Moves a point from the take-off point to the landing point at a steady horizontal speed,
    /// lifted by half a sine wave: the height is added at the middle of the jump and is zero at
    /// both ends. A negative height jumps up the screen.
    /// </summary>
    class SimpleSinJumpController_Depricated
    {
        public bool Active;
        Vector2 TakeOff, Target;
        float Height, Duration, Timer;

        public void StartJump(Vector2 _TargetLocation, Vector2 TakeOffPoint, float _JumpHeight, int JumpHeightRandomWidth, Random Rnd, float HorizontalSpeed, int WidthOfLandingOfZone = 0)
        {
            TakeOff = TakeOffPoint;
            Target = _TargetLocation;
            Target.X += Rnd.Next(-WidthOfLandingOfZone / 2, WidthOfLandingOfZone / 2 + 1);
            Height = _JumpHeight + Rnd.Next(-JumpHeightRandomWidth / 2, JumpHeightRandomWidth / 2 + 1);
            // A standing jump or a zero speed still takes a short time, so the arc is seen.
            Duration = Math.Max(HorizontalSpeed > 0 ? Math.Abs(Target.X - TakeOff.X) / HorizontalSpeed : 0, 0.3f);
            Timer = 0;
            Active = true;
        }

        public Vector2 UpdateJumpAction(float DeltaTime)
        {
            Timer += DeltaTime;
            float t = Math.Min(Timer / Duration, 1f);
            if (t >= 1f)
            {
                Active = false;
            }
            Vector2 position = Vector2.Lerp(TakeOff, Target, t);
            position.Y += (float)Math.Sin(Math.PI * t) * Height;
            return position;
        }
    }
}
