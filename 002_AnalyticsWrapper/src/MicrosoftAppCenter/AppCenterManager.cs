/*
 * Process-wide access point for App Center. Singleton lazily creates one instance. Initialize
 * starts the SDK with Crashes, Analytics or both, depending on two flags, then builds nested
 * analytics and crash helpers and reads their enabled state on a background task.
 * TrackAnalyticsEvent forwards events to the analytics helper, which drops them until that read
 * reports the service as enabled. Initialize must run before TrackAnalyticsEvent or TestCrash,
 * because only Initialize creates the helpers those calls use.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.App;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using System.Threading.Tasks;

namespace AnalyticsWrapper.MicrosoftAppCenter
{
    public class AppCenterManager
    {
        private static AppCenterManager instance;
        /// <summary>
        /// Created on first access, after which every read returns the same instance.
        /// </summary>
        public static AppCenterManager Singleton
        {
            get
            {
                if(instance == null)
                {
                    instance = new AppCenterManager();
                }

                return instance;
            }
        }

        private AnalyticsManager analyticsManager;
        private CrashManager crashManager;

        public void Initialize(Context appContext, string appSecret, bool enableCrashes = false, bool enableAnalytics = false)
        {
            // With both flags false nothing is started and neither helper is created.
            if(enableCrashes == false && enableAnalytics == false)
            {
                // Service is in a non functional state
                return;
            }

            // Only the requested service types are passed to AppCenter.Start; for example, crashes
            // true and analytics false starts Crashes alone.
            if(enableCrashes == true && enableAnalytics == false)
            {
                AppCenter.Start(appSecret, typeof(Crashes));
            }
            else if(enableCrashes == false && enableAnalytics == true)
            {
                AppCenter.Start(appSecret, typeof(Analytics));
            }
            else if(enableCrashes == true && enableAnalytics == true)
            {
                AppCenter.Start(appSecret, typeof(Analytics), typeof(Crashes));
            }

            // Both helpers are created whichever services were started.
            analyticsManager = new AnalyticsManager();
            crashManager = new CrashManager();

            // The task only kicks off two async void Init calls, so it finishes before their
            // awaits complete, and IsEnabled may still be false when the first events arrive.
            var aa = new Task(() =>
            {
                analyticsManager.Init();
                crashManager.Init(appContext);
            });


            aa.Start();
        }

        public void TestCrash()
        {
            crashManager.TestCrash();
        }

        public void TrackAnalyticsEvent(string eventName, Dictionary<string,string> properties = null)
        {
            analyticsManager.TrackEvent(eventName, properties);
        }

        private class AnalyticsManager
        {
            /// <summary>
            /// Stays false until the query in Init completes, so earlier TrackEvent calls are
            /// dropped.
            /// </summary>
            private bool IsEnabled;

            internal async void Init()
            {
                IsEnabled = await Analytics.IsEnabledAsync();
                if (IsEnabled)
                {
                    System.Console.WriteLine("[AppCenterManager] Analytics enabled");
                }
            }

            public void TrackEvent(string eventName, Dictionary<string, string> properties = null)
            {
                if (IsEnabled == false)
                {
                    return;
                }

                // The properties are passed through unchanged, including null.
                Analytics.TrackEvent(eventName, properties);
            }
        }

        private class CrashManager
        {
            /// <summary>
            /// Set from Crashes.IsEnabledAsync in Init; TestCrash returns early while it is false.
            /// </summary>
            private bool IsEnabled;
            private bool DidAppCrash;

            private Android.App.AlertDialog alertDialog;

            // https://github.com/microsoft/appcenter/blob/master/docs/CrashHandlerSetupXamarin_Android.md
            public enum SendCrashConfirmation
            {
                DONTSEND,
                SEND,
                ALWAYSSEND
            };

            internal async void Init(Context appContext)
            {
                IsEnabled = await Crashes.IsEnabledAsync();

                if (IsEnabled == true)
                {
                    System.Console.WriteLine("[AppCenterManager] Crash tracking is enabled");
                }
            }

            // ONLY DEBUG or TEST!!!!
            internal void TestCrash()
            {
                if(IsEnabled == false)
                {
                    return;
                }
            }

            /// <summary>
            /// Builds but does not show a three-button dialog whose buttons report DontSend, Send
            /// or AlwaysSend to Crashes.NotifyUserConfirmation.
            /// </summary>
            private void CreateUserConfirmationDialog(Context context)
            {
                alertDialog = new AlertDialog.Builder(context)
                .SetTitle("Crash detected")
                .SetMessage("A crash has been detected. Do you want to send a report to the developers?")
                .SetNegativeButton("Don't send", OnDontSendClicked)
                .SetNeutralButton("Send", OnSendClicked)
                .SetPositiveButton("Always send", OnAlwaysSendClicked)
                .Create();
            }

            private void OnDontSendClicked(object sender, EventArgs e)
            {
                Crashes.NotifyUserConfirmation(UserConfirmation.DontSend);
            }

            private void OnSendClicked(object sender, EventArgs e)
            {
                Crashes.NotifyUserConfirmation(UserConfirmation.Send);
            }

            private void OnAlwaysSendClicked(object sender, EventArgs e)
            {
                Crashes.NotifyUserConfirmation(UserConfirmation.AlwaysSend);
            }

        }
    }
}
