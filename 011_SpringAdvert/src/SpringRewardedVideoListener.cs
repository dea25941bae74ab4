using System;
using Com.Dravevia.Mediationsdk.Sdk;

namespace SpringAdvert
{
	/// <summary>
	/// Derives from Java.Lang.Object so the Java SDK can hold it as a listener. Every callback only
	/// updates AdvertManager_Android's static state.
	/// </summary>
	public class SpringRewardedVideoListener : Java.Lang.Object, IRewardedVideoListener
	{
        public void OnVideoAvailabilityChanged(bool videosAvailable)
        {
            // ThereAreAdsToShow and PlayVideoAd combine this flag with the SDK's own
            // IsRewardedVideoAvailable using AND.
            AdvertManager_Android.areVideoAdsAvailable = videosAvailable;
            Console.WriteLine("foo: on video avail: " + videosAvailable);
        }


        public void OnRewardedVideoInitSuccess()
        {
            // Ends the attempt. From now on Update stops retrying.
            AdvertManager_Android.isInitializingManager = false;
            AdvertManager_Android.isManagerInitialized = true;
            AdvertManager_Android.applicationKey = "";
            Console.WriteLine("foo: reward video init success");
        }

        // when dravevia tries to initialize (following our call to InitRewardedVideo) and fails, this is called.
        public void OnRewardedVideoInitFail(Com.Dravevia.Mediationsdk.Logger.DraveviaError errCode)
        {
            // isManagerInitialized stays false, so Update retries once its window has passed. Only
            // this error code changes the reported ad result.
            AdvertManager_Android.isInitializingManager = false;
            if (errCode.ErrorCode == 510)
                AdvertManager_Android.OnDeviceNotConnected();

            Console.WriteLine("foo: reward video init fail: " + errCode.ErrorMessage);
        }

        // when something's gone wrong with showing a rewarded video, this is called. (wasn't called for cancelled ads (TimedOut))
        public void OnRewardedVideoShowFail(Com.Dravevia.Mediationsdk.Logger.DraveviaError errCode)
        {
            // Only this code is reported as not connected. Any other show failure leaves the last
            // result unchanged.
            if (errCode.ErrorCode == 509)
                AdvertManager_Android.OnDeviceNotConnected();

            Console.WriteLine("foo: reward video show fail: " + errCode.ErrorMessage);
        }

        // Video has opened
        public void OnRewardedVideoAdOpened()
        {
			AdvertManager_Android.OnVideoPlay();
            Console.WriteLine("foo: OnRewardedVideoAdOpened");
        }
        // Video has closed
        public void OnRewardedVideoAdClosed()
        {
			AdvertManager_Android.OnVideoClosed();
            Console.WriteLine("foo: OnRewardedVideoAdClosed");
        }
        // Video playback begans
        public void OnVideoStart()
        {
            Console.WriteLine("foo: OnVideoStart");
        }
        // Video playback ended
        public void OnVideoEnd()
        {
            Console.WriteLine("foo: OnVideoEnd");
        }
        // User has earned reward
        public void OnRewardedVideoAdRewarded(Com.Dravevia.Mediationsdk.Model.Placement placement)
        {
			AdvertManager_Android.OnReward();
            Console.WriteLine("foo: OnRewardedVideoAdRewarded: " + placement.RewardName);
        }
	}
}
