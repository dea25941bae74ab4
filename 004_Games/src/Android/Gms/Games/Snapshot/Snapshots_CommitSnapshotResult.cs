/*
 * Exposes the Java Snapshots$CommitSnapshotResult type to .NET as an interface that extends
 * IResult and adds one read-only property; the Register attribute names the invoker type that
 * reaches the Java peer.
 */
using System;
using Android.Runtime;
using Android.OS;
using Android.Content;

namespace Android.Gms.Games.Snapshot
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots.CommitSnapshotResult']"
	[global::Android.Runtime.Register ("com/google/android/gms/games/snapshot/Snapshots$CommitSnapshotResult", "", "Android.Gms.Games.Snapshot.ISnapshotsCommitSnapshotResultInvoker")]
	public partial interface ISnapshotsCommitSnapshotResult : Android.Gms.Common.Apis.IResult, IJavaObject, IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots.CommitSnapshotResult']/method[@name='getSnapshotMetadata' and count(parameter)=0]"
		Android.Gms.Games.Snapshot.ISnapshotMetadata SnapshotMetadata {
			// The JNI signature takes no arguments and returns a Java SnapshotMetadata, surfaced
			// here as ISnapshotMetadata; the method name and signature must match the Java getter
			// exactly.
			[Register ("getSnapshotMetadata", "()Lcom/google/android/gms/games/snapshot/SnapshotMetadata;", "GetGetSnapshotMetadataHandler:Android.Gms.Games.Snapshot.ISnapshotsCommitSnapshotResultInvoker, Xamarin.GooglePlayServices.Games")] get;
		}
	}
}
