/*
 * Wraps a Java object that implements Snapshots.CommitSnapshotResult so managed code can use it as
 * ISnapshotsCommitSnapshotResult. The constructor first checks the handle's type, then keeps a
 * global reference to the object's runtime class. Each property getter looks up its Java method ID
 * on that class once, caches it, calls the method through JNI and wraps the returned local
 * reference. The static n_ methods and handler factories work the other way, letting Java call a
 * managed implementation's properties. Dispose releases the class reference.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Android.Gms.Games.Snapshot
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.games.snapshot']/interface[@name='Snapshots.CommitSnapshotResult']"
	[Android.Runtime.Register ("com/google/android/gms/games/snapshot/Snapshots$CommitSnapshotResult", DoNotGenerateAcw=true)]
	internal class ISnapshotsCommitSnapshotResultInvoker : Java.Lang.Object, ISnapshotsCommitSnapshotResult {

		/// <summary>
		/// Resolved once when the type is first used and shared by all instances; Validate tests
		/// handles against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/gms/games/snapshot/Snapshots$CommitSnapshotResult");
		/// <summary>
		/// Global reference to the wrapped object's own runtime class; method IDs are resolved on
		/// it, and it must be released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for a Java handle; transfer tells the runtime whether it
		/// takes over the caller's JNI reference.
		/// </summary>
		public static ISnapshotsCommitSnapshotResult GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ISnapshotsCommitSnapshotResult> (handle, transfer);
		}
		
		/// <summary>
		/// Runs inside the base constructor call, before the handle is stored, so a handle to an
		/// object that does not implement the interface fails with an InvalidCastException naming
		/// both types.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.gms.games.snapshot.Snapshots.CommitSnapshotResult"));
			return handle;
		}

		public ISnapshotsCommitSnapshotResultInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference valid only for the current native frame, so
			// it is promoted to a global one for the wrapper's lifetime and the local one is freed
			// at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete means a second Dispose call skips DeleteGlobalRef instead
			// of freeing the same reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ISnapshotsCommitSnapshotResultInvoker); }
		}


#pragma warning disable 0169
		/// <summary>
		/// Shared across instances so the marshaling delegate for getSnapshotMetadata is built
		/// once.
		/// </summary>
		static Delegate cb_getSnapshotMetadata;
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first SnapshotMetadata read resolves it against this instance's
		/// class_ref.
		/// </summary>
		IntPtr id_getSnapshotMetadata;

		/// <summary>
		/// Called from Java: finds the managed object without taking ownership of the caller's
		/// reference and returns its SnapshotMetadata as a new local JNI handle.
		/// </summary>
		static IntPtr n_GetSnapshotMetadata (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Android.Gms.Games.Snapshot.ISnapshotsCommitSnapshotResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SnapshotMetadata);
		}

#pragma warning disable 0169
		static Delegate GetGetSnapshotMetadataHandler ()
		{
			if (cb_getSnapshotMetadata == null)
				cb_getSnapshotMetadata = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSnapshotMetadata);
			return cb_getSnapshotMetadata;
		}
#pragma warning restore 0169

		public Android.Gms.Games.Snapshot.ISnapshotMetadata SnapshotMetadata {
			get {
				// With TransferLocalRef, the managed wrapper takes ownership of the local
				// reference that CallObjectMethod returns.
				if (id_getSnapshotMetadata == IntPtr.Zero)
					id_getSnapshotMetadata = JNIEnv.GetMethodID (class_ref, "getSnapshotMetadata", "()Lcom/google/android/gms/games/snapshot/SnapshotMetadata;");
				return Java.Lang.Object.GetObject<Android.Gms.Games.Snapshot.ISnapshotMetadata> (JNIEnv.CallObjectMethod  (Handle, id_getSnapshotMetadata), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getStatus;
#pragma warning restore 0169

		IntPtr id_getStatus;

		static IntPtr n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Android.Gms.Games.Snapshot.ISnapshotsCommitSnapshotResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
				// Same lazy lookup and ownership transfer as SnapshotMetadata, for getStatus.
				if (id_getStatus == IntPtr.Zero)
					id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()Lcom/google/android/gms/common/api/Status;");
				return Java.Lang.Object.GetObject<Android.Gms.Common.Apis.Statuses> (JNIEnv.CallObjectMethod  (Handle, id_getStatus), JniHandleOwnership.TransferLocalRef);
			}
		}

	}

}
#pragma warning restore 1591
