/*
 * Sends analytics events and screen views to the service picked by GameFlags.AnalyticsTracking,
 * which is read on every call. The shorter overloads pack their arguments into a string dictionary
 * and forward it, so every event goes through one switch.
 */
using System.Collections.Generic;
using Android.App;
using AnalyticsWrapper.Firebase;
using AnalyticsWrapper.MicrosoftAppCenter;

namespace AnalyticsWrapper
{
    public class AnalyticsEventLog
    {


        /// <summary>
        /// Firebase and AppCenter get the name and dictionary unchanged; for HockeyApp or any other
        /// value the event is dropped without error.
        /// </summary>
        public static void TrackAnaylticsEvent(string eventName, Dictionary<string, string> properties)
        {
            switch (GameFlags.AnalyticsTracking)
            {
                case ServiceType.FireBase:
                    {
                        FirebaseManager.FirebaseLogEvent(eventName, properties);
                        break;
                    }
                case ServiceType.HockeyApp:
                    break;
                case ServiceType.AppCenter:
                    {
                        AppCenterManager.Singleton.TrackAnalyticsEvent(eventName, properties);
                        break;
                    }
                default:
                    break;
            }
           
        }
        
        public static void TrackAnaylticsEvent( string EventName,  params string[][] stringdata)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            
            // Row element 0 becomes the key and element 1 the value, and later elements are
            // ignored; {{"level","3"},{"mode","hard"}} gives two properties. A row shorter than
            // two throws, and a repeated key makes Add throw before anything is sent.
            for (int x = 0; x < stringdata.Length; x++)     // The number of rows
            {
               
                dict.Add(stringdata[x][0],stringdata[x][1] );
            }

            TrackAnaylticsEvent(EventName, dict);
        }

        public static void TrackAnaylticsEvent(string eventName, string itemname, string itemvalue)
        {

            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add(itemname, itemvalue);
            TrackAnaylticsEvent(eventName, dict);

        }

        /// <summary>
        /// Only Firebase records screen views; with any other service selected this does nothing.
        /// </summary>
        public static void SetScreenView(Activity _activity, string _screenname)
        {

            switch (GameFlags.AnalyticsTracking)
            {
                case ServiceType.FireBase:
                {
                    FirebaseManager.SetScreenView(_activity ,_screenname);
                    break;
                }

                 
            }

        }

    }
}
