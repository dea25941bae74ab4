using Android.App;
using Android.OS;
using System;
using Com.Belverix.Ads;
using Android.Content;
using Com.Belverix.Requesters;

namespace BelverixAndroid
{
	/// <summary>
	/// Belverix request callback; when Belverix has no ad, availability falls back to whether the
	/// Leadbolt rewarded placement is ready.
	/// </summary>
	public class MyRewardedVideoRequesterCallback : Java.Lang.Object, IRequestCallback
	{
		internal static bool isAdAvailable = false;
		internal static bool isLeadboltAdAvailable = false;
		/// <summary>
		/// Holds the intent from the last OnAdAvailable; only meaningful while isAdAvailable is
		/// true.
		/// </summary>
		internal static Intent refIntent;

		public void OnRequestError (RequestError p0)
		{
			System.Console.WriteLine("OnRequestError");
			// Cleared before the fallback check so a stale Belverix intent is not treated as ready.
			isAdAvailable = false;

			// The app is told false only when neither network has an ad; a ready Leadbolt
			// placement reports true.
			if (!AppTrackerXamarin.AppTracker.IsAdReady(LeadboltModule.LEADBOLT_PLACEMENT_LOCATION_REWARDED)){
				if (BelverixAndroidAdHandler.refAdsAvailableCallback != null){
					BelverixAndroidAdHandler.refAdsAvailableCallback.Invoke(false, "");
				}
			}
			else {
				if (BelverixAndroidAdHandler.refAdsAvailableCallback != null){
					BelverixAndroidAdHandler.refAdsAvailableCallback.Invoke(true, "");
				}
			}
		}

		public void OnAdAvailable (Intent p0)
		{
			System.Console.WriteLine("OnAdAvailable");
			// Stored before the flag and callback so a listener reacting to true finds the intent
			// set.
			refIntent = p0;
			isAdAvailable = true;
			if (BelverixAndroidAdHandler.refAdsAvailableCallback != null){
				BelverixAndroidAdHandler.refAdsAvailableCallback.Invoke(true, "");
			}
		}

		public void OnAdNotAvailable (AdFormat p0)
		{
			System.Console.WriteLine("OnAdNotAvailable");
			// Same fallback as OnRequestError: no Belverix fill still reports true if Leadbolt is
			// ready.
			isAdAvailable = false;

			if (!AppTrackerXamarin.AppTracker.IsAdReady(LeadboltModule.LEADBOLT_PLACEMENT_LOCATION_REWARDED)){
				if (BelverixAndroidAdHandler.refAdsAvailableCallback != null){
					BelverixAndroidAdHandler.refAdsAvailableCallback.Invoke(false, "");
				}
			}
			else {
				if (BelverixAndroidAdHandler.refAdsAvailableCallback != null){
					BelverixAndroidAdHandler.refAdsAvailableCallback.Invoke(true, "");
				}
			}
		}


	}
}
