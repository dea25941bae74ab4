// Stands in for Leadbolt's AppTracker SDK (AppTrackerXamarin). No ad to cache: loading reports a failure to the module listener.
using System;

namespace AppTrackerXamarin
{
	public interface IAppModuleListener : Android.Runtime.IJavaObject
	{
		void OnModuleLoaded(string placement);
		void OnModuleFailed(string placement, string error, bool isCache);
		void OnModuleClosed(string placement);
		void OnModuleClicked(string placement);
		void OnModuleCached(string placement);
		void OnMediaFinished(bool viewCompleted);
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
