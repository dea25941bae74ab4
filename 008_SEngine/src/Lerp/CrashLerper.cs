using System;

namespace SEngine
{
    /// <summary>
    /// Falls from its value to the target with constant acceleration and stops dead on arrival.
    /// </summary>
    public class CrashLerper
    {
        public float CurrentValue;
        public float TargetValue;

        float Acceleration, Velocity, Delay;

        /// <summary>
        /// With SetToStart the value jumps to Start first, else it falls from where it is.
        /// </summary>
        public void SetCrashLerper(bool SetToStart, float Acceleration, float Start, float Target, float Delay)
        {
            if (SetToStart)
                CurrentValue = Start;
            TargetValue = Target;
            this.Acceleration = Acceleration;
            this.Delay = Delay;
            Velocity = 0;
        }

        /// <summary>
        /// Returns true on the frame the value lands on the target.
        /// </summary>
        public bool UpdateCrashLerper(float DeltaTime)
        {
            if (Delay > 0)
            {
                Delay -= DeltaTime;
                return false;
            }
            if (CurrentValue == TargetValue)
                return false;
            Velocity += Acceleration * DeltaTime;
            float step = Velocity * DeltaTime;
            if (Math.Abs(TargetValue - CurrentValue) <= step)
                CurrentValue = TargetValue;
            else
                CurrentValue += Math.Sign(TargetValue - CurrentValue) * step;
            return CurrentValue == TargetValue;
        }
    }
}
