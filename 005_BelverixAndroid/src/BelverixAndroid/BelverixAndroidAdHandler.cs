using System;
using BelverixLibrary;
using Android.App;
using Com.Applovin.Sdk;
using Com.Applovin.Adview;
using Android.Util;
using Android.Content;

namespace BelverixAndroid
{
    /// <summary>
    /// Android class that handles playback of ads.
    /// </summary>
    public class BelverixAndroidAdHandler : BelverixAdHandler
    {
        #region Constants/Variables
        /// <summary>
        /// All state is static, so every handler instance shares one set of flags, activity and
        /// callbacks; a new instance overwrites them.
        /// </summary>
        internal static bool isAppLovinAdAvailable = false;
        internal static bool isAdColonyAdAvailable = false;
        internal static bool isLeadboltAdAvailable = false;
        internal static bool isWaitingForAdsRequest = false;
        internal static bool recentlyFailedToGetLeadboltAd = true;
        internal static bool recentlyFailedToGetAdColonyAd = true;
        internal static bool recentlyFailedToGetAppLovinAd = true;

        // replace this with your own Ad Colony Client Options
        public static string adColonyClientOptions = "version:1.0,store:google";    //replace with your own from ad colony
        public static string adColonyAppId = "YOUR_ADCOLONY_APP_ID";    //replace with your own from ad colony
        public static string[] adColonyZoneIds = { "YOUR_ADCOLONY_ZONE_ID" };    //replace with your own from ad colony

        public static bool bLastAdWasAppLovin = false;
        #endregion

        #region delegates/events
        internal static Activity refMainActivity = null;

        /// <summary>
        /// Only the latest callback is kept; each request or play call replaces it.
        /// </summary>
        internal static BelverixManagerDelegates.OnReceivedAdsForPlayback refAdsAvailableCallback;
        internal static BelverixManagerDelegates.OnAdPlaybackStatusChanged refAdPlaybackChangedCallback;


        // applovin delegates
        internal static AppLovinIncentivizedInterstitial appLovinIncent = null;

        // ad colony delegates
        internal static Com.Jirbo.Adcolony.AdColonyV4VCAd adColonyAd = null;

        internal static MyAdColonyAdAvailabilityListener adColonyAdAvailabilityListener = null;
        internal static MyAdColonyV4VCListener adColonyV4VCListener = null;
        internal static MyAdColonyAdListener adColonyAdListener = null;

        #endregion

        public BelverixAndroidAdHandler(Activity mainActivity)
        {
            // Kept for later ApplicationContext use and for AdColony.Resume.
            refMainActivity = mainActivity;

            /*
             * Setup individual Ad Network handling here
             */
            // For every network that requires initialization, AppLovin, Ad Colony, etc...
            AppLovinSdk.InitializeSdk(refMainActivity.ApplicationContext);  //Applovin

            Com.Jirbo.Adcolony.AdColony.Configure(mainActivity, adColonyClientOptions, adColonyAppId, adColonyZoneIds);

            adColonyAdAvailabilityListener = new MyAdColonyAdAvailabilityListener();
            adColonyV4VCListener = new MyAdColonyV4VCListener();
            adColonyAdListener = new MyAdColonyAdListener();
            Com.Jirbo.Adcolony.AdColony.AddAdAvailabilityListener(adColonyAdAvailabilityListener);
            Com.Jirbo.Adcolony.AdColony.AddV4VCListener(adColonyV4VCListener);

            // Only the first zone is used; adColonyZoneIds must hold at least one entry or this
            // throws.
            adColonyAd = new Com.Jirbo.Adcolony.AdColonyV4VCAd(adColonyZoneIds[0])
                .WithListener(adColonyAdListener)
                .WithResultsDialog(false);
        }
        internal override bool IsAdAvailableForPlayback()
        {
            // True if any single network has a ready ad; says nothing about which one.
            return (isAppLovinAdAvailable || isAdColonyAdAvailable || isLeadboltAdAvailable);
        }
        /*
         * pull ad into memory
         */
        internal override void TryGetAvailableAdToPlay(BelverixManagerDelegates.OnReceivedAdsForPlayback adsAvailableCallback)
        {
            // Stored before the early return so the ready case below also uses it.
            refAdsAvailableCallback = adsAvailableCallback;

            // if any network has an ad ready, invoke callback
            if (IsAdAvailableForPlayback())
            {
                if (refAdsAvailableCallback != null)
                {
                    refAdsAvailableCallback.Invoke(true, "");
                }
                // Returning here keeps the loaded ad, since the steps below reset AppLovin's flag
                // and object.
                return;	//	ad already in memory
            }

            // only allow one request to enter this block until retrieval has been attempted
            if (isWaitingForAdsRequest)
            {
                System.Console.WriteLine("Still waiting for ads request to return... excessive request");
                // A repeated call while a load is pending gets no callback and clears the flag, so
                // the call after it starts a new load.
                isWaitingForAdsRequest = false;
                return;
            }
            // In this method, cleared only when AdColony has an ad ready; otherwise it stays set
            // after returning.
            isWaitingForAdsRequest = true;


            // For each networkt that requires dynamic loading of ads, load each ad here in the system.

            // Applovin
            isAppLovinAdAvailable = false;
            recentlyFailedToGetAppLovinAd = false;

            // create object and load ad
            appLovinIncent = AppLovinIncentivizedInterstitial.Create(refMainActivity.ApplicationContext);
            // Each request creates a new AppLovin object, so any earlier preloaded one is dropped.
            appLovinIncent.Preload(new MyAppLovinAdLoadListener());


            // Ad Colony
            recentlyFailedToGetAdColonyAd = false;

            // if we have an existing ad, move on.
            if (isAdColonyAdAvailable)
            {
                isWaitingForAdsRequest = false;
                if (refAdsAvailableCallback != null)
                {
                    refAdsAvailableCallback.Invoke(true, "");
                }
                return;
            }
            else
            {
                // A fresh AdColony ad is built each request. If it is not ready, the method
                // returns with no callback.
                adColonyAd = new Com.Jirbo.Adcolony.AdColonyV4VCAd(adColonyZoneIds[0])
                .WithListener(adColonyAdListener)
                .WithResultsDialog(false);
                if (adColonyAd.IsReady)
                {
                    isAdColonyAdAvailable = true;
                    recentlyFailedToGetAdColonyAd = false;
                    isWaitingForAdsRequest = false;
                    if (refAdsAvailableCallback != null)
                    {
                        refAdsAvailableCallback.Invoke(true, "");
                    }
                    return;
                }
            }
        }

