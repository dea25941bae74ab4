// Stands in for Leadbolt's AppTracker SDK (AppTrackerXamarin). No ad to cache: loading reports a failure to the module listener.
using System;

namespace AppTrackerXamarin
{
	public interface IAppModuleListener : Android.Runtime.IJavaObject
	{
		void OnModuleFailed(string placement, string error, bool isCache);
	}

	public static class AppTracker
	{
		static IAppModuleListener listener;

		public static void SetModuleListener(IAppModuleListener moduleListener) { listener = moduleListener; }
		public static void StartSession(Android.Content.Context context, string apiKey) { Console.WriteLine("[Leadbolt] session started"); }
		public static void LoadModuleToCache(Android.Content.Context context, string placement)
		{
			if (listener != null) listener.OnModuleFailed(placement, "No ad available", true);
		}
		public static bool IsAdReady(string placement) { return false; }
	}
}
