using System;

namespace SEngine.Lerp
{
    /// <summary>
    /// A counter whose shown value ticks toward its target in whole steps, fast while far off and
    /// slowing near it, most of the way in TimeToTake seconds. The shown value may be set from
    /// outside; the ticking carries on from there.
    /// </summary>
    public class NumberLerp
    {
        public float CurrentTransitioningValue;
        public int CurrentTargetValue_DoNotDraw;

        float TimeToTake = 1;
        double Carry;

        public void SetBasicNumberAndTarget(int Value, float TimeToTake)
        {
            CurrentTransitioningValue = Value;
            CurrentTargetValue_DoNotDraw = Value;
            this.TimeToTake = TimeToTake;
            Carry = 0;
        }

        public void SetNewValue(int NewValue)
        {
            CurrentTargetValue_DoNotDraw = NewValue;
        }

        public void AddOrRemoveValue(int Change)
        {
            CurrentTargetValue_DoNotDraw += Change;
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
            double gap = (double)CurrentTargetValue_DoNotDraw - CurrentTransitioningValue;
            if (gap == 0)
                return false;
            if (TimeToTake <= 0)
            {
                CurrentTransitioningValue = CurrentTargetValue_DoNotDraw;
                return true;
            }
            Carry += Math.Max(Math.Abs(gap), 1) * DeltaTime * 3 / TimeToTake;
            double steps = Math.Min(Math.Floor(Carry), Math.Abs(gap));
            Carry -= steps;
            CurrentTransitioningValue = (float)(CurrentTransitioningValue + Math.Sign(gap) * steps);
            return steps > 0;
        }
    }
}
