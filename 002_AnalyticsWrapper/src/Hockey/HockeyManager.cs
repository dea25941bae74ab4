using System;
using System.Collections.Generic;

namespace AnalyticsWrapper.Hockey
{
    /// <summary>
    /// All members are static and call straight through to HockeyApp, so InitHockey must run before
    /// any HockeyTrackEvent call.
    /// </summary>
    public class HockeyManager
    {
        /// <summary>
        /// Initialise the HockeyApp framework 
        /// and register app for crashes and metrics
        /// </summary>
        /// <param name="activity">Object we are initialising from so that it can register for crashes</param>
        /// <param name="AppID">HockeyApp app ID</param>
        public static void InitHockey(Android.App.Activity activity, string AppID)
        {
            HockeyApp.Android.CrashManager.Register(activity, AppID);
            // Metrics registers against the Application rather than the Activity, so tracking is
            // tied to the app's lifetime; this needs activity to be non-null, since its
            // Application is read here.
            HockeyApp.Android.Metrics.MetricsManager.Register(activity.Application, AppID);
        }

        /// <summary>
        /// Handles tracking an event
        /// </summary>
        /// <param name="eventName">The name of the event</param>
        public static void HockeyTrackEvent(string eventName)
        {
            HockeyApp.Android.Metrics.MetricsManager.TrackEvent(eventName);
        }

        /// <summary>
        /// Handles tracking an event with properties
        /// </summary>
        /// <param name="eventName">The name of the event</param>
        /// <param name="properties">Dictionary of the properties to attach to the event</param>
        public static void HockeyTrackEvent(string eventName, Dictionary<string, string> properties)
        {
            HockeyApp.Android.Metrics.MetricsManager.TrackEvent(eventName, properties);
        }

        /// <summary>
        /// Handles tracking an event with properties and measurements
        /// </summary>
        /// <param name="eventName">The name of the event</param>
        /// <param name="properties">Dictionary of the properties to attach to the event</param>
        /// <param name="measurements">Dictionary of the measurements to attach to the event</param>
        public static void HockeyTrackEvent(string eventName, Dictionary<string, string> properties, Dictionary<string, Java.Lang.Double> measurements)
        {
            // Measurements must be Java.Lang.Double values, not C# double, because the dictionary
            // is handed straight to the Android binding; callers box each number, e.g. new
            // Java.Lang.Double(2.5).
            HockeyApp.Android.Metrics.MetricsManager.TrackEvent(eventName, properties, measurements);
        }
    }
}
