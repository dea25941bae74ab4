/*
 * Wraps a mediation SDK's rewarded-video API in static methods that a game polls. Initialize and
 * Reinitialize register a SpringRewardedVideoListener and then run InitDraveviaRV on a background
 * task, which looks up an advertising ID and starts the SDK. The listener then sets the shared
 * static flags (isManagerInitialized, isInitializingManager, areVideoAdsAvailable) and reports
 * playback outcomes through the internal callback methods into lastAdResult. Callers poll Update,
 * ThereAreAdsToShow and GetAdvertResult, and Update retries initialization once 120000 ms have
 * passed since the last attempt without success. The interstitial methods do nothing or return
 * fixed values.
 */
using System;
using System.Text;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Com.Dravevia.Mediationsdk.Sdk;
using Com.Dravevia.Mediationsdk.Model;
using Android.Gms.Ads.Identifier;
using Android.Gms.Common;

namespace SpringAdvert
{
	public static class AdvertManager_Android
    {
        #region Variables

        /// <summary>
        /// Passed to the SDK and used to read the advertising ID; if it is null, every
        /// initialization attempt clears the initializing flag without starting.
        /// </summary>
        static Activity mainActivity = null;
        internal static bool isManagerInitialized = false;
		/// <summary>
		/// TickCount of the last initialization attempt; Update measures elapsed time from it using
		/// int subtraction, which stays correct across TickCount wrap-around in an unchecked
		/// context.
		/// </summary>
		private static int reinitTimestampMilliSeconds = 0;
        /// <summary>
        /// Stops Reinitialize from starting a second attempt while one is pending; it is cleared by
        /// the listener's init callbacks, by InitDraveviaRV when no ID is found, or by the fault
        /// handler.
        /// </summary>
        internal static bool isInitializingManager = false;
        /// <summary>
        /// Set by the listener's availability callback; a video is shown only when both this and
        /// the SDK's IsRewardedVideoAvailable are true.
        /// </summary>
        internal static bool areVideoAdsAvailable = false;
        internal static bool isFetchingVideoAds = false;
        internal static string applicationKey;
        /// <summary>
        /// Cleared at the start of each PlayVideoAd and set by OnReward; OnVideoClosed reads it to
        /// choose between CompletedSuccessfully and Cancelled.
        /// </summary>
        private static bool hasUserEarnedReward = false;
        private static AdvertResult lastAdResult = AdvertResult.None;
        private static AdvertResult LastInterstitialResult = AdvertResult.None;
        private static IDravevia draveviaMediationAgent = null;

        #endregion Variables

        #region Manager_Control

