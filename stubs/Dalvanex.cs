// Stands in for the Dalvanex publisher SDK's Mobile Brand Engagement listener (Com.Dalvanex.Publisher.Mbe), which its binding in 006_Com doesn't hold.
namespace Com.Dalvanex.Publisher.Mbe
{
	public interface ISPBrandEngageRequestListener : Android.Runtime.IJavaObject
	{
		void OnSPBrandEngageOffersAvailable(Android.Content.Intent spBrandEngageActivity);
		void OnSPBrandEngageOffersNotAvailable();
		void OnSPBrandEngageError(string errorMessage);
	}
}
