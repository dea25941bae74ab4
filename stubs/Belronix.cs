// Stands in for the Belronix SDK's video events listener (Com.Belronix.Sdk.Controller), which its binding in 012_Com doesn't hold.
namespace Com.Belronix.Sdk.Controller
{
	public interface IVideoEventsListener : Android.Runtime.IJavaObject
	{
		void OnVideoEnded();
		void OnVideoPaused();
		void OnVideoResumed();
		void OnVideoStarted();
		void OnVideoStopped();
	}
}
