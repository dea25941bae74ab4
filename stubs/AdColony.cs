// Stands in for the AdColony SDK types that its binding in 006_Com doesn't hold (compiled into 006_Com beside that binding, whose listener interfaces it takes). No zone ever has an ad ready.
using System;

namespace Com.Jirbo.Adcolony
{
	public class AdColonyAd : Java.Lang.Object { }

	public class AdColonyV4VCReward : Java.Lang.Object { }

	public static class AdColony
	{
		public static void Configure(Android.App.Activity activity, string clientOptions, string appId, params string[] zoneIds) { Console.WriteLine("[AdColony] configured"); }
		public static void AddAdAvailabilityListener(IAdColonyAdAvailabilityListener listener) { }
		public static void AddV4VCListener(IAdColonyV4VCListener listener) { }
		public static void Pause() { }
		public static void Resume(Android.App.Activity activity) { }
	}

	public class AdColonyV4VCAd : AdColonyAd
	{
		public AdColonyV4VCAd(string zoneId) { }
		public AdColonyV4VCAd WithListener(IAdColonyAdListener adListener) { return this; }
		public AdColonyV4VCAd WithResultsDialog(bool show) { return this; }
		public bool IsReady { get { return false; } }
		public void Show() { }
	}
}
