using System;
using Android.Runtime;
using Android.OS;
using Android.Content;

namespace Android.Gms.Games.Snapshot
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots']"
	[global::Android.Runtime.Register ("com/google/android/gms/games/snapshot/Snapshots", "", "Android.Gms.Games.Snapshot.ISnapshotsInvoker")]
	public partial interface ISnapshots : IJavaObject, IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots']/method[@name='commitAndClose' and count(parameter)=3 and parameter[1]/@type='com.google.android.gms.common.api.GoogleApiClient' and parameter[2]/@type='com.google.android.gms.games.snapshot.Snapshot' and parameter[3]/@type='com.google.android.gms.games.snapshot.SnapshotMetadataChange']"
		[Register ("commitAndClose", "(Lcom/google/android/gms/common/api/GoogleApiClient;Lcom/google/android/gms/games/snapshot/Snapshot;Lcom/google/android/gms/games/snapshot/SnapshotMetadataChange;)Lcom/google/android/gms/common/api/PendingResult;", "GetCommitAndClose_Lcom_google_android_gms_common_api_GoogleApiClient_Lcom_google_android_gms_games_snapshot_Snapshot_Lcom_google_android_gms_games_snapshot_SnapshotMetadataChange_Handler:Android.Gms.Games.Snapshot.ISnapshotsInvoker, Xamarin.GooglePlayServices.Games")]
		Android.Gms.Common.Apis.PendingResult CommitAndClose (Android.Gms.Common.Apis.GoogleApiClient apiClient, Android.Gms.Games.Snapshot.ISnapshot snapshot, Android.Gms.Games.Snapshot.SnapshotMetadataChange metadataChange);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots']/method[@name='delete' and count(parameter)=2 and parameter[1]/@type='com.google.android.gms.common.api.GoogleApiClient' and parameter[2]/@type='com.google.android.gms.games.snapshot.SnapshotMetadata']"
		[Register ("delete", "(Lcom/google/android/gms/common/api/GoogleApiClient;Lcom/google/android/gms/games/snapshot/SnapshotMetadata;)Lcom/google/android/gms/common/api/PendingResult;", "GetDelete_Lcom_google_android_gms_common_api_GoogleApiClient_Lcom_google_android_gms_games_snapshot_SnapshotMetadata_Handler:Android.Gms.Games.Snapshot.ISnapshotsInvoker, Xamarin.GooglePlayServices.Games")]
		Android.Gms.Common.Apis.PendingResult Delete (Android.Gms.Common.Apis.GoogleApiClient apiClient, Android.Gms.Games.Snapshot.ISnapshotMetadata metadata);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots']/method[@name='discardAndClose' and count(parameter)=2 and parameter[1]/@type='com.google.android.gms.common.api.GoogleApiClient' and parameter[2]/@type='com.google.android.gms.games.snapshot.Snapshot']"
		[Register ("discardAndClose", "(Lcom/google/android/gms/common/api/GoogleApiClient;Lcom/google/android/gms/games/snapshot/Snapshot;)V", "GetDiscardAndClose_Lcom_google_android_gms_common_api_GoogleApiClient_Lcom_google_android_gms_games_snapshot_Snapshot_Handler:Android.Gms.Games.Snapshot.ISnapshotsInvoker, Xamarin.GooglePlayServices.Games")]
		void DiscardAndClose (Android.Gms.Common.Apis.GoogleApiClient apiClient, Android.Gms.Games.Snapshot.ISnapshot snapshot);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots']/method[@name='getMaxCoverImageSize' and count(parameter)=1 and parameter[1]/@type='com.google.android.gms.common.api.GoogleApiClient']"
		[Register ("getMaxCoverImageSize", "(Lcom/google/android/gms/common/api/GoogleApiClient;)I", "GetGetMaxCoverImageSize_Lcom_google_android_gms_common_api_GoogleApiClient_Handler:Android.Gms.Games.Snapshot.ISnapshotsInvoker, Xamarin.GooglePlayServices.Games")]
		int GetMaxCoverImageSize (Android.Gms.Common.Apis.GoogleApiClient apiClient);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots']/method[@name='getMaxDataSize' and count(parameter)=1 and parameter[1]/@type='com.google.android.gms.common.api.GoogleApiClient']"
		[Register ("getMaxDataSize", "(Lcom/google/android/gms/common/api/GoogleApiClient;)I", "GetGetMaxDataSize_Lcom_google_android_gms_common_api_GoogleApiClient_Handler:Android.Gms.Games.Snapshot.ISnapshotsInvoker, Xamarin.GooglePlayServices.Games")]
		int GetMaxDataSize (Android.Gms.Common.Apis.GoogleApiClient apiClient);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots']/method[@name='getSelectSnapshotIntent' and count(parameter)=5 and parameter[1]/@type='com.google.android.gms.common.api.GoogleApiClient' and parameter[2]/@type='java.lang.String' and parameter[3]/@type='boolean' and parameter[4]/@type='boolean' and parameter[5]/@type='int']"
		[Register ("getSelectSnapshotIntent", "(Lcom/google/android/gms/common/api/GoogleApiClient;Ljava/lang/String;ZZI)Landroid/content/Intent;", "GetGetSelectSnapshotIntent_Lcom_google_android_gms_common_api_GoogleApiClient_Ljava_lang_String_ZZIHandler:Android.Gms.Games.Snapshot.ISnapshotsInvoker, Xamarin.GooglePlayServices.Games")]
		global::Android.Content.Intent GetSelectSnapshotIntent (Android.Gms.Common.Apis.GoogleApiClient apiClient, string title, bool allowAddButton, bool allowDelete, int maxSnapshots);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots']/method[@name='getSnapshotFromBundle' and count(parameter)=1 and parameter[1]/@type='android.os.Bundle']"
		[Register ("getSnapshotFromBundle", "(Landroid/os/Bundle;)Lcom/google/android/gms/games/snapshot/SnapshotMetadata;", "GetGetSnapshotFromBundle_Landroid_os_Bundle_Handler:Android.Gms.Games.Snapshot.ISnapshotsInvoker, Xamarin.GooglePlayServices.Games")]
		Android.Gms.Games.Snapshot.ISnapshotMetadata GetSnapshotFromBundle (global::Android.OS.Bundle extras);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots']/method[@name='load' and count(parameter)=2 and parameter[1]/@type='com.google.android.gms.common.api.GoogleApiClient' and parameter[2]/@type='boolean']"
		[Register ("load", "(Lcom/google/android/gms/common/api/GoogleApiClient;Z)Lcom/google/android/gms/common/api/PendingResult;", "GetLoad_Lcom_google_android_gms_common_api_GoogleApiClient_ZHandler:Android.Gms.Games.Snapshot.ISnapshotsInvoker, Xamarin.GooglePlayServices.Games")]
		Android.Gms.Common.Apis.PendingResult Load (Android.Gms.Common.Apis.GoogleApiClient apiClient, bool forceReload);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots']/method[@name='open' and count(parameter)=2 and parameter[1]/@type='com.google.android.gms.common.api.GoogleApiClient' and parameter[2]/@type='com.google.android.gms.games.snapshot.SnapshotMetadata']"
		[Register ("open", "(Lcom/google/android/gms/common/api/GoogleApiClient;Lcom/google/android/gms/games/snapshot/SnapshotMetadata;)Lcom/google/android/gms/common/api/PendingResult;", "GetOpen_Lcom_google_android_gms_common_api_GoogleApiClient_Lcom_google_android_gms_games_snapshot_SnapshotMetadata_Handler:Android.Gms.Games.Snapshot.ISnapshotsInvoker, Xamarin.GooglePlayServices.Games")]
		Android.Gms.Common.Apis.PendingResult Open (Android.Gms.Common.Apis.GoogleApiClient apiClient, Android.Gms.Games.Snapshot.ISnapshotMetadata metadata);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots']/method[@name='open' and count(parameter)=3 and parameter[1]/@type='com.google.android.gms.common.api.GoogleApiClient' and parameter[2]/@type='com.google.android.gms.games.snapshot.SnapshotMetadata' and parameter[3]/@type='int']"
		[Register ("open", "(Lcom/google/android/gms/common/api/GoogleApiClient;Lcom/google/android/gms/games/snapshot/SnapshotMetadata;I)Lcom/google/android/gms/common/api/PendingResult;", "GetOpen_Lcom_google_android_gms_common_api_GoogleApiClient_Lcom_google_android_gms_games_snapshot_SnapshotMetadata_IHandler:Android.Gms.Games.Snapshot.ISnapshotsInvoker, Xamarin.GooglePlayServices.Games")]
		Android.Gms.Common.Apis.PendingResult Open (Android.Gms.Common.Apis.GoogleApiClient apiClient, Android.Gms.Games.Snapshot.ISnapshotMetadata metadata, int conflictPolicy);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots']/method[@name='open' and count(parameter)=3 and parameter[1]/@type='com.google.android.gms.common.api.GoogleApiClient' and parameter[2]/@type='java.lang.String' and parameter[3]/@type='boolean']"
		[Register ("open", "(Lcom/google/android/gms/common/api/GoogleApiClient;Ljava/lang/String;Z)Lcom/google/android/gms/common/api/PendingResult;", "GetOpen_Lcom_google_android_gms_common_api_GoogleApiClient_Ljava_lang_String_ZHandler:Android.Gms.Games.Snapshot.ISnapshotsInvoker, Xamarin.GooglePlayServices.Games")]
		Android.Gms.Common.Apis.PendingResult Open (Android.Gms.Common.Apis.GoogleApiClient apiClient, string fileName, bool createIfNotFound);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots']/method[@name='open' and count(parameter)=4 and parameter[1]/@type='com.google.android.gms.common.api.GoogleApiClient' and parameter[2]/@type='java.lang.String' and parameter[3]/@type='boolean' and parameter[4]/@type='int']"
		[Register ("open", "(Lcom/google/android/gms/common/api/GoogleApiClient;Ljava/lang/String;ZI)Lcom/google/android/gms/common/api/PendingResult;", "GetOpen_Lcom_google_android_gms_common_api_GoogleApiClient_Ljava_lang_String_ZIHandler:Android.Gms.Games.Snapshot.ISnapshotsInvoker, Xamarin.GooglePlayServices.Games")]
		Android.Gms.Common.Apis.PendingResult Open (Android.Gms.Common.Apis.GoogleApiClient apiClient, string fileName, bool createIfNotFound, int conflictPolicy);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots']/method[@name='resolveConflict' and count(parameter)=3 and parameter[1]/@type='com.google.android.gms.common.api.GoogleApiClient' and parameter[2]/@type='java.lang.String' and parameter[3]/@type='com.google.android.gms.games.snapshot.Snapshot']"
		[Register ("resolveConflict", "(Lcom/google/android/gms/common/api/GoogleApiClient;Ljava/lang/String;Lcom/google/android/gms/games/snapshot/Snapshot;)Lcom/google/android/gms/common/api/PendingResult;", "GetResolveConflict_Lcom_google_android_gms_common_api_GoogleApiClient_Ljava_lang_String_Lcom_google_android_gms_games_snapshot_Snapshot_Handler:Android.Gms.Games.Snapshot.ISnapshotsInvoker, Xamarin.GooglePlayServices.Games")]
		Android.Gms.Common.Apis.PendingResult ResolveConflict (Android.Gms.Common.Apis.GoogleApiClient apiClient, string conflictId, Android.Gms.Games.Snapshot.ISnapshot snapshot);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots']/method[@name='resolveConflict' and count(parameter)=5 and parameter[1]/@type='com.google.android.gms.common.api.GoogleApiClient' and parameter[2]/@type='java.lang.String' and parameter[3]/@type='java.lang.String' and parameter[4]/@type='com.google.android.gms.games.snapshot.SnapshotMetadataChange' and parameter[5]/@type='com.google.android.gms.games.snapshot.SnapshotContents']"
		[Register ("resolveConflict", "(Lcom/google/android/gms/common/api/GoogleApiClient;Ljava/lang/String;Ljava/lang/String;Lcom/google/android/gms/games/snapshot/SnapshotMetadataChange;Lcom/google/android/gms/games/snapshot/SnapshotContents;)Lcom/google/android/gms/common/api/PendingResult;", "GetResolveConflict_Lcom_google_android_gms_common_api_GoogleApiClient_Ljava_lang_String_Ljava_lang_String_Lcom_google_android_gms_games_snapshot_SnapshotMetadataChange_Lcom_google_android_gms_games_snapshot_SnapshotContents_Handler:Android.Gms.Games.Snapshot.ISnapshotsInvoker, Xamarin.GooglePlayServices.Games")]
		Android.Gms.Common.Apis.PendingResult ResolveConflict (Android.Gms.Common.Apis.GoogleApiClient apiClient, string conflictId, string snapshotId, Android.Gms.Games.Snapshot.SnapshotMetadataChange metadataChange, Android.Gms.Games.Snapshot.ISnapshotContents snapshotContents);
	}
}
