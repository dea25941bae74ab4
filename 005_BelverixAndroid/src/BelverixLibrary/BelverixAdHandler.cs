namespace BelverixLibrary
{
    /// <summary>
    /// Members are internal abstract, so outside callers go through BelverixManager, which turns any
    /// exception into a failure callback.
    /// </summary>
    public abstract class BelverixAdHandler
    {
        /// <summary>
        /// Whether there is ad waiting to be played.
        /// </summary>
        abstract internal bool IsAdAvailableForPlayback();

        /// <summary>
        /// Tries to get ad ready for playback.
        /// </summary>
        abstract internal void TryGetAvailableAdToPlay(BelverixManagerDelegates.OnReceivedAdsForPlayback adsAvailableCallback);

        /// <summary>
        /// Plays ad.
        /// </summary>
        /// <param name="onAdPlaybackStatusChanged">Ad playback progress</param>
        abstract internal void TryPlayAd(BelverixManagerDelegates.OnAdPlaybackStatusChanged onAdPlaybackStatusChanged);
    }
}
