/*
 * Wraps a Java object that implements Snapshots.OpenSnapshotResult so managed code can read it as
 * ISnapshotsOpenSnapshotResult. It follows the same pattern as the commit-result wrapper.
 * Construction validates the handle's type and keeps a global reference to its runtime class. Each
 * of the five property getters resolves its Java method ID on first use, caches it per instance,
 * and calls it through JNI. The static n_ methods, with their lazily built delegates, handle calls
 * from Java into a managed implementation. Object results come back as wrapped references, and the
 * conflict ID is converted between Java and managed strings.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Android.Gms.Games.Snapshot
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots.OpenSnapshotResult']"
	[Android.Runtime.Register ("com/google/android/gms/games/snapshot/Snapshots$OpenSnapshotResult", DoNotGenerateAcw=true)]
	internal class ISnapshotsOpenSnapshotResultInvoker : Java.Lang.Object, ISnapshotsOpenSnapshotResult {

		/// <summary>
		/// Looked up once for the type; Validate uses it to check that incoming handles implement
		/// Snapshots$OpenSnapshotResult.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/gms/games/snapshot/Snapshots$OpenSnapshotResult");
		/// <summary>
		/// Global reference to the wrapped object's actual class; every method ID below is resolved
		/// against it, so it must stay valid until Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		public static ISnapshotsOpenSnapshotResult GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ISnapshotsOpenSnapshotResult> (handle, transfer);
		}
		
		/// <summary>
		/// Because this runs as the base constructor argument, a handle of the wrong type throws
		/// InvalidCastException before any reference is taken or stored.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.gms.games.snapshot.Snapshots.OpenSnapshotResult"));
			return handle;
		}

		public ISnapshotsOpenSnapshotResultInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference tied to the current JNI frame; it is made
			// global so later property reads can use it, then the local copy is deleted to free
			// its slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the class reference at most once and clears it before the base class
			// releases the object handle.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ISnapshotsOpenSnapshotResultInvoker); }
		}


#pragma warning disable 0169
		/// <summary>
		/// Cached conversion delegate for getConflictId, shared by all instances and created on
		/// first request.
		/// </summary>
		static Delegate cb_getConflictId;
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getConflictId; zero means not yet resolved.
		/// </summary>
		IntPtr id_getConflictId;

		/// <summary>
		/// Java-to-managed callback: reads ConflictId from the managed object and copies it into a
		/// new Java string, returning that local handle to the caller.
		/// </summary>
		static IntPtr n_GetConflictId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Android.Gms.Games.Snapshot.ISnapshotsOpenSnapshotResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ConflictId);
		}

#pragma warning disable 0169
		static Delegate GetGetConflictIdHandler ()
		{
			if (cb_getConflictId == null)
				cb_getConflictId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConflictId);
			return cb_getConflictId;
		}
#pragma warning restore 0169

		public string ConflictId {
			get {
				// The Java string returned by getConflictId is copied into a managed string;
				// TransferLocalRef lets that conversion release the local reference afterward.
				if (id_getConflictId == IntPtr.Zero)
					id_getConflictId = JNIEnv.GetMethodID (class_ref, "getConflictId", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getConflictId), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getConflictingSnapshot;
#pragma warning restore 0169

		IntPtr id_getConflictingSnapshot;

		/// <summary>
		/// Returns the managed implementation's ConflictingSnapshot to Java as a new local JNI
		/// handle, without taking ownership of native__this.
		/// </summary>
		static IntPtr n_GetConflictingSnapshot (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Android.Gms.Games.Snapshot.ISnapshotsOpenSnapshotResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ConflictingSnapshot);
		}

#pragma warning disable 0169
		static Delegate GetGetConflictingSnapshotHandler ()
		{
			if (cb_getConflictingSnapshot == null)
				cb_getConflictingSnapshot = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConflictingSnapshot);
			return cb_getConflictingSnapshot;
		}
#pragma warning restore 0169

		public Android.Gms.Games.Snapshot.ISnapshot ConflictingSnapshot {
			get {
				// Looks up getConflictingSnapshot once, then wraps each returned local reference
				// as ISnapshot, handing ownership to the wrapper.
				if (id_getConflictingSnapshot == IntPtr.Zero)
					id_getConflictingSnapshot = JNIEnv.GetMethodID (class_ref, "getConflictingSnapshot", "()Lcom/google/android/gms/games/snapshot/Snapshot;");
				return Java.Lang.Object.GetObject<Android.Gms.Games.Snapshot.ISnapshot> (JNIEnv.CallObjectMethod  (Handle, id_getConflictingSnapshot), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getResolutionSnapshotContents;
#pragma warning restore 0169

		IntPtr id_getResolutionSnapshotContents;

		/// <summary>
		/// Hands the managed ResolutionSnapshotContents back to Java as a new local handle.
		/// </summary>
		static IntPtr n_GetResolutionSnapshotContents (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Android.Gms.Games.Snapshot.ISnapshotsOpenSnapshotResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ResolutionSnapshotContents);
		}

#pragma warning disable 0169
		static Delegate GetGetResolutionSnapshotContentsHandler ()
		{
			if (cb_getResolutionSnapshotContents == null)
				cb_getResolutionSnapshotContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResolutionSnapshotContents);
			return cb_getResolutionSnapshotContents;
		}
#pragma warning restore 0169

		public Android.Gms.Games.Snapshot.ISnapshotContents ResolutionSnapshotContents {
			get {
				// Resolves getResolutionSnapshotContents on first read, then wraps its result as
				// ISnapshotContents, which takes over the returned local reference.
				if (id_getResolutionSnapshotContents == IntPtr.Zero)
					id_getResolutionSnapshotContents = JNIEnv.GetMethodID (class_ref, "getResolutionSnapshotContents", "()Lcom/google/android/gms/games/snapshot/SnapshotContents;");
				return Java.Lang.Object.GetObject<Android.Gms.Games.Snapshot.ISnapshotContents> (JNIEnv.CallObjectMethod  (Handle, id_getResolutionSnapshotContents), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getSnapshot;
#pragma warning restore 0169

		IntPtr id_getSnapshot;

		/// <summary>
		/// Java-to-managed path for getSnapshot, returning the managed Snapshot as a new local JNI
		/// handle.
		/// </summary>
		static IntPtr n_GetSnapshot (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Android.Gms.Games.Snapshot.ISnapshotsOpenSnapshotResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Snapshot);
		}

#pragma warning disable 0169
		static Delegate GetGetSnapshotHandler ()
		{
			if (cb_getSnapshot == null)
				cb_getSnapshot = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSnapshot);
			return cb_getSnapshot;
		}
#pragma warning restore 0169

		public Android.Gms.Games.Snapshot.ISnapshot Snapshot {
			get {
				// The getSnapshot method ID is cached after the first call. Both Snapshot and
				// ConflictingSnapshot use the same Snapshot return signature but keep separate
				// IDs.
				if (id_getSnapshot == IntPtr.Zero)
					id_getSnapshot = JNIEnv.GetMethodID (class_ref, "getSnapshot", "()Lcom/google/android/gms/games/snapshot/Snapshot;");
				return Java.Lang.Object.GetObject<Android.Gms.Games.Snapshot.ISnapshot> (JNIEnv.CallObjectMethod  (Handle, id_getSnapshot), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getStatus;
#pragma warning restore 0169

		IntPtr id_getStatus;

		/// <summary>
		/// Returns the managed Status to Java as a new local handle, mirroring the other callbacks.
		/// </summary>
		static IntPtr n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Android.Gms.Games.Snapshot.ISnapshotsOpenSnapshotResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Status);
		}

#pragma warning disable 0169
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatus);
			return cb_getStatus;
		}
#pragma warning restore 0169

		public Android.Gms.Common.Apis.Statuses Status {
			get {
				// Resolves getStatus lazily, then wraps the returned object as Statuses, which
				// takes ownership of the local reference.
				if (id_getStatus == IntPtr.Zero)
					id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()Lcom/google/android/gms/common/api/Status;");
				return Java.Lang.Object.GetObject<Android.Gms.Common.Apis.Statuses> (JNIEnv.CallObjectMethod  (Handle, id_getStatus), JniHandleOwnership.TransferLocalRef);
			}
		}

	}

}
#pragma warning restore 1591
