// Stands in for the parts of the Belverix SDK that its binding in 006_Com doesn't hold (Com.Belverix.Requesters, Com.Belverix.Ads, BelverixLogger).
namespace Com.Belverix.Ads
{
	public sealed class AdFormat : Java.Lang.Object { }
}

namespace Com.Belverix.Requesters
{
	public class RequestError : Java.Lang.Object { }

	public interface IRequestCallback : Android.Runtime.IJavaObject
	{
		void OnAdAvailable(Android.Content.Intent intent);
		void OnAdNotAvailable(Com.Belverix.Ads.AdFormat adFormat);
		void OnRequestError(RequestError requestError);
	}
}

namespace Com.Belverix.Utils
{
	public class BelverixLogger : Java.Lang.Object
	{
		public sealed class Level : Java.Lang.Object { }
	}
}