        /*
         * play ad on client side and report status
         */
        internal override void TryPlayAd(BelverixManagerDelegates.OnAdPlaybackStatusChanged onAdPlaybackStatusChanged)
        {
            refAdPlaybackChangedCallback = onAdPlaybackStatusChanged;

            //APPLOVIN
            if (isAppLovinAdAvailable)
            {
                // Cleared before showing, so a failed show does not leave the ad marked as
                // available.
                isAppLovinAdAvailable = false;

                // validate applovin object and display ad
                bool hasPlayError = false;
                if (appLovinIncent != null)
                {
                    if (appLovinIncent.IsAdReadyToDisplay)
                    {
                        // Despite its name, hasPlayError is true only when Show was reached; false
                        // means nothing was shown.
                        hasPlayError = true;
                        // show object
                        appLovinIncent.Show(refMainActivity, new MyAppLovinAdRewardListener(), new MyAppLovinAdVideoPlaybackListener(),
                                    new MyAppLovinAdDisplayListener(), new MyAppLovinAdClickListener());
                    }
                }

                // throw error out if applovin fails, so we may attempt the other networks
                if (!hasPlayError)
                {
                    // Only AppLovin is tried in this call. With its flag now cleared, calling
                    // again after this ERROR falls through to AdColony.
                    if (refAdPlaybackChangedCallback != null)
                        refAdPlaybackChangedCallback.Invoke(PLAYBACK_STATE.ERROR);
                    return;
                }

            }
            else if (isAdColonyAdAvailable)
            {

                isAdColonyAdAvailable = false;

                // validate object and display ad
                bool hasPlayError = false;
                if (adColonyAd != null)
                {
                    if (adColonyAd.IsReady)
                    {
                        hasPlayError = true;
                        // show object
                        adColonyAd.Show();
                    }
                }

                // if we didnt successfully show a video, move on to the next ad network
                if (!hasPlayError)
                {
                    if (refAdPlaybackChangedCallback != null)
                        refAdPlaybackChangedCallback.Invoke(PLAYBACK_STATE.ERROR);
                    return;
                }

            }
            else if (isLeadboltAdAvailable)
            {
                isLeadboltAdAvailable = false;
            }
            else
            {

                //	if we arrive here then our ad is NOT ready.
                if (refAdPlaybackChangedCallback != null)
                    refAdPlaybackChangedCallback.Invoke(PLAYBACK_STATE.ERROR);
            }
        }

        /// <summary>
        /// Call from the activity's OnPause and OnResume; only AdColony is paused and resumed here.
        /// </summary>
        public void OnPause()
        {
            Com.Jirbo.Adcolony.AdColony.Pause();
        }
        public void OnResume()
        {
            Com.Jirbo.Adcolony.AdColony.Resume(refMainActivity);
        }
    }
}
