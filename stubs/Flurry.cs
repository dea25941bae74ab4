// Stands in for Flurry Analytics (Flurry.Analytics binding): logs what it is handed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Flurry.Analytics
{
	public static class FlurryAgent
	{
		public static void Init(Android.Content.Context context, string apiKey) { Console.WriteLine("[Flurry] init"); }
		public static void OnStartSession(Android.Content.Context context) { Console.WriteLine("[Flurry] session start"); }
		public static void OnEndSession(Android.Content.Context context) { Console.WriteLine("[Flurry] session end"); }
		/// <summary>
		/// Ignored here; Flurry would then report uncaught exceptions itself.
		/// </summary>
		public static void SetCaptureUncaughtExceptions(bool capture) { }
		public static void LogEvent(string eventId, IDictionary<string, string> parameters, bool timed)
		{
			Console.WriteLine("[Flurry] event " + eventId + (timed ? " (timed)" : "") + (parameters == null ? "" : " {" + string.Join(", ", parameters.Select(kv => kv.Key + "=" + kv.Value)) + "}"));
		}
		public static void EndTimedEvent(string eventId) { Console.WriteLine("[Flurry] end " + eventId); }
	}
}
