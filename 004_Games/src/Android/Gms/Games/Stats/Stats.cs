using System;
using Android.Runtime;
using Android.OS;
using Android.Content;

namespace Android.Gms.Games.Stats
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.games.stats']/interface[@name='Stats']"
	[global::Android.Runtime.Register ("com/google/android/gms/games/stats/Stats", "", "Android.Gms.Games.Stats.IStatsInvoker")]
	public partial interface IStats : IJavaObject, IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.stats']/interface[@name='Stats']/method[@name='loadPlayerStats' and count(parameter)=2 and parameter[1]/@type='com.google.android.gms.common.api.GoogleApiClient' and parameter[2]/@type='boolean']"
		[Register ("loadPlayerStats", "(Lcom/google/android/gms/common/api/GoogleApiClient;Z)Lcom/google/android/gms/common/api/PendingResult;", "GetLoadPlayerStats_Lcom_google_android_gms_common_api_GoogleApiClient_ZHandler:Android.Gms.Games.Stats.IStatsInvoker, Xamarin.GooglePlayServices.Games")]
		Android.Gms.Common.Apis.PendingResult LoadPlayerStats (Android.Gms.Common.Apis.GoogleApiClient apiClient, bool forceReload);
	}
}
