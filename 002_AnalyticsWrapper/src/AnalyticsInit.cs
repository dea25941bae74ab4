/*
 * Starts the configured crash-reporting and analytics services, records the UTC start time in
 * startTime, optionally starts the ANR watchdog, and then sets GameFlags.HasBeenInitialized.
 * AppCenterInitDone stops AppCenter from being initialized a second time when it fills both roles.
 */
using System;
using Android.App;
using Android.Content;
using AnalyticsWrapper.ANRWatchdog;
using AnalyticsWrapper.Firebase;
using AnalyticsWrapper.MicrosoftAppCenter;

namespace AnalyticsWrapper
{
    public class AnalyticsInit
    {
        internal static DateTime startTime;
        
        public static void InitializeAnalyticsWrapper(Context _context, Activity _activity, bool enableANRWatching)
        {
            startTime = DateTime.UtcNow;

            bool AppCenterInitDone = false;

            // When AppCenter handles both crash tracking and analytics, it gets one Initialize
            // call with crashTrackingID and both flags true, and analyticsTrackingID goes unused.
            if( GameFlags.CrashTacking == ServiceType.AppCenter && GameFlags.AnalyticsTracking == ServiceType.AppCenter)
            {
                AppCenterManager.Singleton.Initialize(_context, GameFlags.crashTrackingID, true, true);
                AppCenterInitDone = true;
            }

            switch (GameFlags.CrashTacking)
            {

                case ServiceType.AppCenter:
                    {
                        // With crash tracking alone on AppCenter, crashTrackingID is passed with
                        // the flags true, false.
                        if(!AppCenterInitDone)
                            AppCenterManager.Singleton.Initialize(_context, GameFlags.crashTrackingID, true, false);
                        break;
                    }
                default:
                    break;
            }

            switch (GameFlags.AnalyticsTracking)
            {
                case ServiceType.FireBase:
                    FirebaseManager.Init(_context);
                    break;

                case ServiceType.HockeyApp:
                    break;
                case ServiceType.AppCenter:
                    {
                        // With analytics alone on AppCenter, analyticsTrackingID is passed with
                        // the flags false, true.
                        if(!AppCenterInitDone)
                            AppCenterManager.Singleton.Initialize(_context, GameFlags.analyticsTrackingID, false, true);
                        break;
                    }
                default:
                    break;
            }

            // HasBeenInitialized is set only after this point, so an exception from any earlier
            // service start leaves it unset.
            if (enableANRWatching)
                ANRWatchDogManager.Init();


            //setting global flag
            GameFlags.HasBeenInitialized = true;
        }

    }
}
