// Stands in for the AppLovin SDK types that its binding in 006_Com doesn't hold (compiled into 006_Com beside that binding, whose listener interfaces it takes). No ad: a preload reports no fill.
using System;
using Android.Content;

namespace Com.Applovin.Sdk
{
	public class AppLovinAdSize : Java.Lang.Object { }

	public class AppLovinAdType : Java.Lang.Object { }

	public interface IAppLovinAdRewardListener : Android.Runtime.IJavaObject { }

	public interface IAppLovinAdDisplayListener : Android.Runtime.IJavaObject { }

	public interface IAppLovinAdVideoPlaybackListener : Android.Runtime.IJavaObject { }

	public static class AppLovinSdk
	{
		public static void InitializeSdk(Context context) { Console.WriteLine("[AppLovin] initialized"); }
	}
}

namespace Com.Applovin.Adview
{
	using Com.Applovin.Sdk;

	public class AppLovinIncentivizedInterstitial : Java.Lang.Object
	{
		public const int NoFill = 204;

		public static AppLovinIncentivizedInterstitial Create(Context context) { return new AppLovinIncentivizedInterstitial(); }

		public bool IsAdReadyToDisplay { get { return false; } }

		public void Preload(IAppLovinAdLoadListener adLoadListener)
		{
			if (adLoadListener != null) adLoadListener.FailedToReceiveAd(NoFill);
		}

		public void Show(Context context, IAppLovinAdRewardListener adRewardListener, IAppLovinAdVideoPlaybackListener videoPlaybackListener, IAppLovinAdDisplayListener adDisplayListener, IAppLovinAdClickListener adClickListener) { }
	}
}
