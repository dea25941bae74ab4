// Stands in for Firebase Analytics (Xamarin.Firebase.Analytics): logs what it is handed.
using System;

namespace Firebase.Analytics
{
	public class FirebaseAnalytics : Java.Lang.Object
	{
		static readonly FirebaseAnalytics instance = new FirebaseAnalytics();
		bool collectionEnabled = true;
		public static FirebaseAnalytics GetInstance(Android.Content.Context context) { return instance; }
		public void SetAnalyticsCollectionEnabled(bool enabled) { collectionEnabled = enabled; }
		/// <summary>
		/// Ignored here; Firebase takes it as the engagement time a session needs before it counts.
		/// </summary>
		public void SetMinimumSessionDuration(long milliseconds) { }
		public void SetCurrentScreen(Android.App.Activity activity, string screenName, string screenClassOverride)
		{
			if (collectionEnabled) Console.WriteLine("[Firebase] screen " + screenName);
		}
		public void LogEvent(string name, Android.OS.Bundle parameters)
		{
			if (collectionEnabled) Console.WriteLine("[Firebase] event " + name + " {" + parameters + "}");
		}
	}
}
