/*
 * Reports a freeze as an analytics event named ANRWatchDog, with the error text and the whole
 * seconds since AnalyticsInit.startTime.
 */
using System;
using System.Collections.Generic;

namespace AnalyticsWrapper.ANRWatchdog
{
    public class MyANRListener : Xamarin.ANRWatchDog.ANRWatchDog.IANRListener
    {
        public void OnAppNotResponding(Xamarin.ANRWatchDog.ANRError error)
        {
            Dictionary<string, string> _props = new Dictionary<string, string>();
            string _errorText = error.ToString();
            // Math.Min keeps Substring in range, so a 40-character error is sent whole instead of
            // throwing.
            _props.Add("ANR error", _errorText.Substring(0, Math.Min(100, _errorText.Length)));
            TimeSpan _result = DateTime.UtcNow - AnalyticsInit.startTime;
            // The long cast drops the fraction, so 12.9 seconds is sent as "12".
            _props.Add("PlayDuration", ((long)_result.TotalSeconds).ToString());
            AnalyticsEventLog.TrackAnaylticsEvent("ANRWatchDog", _props);
        }
    }
}
