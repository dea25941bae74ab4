using System;

namespace BelverixLibrary
{
    /// <summary>
    /// Forwards ad requests to an ad handler and reports errors back through the callbacks.
    /// </summary>
    public class BelverixManager
    {
        BelverixAdHandler _adHandler;

        public BelverixManager(BelverixAdHandler adHandler)
        {
            _adHandler = adHandler;
        }

        /// <summary>
        /// Tries to get an ad that is ready to play.
        /// This should occur subsequent to ad playback completion.
        /// </summary>
        /// <param name="adsAvailableCallback">Callback to fire if/when an ad is ready to play.</param>
        public void TryGetAdToPlay(BelverixManagerDelegates.OnReceivedAdsForPlayback adsAvailableCallback)
        {
            try
            {
                _adHandler.TryGetAvailableAdToPlay(adsAvailableCallback);
            }
            catch (Exception e)
            {
#if __ANDROID__
                Android.Util.Log.Error("Belverix", e.Message);
#endif
                adsAvailableCallback?.Invoke(false, "Error while trying to get ad to play");
            }
        }

        public void TryPlayAd(BelverixManagerDelegates.OnAdPlaybackStatusChanged onAdPlaybackStatusChanged)
        {
            try
            {
                _adHandler.TryPlayAd(onAdPlaybackStatusChanged);
            }
            catch (Exception e)
            {
#if __ANDROID__
                Android.Util.Log.Error("Belverix", e.Message);
#endif
                onAdPlaybackStatusChanged?.Invoke(PLAYBACK_STATE.ERROR);
            }
        }
    }
}
