using Microsoft.Xna.Framework;

namespace SEngine.Lerp
{
    /// <summary>
    /// LerpHandler_Float's easing for a Vector3 (the camera's X, Y and zoom).
    /// </summary>
    public class LerpHandler_Vector3
    {
        public Vector3 Value;
        public Vector3 TargetValue;

        float Speed = 3;
        float EaseInSpeed;
        float LerpTimer;

        /// <summary>
        /// With doit the value jumps to Start first; EaseIn ramps the speed up from rest.
        /// </summary>
        public void SetLerp(bool doit, Vector3 Start, Vector3 End, float Speed = 3, bool EaseIn = false)
        {
            if (doit)
                Value = Start;
            TargetValue = End;
            this.Speed = Speed;
            EaseInSpeed = EaseIn ? 0.5f : 0;
            LerpTimer = 0;
        }

        public bool UpdateLerpHandler(float DeltaTime)
        {
            LerpMath.LerpVector3(DeltaTime, Speed * 0.1f, EaseInSpeed, ref LerpTimer, TargetValue, ref Value);
            return Value == TargetValue;
        }
    }
}