        public static void Initialize(Activity inMainActivity, string inApplicationKey)
		{
			mainActivity = inMainActivity;
            applicationKey = inApplicationKey;

            draveviaMediationAgent = DraveviaFactory.Instance;
            isInitializingManager = true;
            isManagerInitialized = false;
            // Because the timer restarts here, Update waits the full 120000 ms before retrying,
            // even if this attempt fails at once.
            reinitTimestampMilliSeconds = System.Environment.TickCount;

            if (mainActivity != null &&
				applicationKey != null &&
				draveviaMediationAgent != null)
            {
                // Registered before the init task starts so the listener is already in place for
                // the init success or failure callbacks.
                draveviaMediationAgent.SetRewardedVideoListener(new SpringRewardedVideoListener());

                // The advertising ID lookup in InitDraveviaRV blocks, so it runs on a task rather
                // than on the calling thread.
                Task vDraveviaInitTask = new Task(() => { InitDraveviaRV(); });
                // Runs only when InitDraveviaRV throws. It clears the initializing flag so that
                // a later Reinitialize can start again.
                vDraveviaInitTask.ContinueWith(DraveviaInitExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
                vDraveviaInitTask.Start();
			}
            else
                isInitializingManager = false;
        }

        public static void Update()
		{
			// Example: if the last attempt was at 1000000 and TickCount is now 1125000, the
			// difference of 125000 exceeds 120000 and a retry is made; Reinitialize still does
			// nothing while isInitializingManager is true.
			if(!isManagerInitialized &&
			    (System.Environment.TickCount - reinitTimestampMilliSeconds) > 120000)
			{
				Console.WriteLine("SpringAdvert: Attempting to initialize Dravevia." + System.Environment.TickCount);
				Reinitialize();
			}
		}

		public static bool IsInitialized()
		{
			return isManagerInitialized;
		}

		public static void Enable()
        {
		}

		public static void Disable()
        {
		}

        public static void OnAppResume()
        {
            if(draveviaMediationAgent != null)
                draveviaMediationAgent.OnResume(mainActivity);
        }

        public static void OnAppPause()
        {
            if (draveviaMediationAgent != null)
                draveviaMediationAgent.OnPause(mainActivity);
        }

        public static void OnAppDestroy()
        {
        }

        #endregion Manager_Control


        #region Banner_Control

        /// <summary>
        /// lastAdResult holds the rewarded-video state set by PlayVideoAd, CancelVideoAd and the
        /// listener callbacks.
        /// </summary>
        public static AdvertResult GetAdvertResult()
		{
			return lastAdResult;
		}

        #endregion Banner_Control


        #region Interstitial_Control

        public static AdvertResult GetLastInterstitialResult()
		{
			return AdvertResult.None;
		}

        #endregion Interstitial_Control


        #region VideoAd_Control

        /// <summary>
        /// When not ready it also starts a reinitialization, so polling this method doubles as a
        /// retry.
        /// </summary>
        public static bool ThereAreAdsToShow()
        {
            if (isManagerInitialized &&
                draveviaMediationAgent != null)
                return draveviaMediationAgent.IsRewardedVideoAvailable && areVideoAdsAvailable;
            else
            {
                Reinitialize();
                return false;
            }
        }

		public static bool IsVideoAdPlaying ()
		{
			return lastAdResult == AdvertResult.Playing;
		}

		public static bool IsInterstitialPlaying()
		{
			return false;
		}

		public static bool IsCheckingForAvailableAds()
		{
			return isFetchingVideoAds;
		}

		public static bool ThereAreInterstitialAdsToShow()
		{
			return false;
		}

        // this needs to be here - it's used when client calls the overwall
        // for preloading video ads - that doesn't happen with dravevia.
		public static void FetchInterstitial()
		{
		}

        public static void ShowInterstitialAdvert()
        {
		}

		/// <summary>
		/// Always resets the stored value to None and returns None.
		/// </summary>
		public static AdvertResult GetInterstitialResult()
		{
			LastInterstitialResult = AdvertResult.None;
			return LastInterstitialResult;
		}

		public static void FetchVideoAds()
		{
		}

        public static void PlayVideoAd()
        {
            // Cleared before the readiness checks, so a reward from an earlier video is never
            // reported for this one.
            hasUserEarnedReward = false;

            if(isManagerInitialized &&
                draveviaMediationAgent != null)
            {
                // If either availability flag is false, the result becomes Error_NotConnectedToNet
                // whatever the actual cause.
                if (draveviaMediationAgent.IsRewardedVideoAvailable && areVideoAdsAvailable)
                {
                    // Stays PreparingToPlay until the listener's open callback calls OnVideoPlay.
                    lastAdResult = AdvertResult.PreparingToPlay;

                    Task vTaskPlayVideoAd = new Task(() => { DoPlayVideoAd(); });
                    vTaskPlayVideoAd.ContinueWith(DoPlayVideoAdExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
                    vTaskPlayVideoAd.Start();
                }
                else
                    lastAdResult = AdvertResult.Error_NotConnectedToNet;
            }
            else
            {
                lastAdResult = AdvertResult.Error_ManagerNotInitialized;
                Reinitialize();
            }
        }

        public static void CancelVideoAd()
		{
			lastAdResult = AdvertResult.Cancelled;
		}

        public static bool HasUserEarnedReward()
        {
            return hasUserEarnedReward;
        }

        #endregion VideoAd_Control


        #region Dravevia_Management
        private static void InitDraveviaRV()
        {
            string strGoogleAdvertisingID;

            // Amazon devices read the advertising_id secure setting directly; other devices ask
            // Google Play services and fall back to the same setting when it returns null.
            if (Build.Manufacturer.Equals("Amazon"))
            {
                strGoogleAdvertisingID = Android.Provider.Settings.Secure.GetString(mainActivity.ContentResolver, "advertising_id");
            }
            else
            {
                AdvertisingIdClient.Info adInfo = null;
                adInfo = AdvertisingIdClient.GetAdvertisingIdInfo(mainActivity.ApplicationContext);
                if (adInfo != null)
                    strGoogleAdvertisingID = adInfo.Id;
                else
                    strGoogleAdvertisingID = Android.Provider.Settings.Secure.GetString(mainActivity.ContentResolver, "advertising_id");
            }

            // With no ID the SDK is not started and isManagerInitialized stays false, but clearing
            // the flag lets Update or ThereAreAdsToShow retry later.
            if (!String.IsNullOrEmpty(strGoogleAdvertisingID))
            {
                draveviaMediationAgent.InitRewardedVideo(mainActivity, applicationKey, strGoogleAdvertisingID);
                draveviaMediationAgent.ShouldTrackNetworkState(true);
            }
            else
                isInitializingManager = false;
		}
        /// <summary>
        /// Runs only if the ID lookup or an SDK call in InitDraveviaRV throws; without it the
        /// initializing flag would stay set and block every retry.
        /// </summary>
        private static void DraveviaInitExceptionHandler(Task task)
        {
            isInitializingManager = false;
            isManagerInitialized = false;
        }


        private static void DoPlayVideoAd()
        {
            draveviaMediationAgent.ShowRewardedVideo();
		}

        /// <summary>
        /// Any exception from ShowRewardedVideo is reported as Error_FailedToPlay.
        /// </summary>
        private static void DoPlayVideoAdExceptionHandler(Task task)
        {
            OnFailedAd();
        }

        #endregion Dravevia_Management


        #region Dravevia_Callbacks

        internal static void OnVideoPlay()
        {
			lastAdResult = AdvertResult.Playing;
        }

        internal static void OnVideoClosed()
        {
            // If the reward callback arrives after close, OnReward later overwrites this with
            // CompletedSuccessfully.
            lastAdResult = hasUserEarnedReward ? AdvertResult.CompletedSuccessfully : AdvertResult.Cancelled;
        }

        internal static void OnCancelledAd()
        {
			lastAdResult = AdvertResult.Cancelled;
        }

        internal static void OnFailedAd()
        {
			lastAdResult = AdvertResult.Error_FailedToPlay;
        }

        internal static void OnDeviceNotConnected()
        {
            lastAdResult = AdvertResult.Error_NotConnectedToNet;
        }

		internal static void OnReward()
		{
			hasUserEarnedReward = true;
            lastAdResult = AdvertResult.CompletedSuccessfully;
		}

		#endregion Dravevia_Callbacks


		/// <summary>
		/// Repeats Initialize's steps with the stored activity and key, but only when no attempt is
		/// in progress.
		/// </summary>
		private static void Reinitialize()
        {
            if(!isInitializingManager)
            {
                draveviaMediationAgent = DraveviaFactory.Instance;
                isInitializingManager = true;
                isManagerInitialized = false;
                reinitTimestampMilliSeconds = System.Environment.TickCount;

                if(mainActivity != null &&
                    applicationKey != null &&
                    draveviaMediationAgent != null)
                {
                    draveviaMediationAgent.SetRewardedVideoListener(new SpringRewardedVideoListener());

                    Task vDraveviaInitTask = new Task(() => { InitDraveviaRV(); });
                    vDraveviaInitTask.ContinueWith(DraveviaInitExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
                    vDraveviaInitTask.Start();
                }
                else
                    isInitializingManager = false;
            }
		}

	}

}
