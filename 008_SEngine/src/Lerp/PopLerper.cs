/*
 * Drives one float through a delay, a rise to the peak and a settle to the end value, recomputing
 * CurrentValue on each OnUpdate from an accumulated timer. The returned status names the phase and
 * flags the frames on which the peak and the end are reached, and an optional callback runs when
 * the end is reached.
 */
namespace SEngine.Lerp
{
    /// <summary>
    /// After a delay, eases from a start value up to a peak, then settles on the end value:
    /// the pop of a scale or an alpha.
    /// </summary>
    public class PopLerper
    {
        public delegate void OnReachedEndThisFrame();

        public float CurrentValue;
        public float TargetValue;
        public float m_peakValue;
        public bool HasCompleted;

        float m_startValue, m_timeToPeak, m_timeToEnd, m_delay, m_timer;
        POPLERPER_STATUS m_status;
        OnReachedEndThisFrame m_onReachedEnd;

        public PopLerper(float StartValue, float PeakValue, float EndValue, float TimeToPeak, float TimeToEnd, float Delay = 0, OnReachedEndThisFrame onReachedEnd = null)
        {
            Init(StartValue, PeakValue, EndValue, TimeToPeak, TimeToEnd, Delay, onReachedEnd);
        }

        public void Init(float StartValue, float PeakValue, float EndValue, float TimeToPeak, float TimeToEnd, float Delay = 0, OnReachedEndThisFrame onReachedEnd = null)
        {
            m_startValue = StartValue;
            m_peakValue = PeakValue;
            TargetValue = EndValue;
            m_timeToPeak = TimeToPeak;
            m_timeToEnd = TimeToEnd;
            m_delay = Delay;
            m_onReachedEnd = onReachedEnd;
            m_timer = 0;
            CurrentValue = StartValue;
            HasCompleted = false;
            m_status = POPLERPER_STATUS.DELAYED;
        }

        public POPLERPER_STATUS OnUpdate(float DeltaTime)
        {
            // Once complete, every further call returns COMPLETED and leaves CurrentValue
            // untouched.
            if (HasCompleted)
                return m_status = POPLERPER_STATUS.COMPLETED;

            m_timer += DeltaTime;
            // t is the time since the delay ran out; e.g. Delay 0.2 and a timer of 0.5 give t 0.3.
            float t = m_timer - m_delay;
            if (t < 0)
                return m_status = POPLERPER_STATUS.DELAYED;

            // The phase is chosen by the status stored on the last update, compared by enum order,
            // not by t alone.
            if (m_status <= POPLERPER_STATUS.LERPING_TOWARD_PEAK)
            {
                if (t < m_timeToPeak)
                {
                    CurrentValue = m_startValue + (m_peakValue - m_startValue) * SinCurves.GetEaseOutCurveValue(t / m_timeToPeak);
                    return m_status = POPLERPER_STATUS.LERPING_TOWARD_PEAK;
                }
                CurrentValue = m_peakValue;
                return m_status = POPLERPER_STATUS.REACHED_PEAK_THIS_FRAME;
            }

            // Subtracting the rise time starts the settle from zero; e.g. TimeToPeak 0.5 and t 0.7
            // put it 0.2 into the settle.
            t -= m_timeToPeak;
            if (t < m_timeToEnd)
            {
                CurrentValue = m_peakValue + (TargetValue - m_peakValue) * SinCurves.GetEaseinAndOutCurveValue(t / m_timeToEnd);
                return m_status = POPLERPER_STATUS.LERPING_TOWARD_END;
            }
            CurrentValue = TargetValue;
            // Setting HasCompleted makes this the only frame that returns REACHED_END_THIS_FRAME
            // and runs the callback, until Init is called again.
            HasCompleted = true;
            if (m_onReachedEnd != null)
                m_onReachedEnd();
            return m_status = POPLERPER_STATUS.REACHED_END_THIS_FRAME;
        }
    }
}
