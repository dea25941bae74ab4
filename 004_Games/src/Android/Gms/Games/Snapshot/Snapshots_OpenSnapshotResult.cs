/*
 * Exposes the Java Snapshots$OpenSnapshotResult type to .NET as an interface extending IResult,
 * with four read-only properties, each bound to a Java getter through a Register attribute on its
 * get accessor. Calls go through the invoker type named in the type-level Register attribute. The
 * property types line up with the parameters of ISnapshots.ResolveConflict: a string conflict id,
 * an ISnapshot and an ISnapshotContents.
 */
using System;
using Android.Runtime;
using Android.OS;
using Android.Content;

namespace Android.Gms.Games.Snapshot
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots.OpenSnapshotResult']"
	[global::Android.Runtime.Register ("com/google/android/gms/games/snapshot/Snapshots$OpenSnapshotResult", "", "Android.Gms.Games.Snapshot.ISnapshotsOpenSnapshotResultInvoker")]
	public partial interface ISnapshotsOpenSnapshotResult : Android.Gms.Common.Apis.IResult, IJavaObject, IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots.OpenSnapshotResult']/method[@name='getConflictId' and count(parameter)=0]"
		string ConflictId {
			// The getter returns a java.lang.String ("()Ljava/lang/String;"), which the binding
			// surfaces as a .NET string.
			[Register ("getConflictId", "()Ljava/lang/String;", "GetGetConflictIdHandler:Android.Gms.Games.Snapshot.ISnapshotsOpenSnapshotResultInvoker, Xamarin.GooglePlayServices.Games")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots.OpenSnapshotResult']/method[@name='getConflictingSnapshot' and count(parameter)=0]"
		Android.Gms.Games.Snapshot.ISnapshot ConflictingSnapshot {
			// This getter and the Snapshot getter below share the same Java return type, so both
			// surface as ISnapshot; only the Java method name tells them apart.
			[Register ("getConflictingSnapshot", "()Lcom/google/android/gms/games/snapshot/Snapshot;", "GetGetConflictingSnapshotHandler:Android.Gms.Games.Snapshot.ISnapshotsOpenSnapshotResultInvoker, Xamarin.GooglePlayServices.Games")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots.OpenSnapshotResult']/method[@name='getResolutionSnapshotContents' and count(parameter)=0]"
		Android.Gms.Games.Snapshot.ISnapshotContents ResolutionSnapshotContents {
			// The Java SnapshotContents return type surfaces as ISnapshotContents, the type taken
			// by the five-argument ResolveConflict overload.
			[Register ("getResolutionSnapshotContents", "()Lcom/google/android/gms/games/snapshot/SnapshotContents;", "GetGetResolutionSnapshotContentsHandler:Android.Gms.Games.Snapshot.ISnapshotsOpenSnapshotResultInvoker, Xamarin.GooglePlayServices.Games")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots.OpenSnapshotResult']/method[@name='getSnapshot' and count(parameter)=0]"
		Android.Gms.Games.Snapshot.ISnapshot Snapshot {
			// The connector string names the handler that the invoker type uses to dispatch this
			// getter to Java.
			[Register ("getSnapshot", "()Lcom/google/android/gms/games/snapshot/Snapshot;", "GetGetSnapshotHandler:Android.Gms.Games.Snapshot.ISnapshotsOpenSnapshotResultInvoker, Xamarin.GooglePlayServices.Games")] get;
		}
	}
}
