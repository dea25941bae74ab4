namespace SEngine
{
    /// <summary>
    /// Eases Value toward TargetValue with LerpMath; Speed 3 crosses a screen in about a second.
    /// </summary>
    public class LerpHandler_Float
    {
        public float Value;
        public float TargetValue;
        /// <summary>
        /// Seconds to wait before the lerp starts moving.
        /// </summary>
        public float Delay;

        float Speed = 3;
        float EaseInSpeed;
        float LerpTimer;

        /// <summary>
        /// With LerpLoopBehaviour the value jumps to Start first, else it moves on from where it is.
        /// EaseIn ramps the speed up from rest instead of starting at full speed.
        /// </summary>
        public void SetLerp(bool LerpLoopBehaviour, float Start, float End, float Speed = 3, bool EaseIn = false)
        {
            if (LerpLoopBehaviour)
                Value = Start;
            TargetValue = End;
            this.Speed = Speed;
            EaseInSpeed = EaseIn ? 0.5f : 0;
            LerpTimer = 0;
        }

        public void SetDelay(float Delay)
        {
            this.Delay = Delay;
        }

        /// <summary>
        /// Returns true once Value sits on TargetValue.
        /// </summary>
        public bool UpdateLerpHandler(float DeltaTime)
        {
            if (Delay > 0)
            {
                Delay -= DeltaTime;
                return false;
            }
            LerpMath.LerpFloat(DeltaTime, Speed * 0.1f, EaseInSpeed, ref LerpTimer, TargetValue, ref Value);
            return Value == TargetValue;
        }
    }
}
