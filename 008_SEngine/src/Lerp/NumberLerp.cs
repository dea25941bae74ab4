using System;

namespace SEngine.Lerp
{
    /// <summary>
    /// A counter that ticks its shown value toward a target one unit step at a time, taking
    /// TimeToTake seconds for any change.
    /// </summary>
    public class NumberLerp
    {
        public int CurrentTransitioningValue;
        public int CurrentTargetValue_DoNotDraw;

        float TimeToTake = 1;
        float Progress;
        int StartValue;

        public void SetBasicNumberAndTarget(int Value, float TimeToTake)
        {
            CurrentTransitioningValue = Value;
            CurrentTargetValue_DoNotDraw = Value;
            StartValue = Value;
            this.TimeToTake = TimeToTake;
        }

        public void SetNewValue(int NewValue)
        {
            StartValue = CurrentTransitioningValue;
            CurrentTargetValue_DoNotDraw = NewValue;
            Progress = 0;
        }

        public void AddOrRemoveValue(int Change)
        {
            SetNewValue(CurrentTargetValue_DoNotDraw + Change);
        }

        public bool LerpComplete()
        {
            return CurrentTransitioningValue == CurrentTargetValue_DoNotDraw;
        }

        /// <summary>
        /// Returns true when the shown value changed this frame.
        /// </summary>
        public bool UpdateNumberLerp(float DeltaTime)
        {
            if (LerpComplete())
                return false;
            int old = CurrentTransitioningValue;
            Progress = TimeToTake <= 0 ? 1 : Math.Min(1, Progress + DeltaTime / TimeToTake);
            CurrentTransitioningValue = StartValue + (int)Math.Round((CurrentTargetValue_DoNotDraw - StartValue) * Progress);
            return old != CurrentTransitioningValue;
        }
    }
}
