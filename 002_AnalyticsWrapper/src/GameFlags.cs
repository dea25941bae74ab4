/*
 * Holds process-wide static settings choosing the crash and analytics services, their IDs and
 * debug sending, all overwritten by one SetUpAnalyticsWrapper call.
 */
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace AnalyticsWrapper
{
    public class GameFlags
    {
        /// <summary>
        /// Both services default to HockeyApp until SetUpAnalyticsWrapper replaces them.
        /// </summary>
        public static ServiceType CrashTacking = ServiceType.HockeyApp;
        public static ServiceType AnalyticsTracking = ServiceType.HockeyApp;

        internal static bool HasBeenInitialized = false;

        public static string crashTrackingID;
        public static string analyticsTrackingID;
        /// <summary>
        /// Starts true, but the setup parameter defaults to false, so omitting it switches this
        /// off.
        /// </summary>
        internal static bool DoNotSendEventsInDebug = true;

        /// <summary>
        /// Omitted tracking IDs become empty strings.
        /// </summary>
        public static void SetUpAnalyticsWrapper(ServiceType _CrashTacking, ServiceType _AnalyticsTracking, string _crashTrackingID = "", string _analyticsTrackingID = "", bool _DoNotSendEventsInDebug = false)
        {
            CrashTacking = _CrashTacking;
            AnalyticsTracking = _AnalyticsTracking;
            crashTrackingID = _crashTrackingID;
            analyticsTrackingID = _analyticsTrackingID;
            DoNotSendEventsInDebug = _DoNotSendEventsInDebug;
        }
    }
}
