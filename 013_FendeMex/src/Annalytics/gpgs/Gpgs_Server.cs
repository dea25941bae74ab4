/*
 * Picks a state name from an error message and the last raw output of TryToGetADate, then logs one
 * analytics event. Its rows are the error text, device culture, UTC time, calendar and that raw
 * output.
 */
using System;
using AnalyticsWrapper;
using GooglePlayServices;
using SEngine;
using System.Globalization;


namespace FendeMex.Annalytics.gpgs
{
    class Gpgs_Server
    {
        internal static void OnDateTimeRetrieved(string errormsg)
        {
            string[] ErrorMessageDetails = new string[] { "ErrorMsg", errormsg };
            string[] CultureOutputDetails = new string[] { "DeviceRegion", CultureInfo.CurrentCulture.ToString()};
            // ToString uses the current culture's format, so the layout of the logged UTC time
            // varies by device.
            string[] UTCInfoDetails = new string[] {"UTCNow",DateTime.UtcNow.ToString() };
            string[] CalenderOutputDetails = new string[] { "DeviceCalendar", CultureInfo.CurrentCulture.Calendar.ToString() };
            string[] LamdaAsStringDetails = new string[] { "LamdaOutputValue", TryToGetADate.GetLastLamdaRawStringOutput() };


            // Starts as success. A non-empty errormsg changes it to DateTime_Error, and a raw
            // output of no_response then overrides either to DateTime_NoInternet.
            string StateName = "DateTime_Success";
            

            if (!string.IsNullOrEmpty(errormsg))
            { StateName = "DateTime_Error"; }
            if (LamdaAsStringDetails[1] == "no_response")
            { StateName = "DateTime_NoInternet"; }

            AnalyticsEventLog.TrackAnaylticsEvent(StateName,
                new string[][] {ErrorMessageDetails,
                    CultureOutputDetails,UTCInfoDetails,CalenderOutputDetails,LamdaAsStringDetails});
        }
    }
}
