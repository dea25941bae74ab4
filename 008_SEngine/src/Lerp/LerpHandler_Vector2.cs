using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// LerpHandler_Float's easing for a position.
    /// </summary>
    public class LerpHandler_Vector2
    {
        public Vector2 Value;
        public Vector2 TargetValue;

        float Speed = 3;
        float EaseInSpeed;
        float LerpTimer;

        /// <summary>
        /// With doit the value jumps to Start first; halfit ramps the speed up from rest.
        /// </summary>
        public void SetLerp(bool doit, Vector2 Start, Vector2 End, float Speed = 3, bool halfit = false)
        {
            if (doit)
                Value = Start;
            TargetValue = End;
            this.Speed = Speed;
            EaseInSpeed = halfit ? 0.5f : 0;
            LerpTimer = 0;
        }

        public bool UpdateLerpHandler(float DeltaTime)
        {
            LerpMath.LerpVector(DeltaTime, Speed * 0.1f, EaseInSpeed, ref LerpTimer, TargetValue, ref Value);
            return Value == TargetValue;
        }
    }
}
