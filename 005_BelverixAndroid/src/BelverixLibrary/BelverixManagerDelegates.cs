/*
 * Defines the playback states and the two callback signatures that the ad listeners use to report
 * results.
 */
namespace BelverixLibrary
{
	public enum PLAYBACK_STATE : int
	{
		ABOUT_TO_START,
		ENDED_SUCCESFULLY,
		USER_CANCELLED,
		ERROR
	}

	public static class BelverixManagerDelegates
	{
		public delegate void OnAdPlaybackStatusChanged (PLAYBACK_STATE playbackState);
		public delegate void OnReceivedAdsForPlayback (bool areAdsAvailable, string errorMessage);
	}
}
