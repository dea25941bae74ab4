/*
 * Static wrapper around one shared FirebaseAnalytics instance. Init must run first to obtain the
 * instance, enable collection and set the minimum session length. SetScreenView and
 * FirebaseLogEvent then forward screen names and string-keyed event parameters to it.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
// Firebase related
using Firebase.Analytics;

namespace AnalyticsWrapper.Firebase
{
    class FirebaseManager
    {
        private static FirebaseAnalytics mfirebaseanalytics;

        public static void Init(Context _context)
        {
            mfirebaseanalytics = FirebaseAnalytics.GetInstance(_context);
            mfirebaseanalytics.SetAnalyticsCollectionEnabled(true);
            // The duration is in milliseconds, so a session must last 20 seconds before it is
            // counted.
            mfirebaseanalytics.SetMinimumSessionDuration(20000);

            Console.WriteLine("[FIREBASE] INIT!");
        }

        public static void SetScreenView(Activity _activity, String _screenname)
        {
            mfirebaseanalytics.SetCurrentScreen(_activity, _screenname, null);
        }

        public static void FirebaseLogEvent(String eventName, Dictionary<string, string> item)
        {
            var itemParam = new Bundle();
            // Each pair becomes a string entry in the Bundle, and a null dictionary throws here.
            foreach (var itm in item)
            {
                itemParam.PutString(itm.Key, itm.Value);
            }
            mfirebaseanalytics.LogEvent(eventName, itemParam);
        }
    }
}
