/*
 * Runs the full-screen fade around a network video ad. Activation fades to black, then the ad is
 * started. The handler then waits for a result from the advert manager, records stats once, and
 * reports done. A 10-second guard ends a stalled start or a stalled in-progress state. While
 * active it swallows all touch input and draws the fade over the screen.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace FendeMex.Adverrtising
{
    class VideoPlayBackStateHandler
    {
        ScreenFade screenfade;
        /// <summary>
        /// Seconds spent waiting in a state that could stall. Past 10 the handler gives up and
        /// reports done. At 60 frames per second that is about 600 frames.
        /// </summary>
        float ForceEndTimer;
        public bool Active;
        bool IsPreparingToPlay;
        bool PreparingToExit;

        /// <summary>
        /// Makes sure stats or the not-completed report are recorded at most once per activation.
        /// </summary>
        bool HasSetStats=false;
        Annalytics.gpgs.ADVERTLOCATION location;

        public float StartDelay = 3;
        public float StartDelayTimer = 0;

        public VideoPlayBackStateHandler(Annalytics.gpgs.ADVERTLOCATION _location)
        {
            location = _location;
            screenfade = new ScreenFade(Game1.WHitePixelRect, false);

            Active = false;
            PreparingToExit = true;
        }

        public void ActivateVideoPlayBackStateHandler()
        {

            // Calls made while already active are ignored, so a second Play press cannot restart
            // the fade or the ad.
            if (Active == false)
            {
                ForceEndTimer = 0;
                Active = true;
                screenfade.SetAlpha(0f);
                screenfade.BeginFade(true);
                IsPreparingToPlay = true;
                HasSetStats = false;
                StartDelayTimer = 0;
            }
        }


        /// <summary>
        /// true if advert action is complete/skipped/error
        /// </summary>
        public bool UpdateVideoPlayBackStateHandler(float DeltaTime, Player player)
        {
            bool result = false;

            if (Active == true)
            {
                // Touch input is emptied every active frame, so taps during the video flow never
                // reach the buttons underneath.
                player.player.touchinput.EmptyTouchInput();

                screenfade.UpdateScreenFade(DeltaTime);
                if (IsPreparingToPlay == true)
                {
                    // The ad is requested only after the screen is fully black. IsPreparingToPlay
                    // is then cleared, so PlayVideoAd is called once per activation.
                    if (screenfade.FadeToBlackComplete == true)
                    {
                        SpringAdvert.AdvertManager_Android.PlayVideoAd();
                        IsPreparingToPlay = false;
                        PreparingToExit = true;
                    }


                    // The timer still counts in the frame the ad was requested, so the 10-second
                    // guard covers the whole wait from activation.
                    ForceEndTimer += DeltaTime;
                    if (ForceEndTimer > 10)
                    {
                        ForceEndTimer = 0;
                        Active = false;
                        result = true;
                        Console.WriteLine("jordannn: is this a black screen?");
                    }
                }
                else
                {
                    StartDelayTimer += DeltaTime;

                    SpringAdvert.AdvertResult advertresult = SpringAdvert.AdvertManager_Android.GetAdvertResult();


                    if(advertresult == SpringAdvert.AdvertResult.CompletedSuccessfully || advertresult == SpringAdvert.AdvertResult.Cancelled || advertresult == SpringAdvert.AdvertResult.Error_FailedToPlay || advertresult == SpringAdvert.AdvertResult.Error_NotConnectedToNet || advertresult == SpringAdvert.AdvertResult.Error_ManagerNotInitialized || advertresult == SpringAdvert.AdvertResult.Loaded || advertresult == SpringAdvert.AdvertResult.Shown || advertresult == SpringAdvert.AdvertResult.Clicked || advertresult == SpringAdvert.AdvertResult.Skipped || advertresult == SpringAdvert.AdvertResult.Error)
                    {
                        // PreparingToExit lets only the first qualifying result end the flow and
                        // begin the fade back. The stats are recorded once through HasSetStats.
                        if (PreparingToExit == true)
                        {
                            PreparingToExit = false;
                            screenfade.BeginFade(false);
                            result = true;
                            Active = false;




                            if(HasSetStats==false)
                            {
                                HasSetStats = true;

                                player.stats.VideoWasJustCompleted(location, advertresult);
                            }

                        }
                    }

                    // These results mean the ad is still in progress or in an unclear state. If
                    // one persists for over 10 seconds, the flow ends and is reported as not
                    // completed.
                    if(advertresult == SpringAdvert.AdvertResult.Loaded || advertresult == SpringAdvert.AdvertResult.Shown || advertresult == SpringAdvert.AdvertResult.Error || advertresult == SpringAdvert.AdvertResult.Skipped || advertresult == SpringAdvert.AdvertResult.Clicked)
                    {
                        ForceEndTimer += DeltaTime;
                        if (ForceEndTimer > 10)
                        {
                            ForceEndTimer = 0;
                            Active = false;
                            result = true;

                            if (HasSetStats == false)
                            {
                                HasSetStats = true;
                                Annalytics.gpgs.Gpgs_Adverts.AdvertNotCompleted(true);
                            }
                        }
                    }
                }

                // Once the fade back from black finishes, the handler ends and reports done no
                // matter which path was taken.
                if (screenfade.FadeFromBlackComplete == true)
                {
                    Active = false;
                    result = true;
                    StartDelayTimer = 0;
                }
            }

            return result;
        }

        public void DrawVideoPlayBackStateHandler(SpriteBatch pointspritebatch)
        {
            if (Active == true)
            {
                screenfade.DrawFade(pointspritebatch, AssetContainer.SpriteSheet);
            }
        }

    }
}
