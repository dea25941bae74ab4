// Stands in for the Dravevia mediation SDK types that its binding in 012_Com doesn't hold (compiled into 012_Com beside that binding, which they share types with). No ad: rewarded video never becomes available.
using System;
using Android.App;

namespace Com.Dravevia.Mediationsdk.Logger
{
	public interface ILogListener : Android.Runtime.IJavaObject
	{
		void OnLog(DraveviaLogger.DraveviaTag tag, string message, int logLevel);
	}

	public interface ILoggingApi : Android.Runtime.IJavaObject { }

	public interface ISuppersonicLoggerHelper : Android.Runtime.IJavaObject
	{
		Org.Json.JSONObject GeneralProperties { get; }
	}

	public class DraveviaError : Java.Lang.Object
	{
		public DraveviaError(int errorCode, string errorMessage) { ErrorCode = errorCode; ErrorMessage = errorMessage; }
		public int ErrorCode { get; private set; }
		public string ErrorMessage { get; private set; }
	}
}

namespace Com.Dravevia.Mediationsdk.Config
{
	public class AbstractAdapterConfig : Java.Lang.Object { }

	public class ConfigValidationResult : Java.Lang.Object { }
}

namespace Com.Dravevia.Mediationsdk.Model
{
	public class Placement : Java.Lang.Object
	{
		public string RewardName { get; private set; }
	}

	public class PlacementsHolder : Java.Lang.Object { }
}

namespace Com.Dravevia.Mediationsdk.Sdk
{
	using Com.Dravevia.Mediationsdk.Logger;
	using Com.Dravevia.Mediationsdk.Model;

	public interface IBaseApi : Android.Runtime.IJavaObject { }

	public interface IRewardedVideoManagerListener : Android.Runtime.IJavaObject { }

	public interface IRewardedVideoListener : Android.Runtime.IJavaObject
	{
		void OnVideoAvailabilityChanged(bool available);
	}

	public interface IDravevia : Android.Runtime.IJavaObject
	{
		bool IsRewardedVideoAvailable { get; }
		void SetRewardedVideoListener(IRewardedVideoListener listener);
		void InitRewardedVideo(Activity activity, string appKey, string userId);
		void ShouldTrackNetworkState(bool track);
		void ShowRewardedVideo();
		void OnResume(Activity activity);
		void OnPause(Activity activity);
	}

	public static class DraveviaFactory
	{
		public static IDravevia Instance { get; } = new NoAdsDravevia();

		// Initialises but never has a video: the listener hears that none is available.
		class NoAdsDravevia : Java.Lang.Object, IDravevia
		{
			IRewardedVideoListener listener;
			public bool IsRewardedVideoAvailable { get { return false; } }
			public void SetRewardedVideoListener(IRewardedVideoListener listener) { this.listener = listener; }
			public void InitRewardedVideo(Activity activity, string appKey, string userId)
			{
				if (listener != null) listener.OnVideoAvailabilityChanged(false);
			}
			public void ShouldTrackNetworkState(bool track) { }
			public void ShowRewardedVideo() { }
			public void OnResume(Activity activity) { }
			public void OnPause(Activity activity) { }
		}
	}
}
