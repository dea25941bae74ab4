using System.Threading;
using Microsoft.Xna.Framework.Media;
using FendeMex.Audio;
using BelverixLibrary;

namespace FendeMex.Adverrtising.VideoAds
{
    /// <summary> Controls video/sponsor advert playback and callbacks </summary>
	class AdController
	{
        /// <summary> True while we're checking with the ad service for video advert availability. </summary>
        internal static bool IsCheckingForAvailableAds= false;

        /// <summary> After we check for advert availability, this is set true if there is a video advert to show. </summary>
        internal static bool ThereAreAdsToShow = false;

        /// <summary> Description of what's happening with the current/recent video advert. </summary>
        internal static AdvertResult advertresult = AdvertResult.None;

        private static BelverixManager belverixManager;
        private static float mediaPlayerVolBeforeVideo, gameVolBeforeVideo, musicVolBeforeVideo;

        internal static void RegisterNewAdHandler(BelverixAdHandler newAdHandler)
        {
            belverixManager = new BelverixManager(newAdHandler);
            IsCheckingForAvailableAds = false;
            ThereAreAdsToShow = false;
        }

        private static void OnReceiveAdAvailability(bool isAdAvailable, string errorMessage)
        {
            IsCheckingForAvailableAds = false;
            ThereAreAdsToShow = isAdAvailable;
            if (string.IsNullOrEmpty(errorMessage) == false)
            {
                SEngine.Logger.Log("AdController", "OnReceiveAdAvailability: " + errorMessage);
            }
        }

        internal static void OnAdPlaybackStatusChanged(BelverixLibrary.PLAYBACK_STATE playbackState)
        {
            switch (playbackState)
            {
                case PLAYBACK_STATE.ABOUT_TO_START:
                    {
                        advertresult = AdvertResult.AdvertAboutToStart;
                        AdvertJustAboutToStart();
                        break;
                    }
                case PLAYBACK_STATE.ENDED_SUCCESFULLY:
                    {
                        advertresult = AdvertResult.UserCompletedAdvertSuccessfully;
                        AdvertIsComplete(false, false, true);
                        break;
                    }
                case PLAYBACK_STATE.USER_CANCELLED:
                    {
                        advertresult = AdvertResult.UserCancelledAdvertMidway;
                        AdvertIsComplete(false, true, false);
                        break;
                    }
                case PLAYBACK_STATE.ERROR:
                    {
                        advertresult = AdvertResult.AdvertError_FailedToPlay;
                        AdvertIsComplete(true, false, false);
                        break;
                    }
                default:
                    {
                        advertresult = AdvertResult.None;
                        break;
                    }
            }
            Thread.Sleep(100);
        }

        /// <summary> Ask the ad service whether we have an advert that we can show to the user. </summary>
        internal static void CheckIfAdvertsAreAvailable()
        {
            IsCheckingForAvailableAds = true;
            if (belverixManager != null)
            {
                belverixManager.TryGetAdToPlay(OnReceiveAdAvailability);
            }
        }

        /// <summary> Returns if there is an advert to show </summary>
        internal static bool IsAdvertAvailable
        {
            get { return ThereAreAdsToShow; }
        }

        /// <summary> Called before we play an advert: remembers the current volumes and mutes the media player, sound effects and music. </summary>
		private static void PrepareDeviceVolumeBeforePlayingVideo()
		{
            mediaPlayerVolBeforeVideo = MediaPlayer.Volume;
            gameVolBeforeVideo = SoundEffectsManager.SFXVolume;
			musicVolBeforeVideo = MusicManager.MusicVol;

			MediaPlayer.Volume = 0;
			SoundEffectsManager.SFXVolume = 0;
			MusicManager.MusicVol = 0;
		}

        /// <summary> Called when the advert has finished playing, so the volumes of the game and media player can be returned to how they were before the advert lowered them. </summary>
		private static void ReturnDeviceVolumeToDefaults()
		{
            MediaPlayer.Volume = mediaPlayerVolBeforeVideo;
            SoundEffectsManager.SFXVolume = gameVolBeforeVideo;
            MusicManager.MusicVol = musicVolBeforeVideo;
		}

        /// <summary> Start playing a video advert to the user. </summary>
        internal static void PlayAdvertNow()
        {
            if (!IsAdvertAvailable)
            {
                if (!IsCheckingForAvailableAds)
                {
                    CheckIfAdvertsAreAvailable();
                }
            }
            else
            {
                advertresult = AdvertResult.InitiatePlayFailed;
                if (belverixManager != null)
                {
                    PrepareDeviceVolumeBeforePlayingVideo();
                    belverixManager.TryPlayAd(OnAdPlaybackStatusChanged);
                    advertresult = AdvertResult.PlayingNow;
                    ThereAreAdsToShow = false;
                    IsCheckingForAvailableAds = false;
                }
                else
                {
                    AdvertIsComplete(true, false, false);
                }
            }
        }

        /// <summary> Called when an advert is about to start being displayed. </summary>
		internal static void AdvertJustAboutToStart()
		{
		}

        /// <summary> Firedd by the delegate for when an advert has finished being displayed to the user. </summary>
        /// <param name="WasError">True if an error occured while initiating the advert.</param>
        /// <param name="UserDidntWatchUntilEnd">True if the user didnt let the advert play fully.</param>
        /// <param name="WasCompletedSuccesfully">True if the advert played fully.</param>
        internal static void AdvertIsComplete(bool WasError, bool UserDidntWatchUntilEnd, bool WasCompletedSuccesfully)
        {
            ReturnDeviceVolumeToDefaults();
            ThereAreAdsToShow = false;
            IsCheckingForAvailableAds = false;
            if (WasError)
            {
                advertresult = AdvertResult.AdvertError_FailedToPlay;
            }
            else if (UserDidntWatchUntilEnd)
            {
                advertresult = AdvertResult.UserCancelledAdvertMidway;
            }
            else if (WasCompletedSuccesfully)
            {
#if DEBUG
                SEngine.Logger.Log("AdController", "Advert played fully");
#endif
                advertresult = AdvertResult.UserCompletedAdvertSuccessfully;
            }
            else
            {
#if DEBUG
                SEngine.Logger.Log("AdController", "!!!Advert didn't play fully (unknown problem)!!!");
#endif
            }
            if (!IsAdvertAvailable && !IsCheckingForAvailableAds)
            {
                CheckIfAdvertsAreAvailable();
            }
        }// end AdvertIsComplete
	}

    /// <summary> Description of what's happening with the current/recent video advert. </summary>
    internal enum AdvertResult
    {
        AdvertAboutToStart,
        AdvertError_FailedToPlay,
        UserCancelledAdvertMidway,
        UserCompletedAdvertSuccessfully,
        None,
        PlayingNow,
        InitiatePlayFailed
    }
}
