namespace SEngine.Lerp
{
    /// <summary>
    /// Runs from Start to End over a fixed time along one of the SinCurves.
    /// </summary>
    public class SinLerper
    {
        public float CurrentValue;

        SinCurveType curve;
        float Time, Timer, Start, End;

        /// <summary>
        /// With SetNow the value jumps to Start at once; else it keeps its value until the next update.
        /// </summary>
        public void SetLerp(SinCurveType curveType, float TimeToTake, float Start, float End, bool SetNow)
        {
            curve = curveType;
            Time = TimeToTake;
            Timer = 0;
            this.Start = Start;
            this.End = End;
            if (SetNow)
                CurrentValue = Start;
        }

        /// <summary>
        /// Returns true once the end is reached.
        /// </summary>
        public bool UpdateSinLerper(float DeltaTime)
        {
            Timer += DeltaTime;
            if (Timer >= Time)
            {
                Timer = Time;
                CurrentValue = End;
                return true;
            }
            CurrentValue = Start + (End - Start) * SinCurves.GetCustomCurve(Timer / Time, curve);
            return false;
        }
    }
}
