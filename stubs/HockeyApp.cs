// Stands in for HockeyApp (HockeyApp.Android): logs what it is handed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace HockeyApp.Android
{
	public static class CrashManager
	{
		/// <summary>
		/// Only logs here; HockeyApp's own registers a crash handler.
		/// </summary>
		public static void Register(global::Android.Content.Context context, string appIdentifier) { Console.WriteLine("[HockeyApp] crash manager registered"); }
	}
}

namespace HockeyApp.Android.Metrics
{
	public static class MetricsManager
	{
		public static void Register(global::Android.App.Application application, string appIdentifier) { Console.WriteLine("[HockeyApp] metrics registered"); }
		public static void TrackEvent(string eventName) { TrackEvent(eventName, null, null); }
		public static void TrackEvent(string eventName, IDictionary<string, string> properties) { TrackEvent(eventName, properties, null); }
		/// <summary>
		/// Only prints the pairs; nothing is sent, unlike HockeyApp.
		/// </summary>
		public static void TrackEvent(string eventName, IDictionary<string, string> properties, IDictionary<string, Java.Lang.Double> measurements)
		{
			var all = (properties ?? new Dictionary<string, string>()).Select(kv => kv.Key + "=" + kv.Value)
				.Concat((measurements ?? new Dictionary<string, Java.Lang.Double>()).Select(kv => kv.Key + "=" + kv.Value));
			Console.WriteLine("[HockeyApp] event " + eventName + " {" + string.Join(", ", all) + "}");
		}
	}
}
