/*
 * Connects Leadbolt AppTracker rewarded-video events to the shared Belverix ad callbacks. Init
 * registers the single listener, starts a session and caches the "video" placement. Caching marks
 * Leadbolt as available and reports it. Clicks, media end, failures and closes clear that flag. On
 * close, the outcome depends on the completion flag set by OnMediaFinished, so that event must
 * arrive before OnModuleClosed.
 */
using System;
using Android.App;
using AppTrackerXamarin;

namespace BelverixAndroid
{
	public class LeadboltModule : Java.Lang.Object, IAppModuleListener
	{
		internal static string LEADBOLT_API_KEY = "YOUR_LEADBOLT_API_KEY";
		internal static string LEADBOLT_PLACEMENT_LOCATION_REWARDED = "video";
		/// <summary>
		/// The one instance handed to AppTracker as listener; it extends Java.Lang.Object so it can
		/// cross into Java.
		/// </summary>
		internal static LeadboltModule leadboltModule = new LeadboltModule();
		/// <summary>
		/// Carries the view result from OnMediaFinished to OnModuleClosed and is reset on each
		/// load, so an earlier completed view is not credited to the next one.
		/// </summary>
		internal static bool mostRecentViewCompleted = false;

		public static void Init(Activity _mainActivity)
		{
			AppTracker.SetModuleListener(leadboltModule);
			AppTracker.StartSession(_mainActivity.ApplicationContext, LEADBOLT_API_KEY);
			AppTracker.LoadModuleToCache(_mainActivity.ApplicationContext, LEADBOLT_PLACEMENT_LOCATION_REWARDED);
		}

		public void OnModuleClosed(String placement){
			System.Console.WriteLine("OnModuleClosed");
			MyRewardedVideoRequesterCallback.isLeadboltAdAvailable = false;
			// For example, OnMediaFinished(true) then close gives ENDED_SUCCESFULLY, while a close
			// after load without any finish gives USER_CANCELLED.
			if (mostRecentViewCompleted){
				if (BelverixAndroidAdHandler.refAdPlaybackChangedCallback != null){
					BelverixAndroidAdHandler.refAdPlaybackChangedCallback(BelverixLibrary.PLAYBACK_STATE.ENDED_SUCCESFULLY);
				}
			}
			else{
				if (BelverixAndroidAdHandler.refAdPlaybackChangedCallback != null){
					BelverixAndroidAdHandler.refAdPlaybackChangedCallback(BelverixLibrary.PLAYBACK_STATE.USER_CANCELLED);
				}
			}
		}

		public void OnModuleCached(String placement) {
			System.Console.WriteLine("OnModuleCached");
			MyRewardedVideoRequesterCallback.isLeadboltAdAvailable = true;
			if (BelverixAndroidAdHandler.refAdsAvailableCallback != null){
				BelverixAndroidAdHandler.refAdsAvailableCallback(true, "");
			}
		}

		public void OnModuleLoaded(String placement) {
			System.Console.WriteLine("OnModuleLoaded");
			mostRecentViewCompleted = false;
		}

		public void OnModuleClicked(String placement) {
			System.Console.WriteLine("OnModuleClicked");
			MyRewardedVideoRequesterCallback.isLeadboltAdAvailable = false;
		}

		public void OnModuleFailed(String placement, String error, bool cached) {
			System.Console.WriteLine("OnModuleFailed");
			// Reported as a playback error whatever the cached argument says.
			MyRewardedVideoRequesterCallback.isLeadboltAdAvailable = false;
			if (BelverixAndroidAdHandler.refAdPlaybackChangedCallback != null){
				BelverixAndroidAdHandler.refAdPlaybackChangedCallback(BelverixLibrary.PLAYBACK_STATE.ERROR);
			}
		}

		public void OnMediaFinished(bool viewCompleted) {
			System.Console.WriteLine("OnMediaFinished");
			mostRecentViewCompleted = viewCompleted;
			MyRewardedVideoRequesterCallback.isLeadboltAdAvailable = false;
		}
	}
}
