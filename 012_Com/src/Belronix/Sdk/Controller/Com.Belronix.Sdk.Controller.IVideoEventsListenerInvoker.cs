/*
 * Lets managed code call a Java object that implements the VideoEventsListener interface, and lets
 * Java call back into a managed implementation of it. The constructor checks the handle's Java
 * type, then keeps a global reference to the object's runtime class. The five no-argument event
 * methods (ended, paused, resumed, started, stopped) are looked up on that class on first use and
 * invoked through JNI. In the other direction, each n_ method turns the incoming handle back into
 * the managed listener and forwards the call. Its handler getter wraps that method in a delegate
 * and keeps it in a static field.
 */
using System;
using Android.Runtime;

namespace Com.Belronix.Sdk.Controller {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.controller']/class[@name='VideoEventsListener']"
	[global::Android.Runtime.Register ("com/belronix/sdk/controller/VideoEventsListener", DoNotGenerateAcw=true)]
	internal class IVideoEventsListenerInvoker : global::Java.Lang.Object, global::Com.Belronix.Sdk.Controller.IVideoEventsListener {

		/// <summary>
		/// Global reference to the wrapped object's own Java class. It is set in the constructor,
		/// released in Dispose, returned as ThresholdClass, and used for every method ID lookup
		/// below.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface's Java class, resolved once for the whole type so Validate can test any
		/// incoming instance against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/belronix/sdk/controller/VideoEventsListener");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IVideoEventsListenerInvoker); }
		}

		public static new global::Com.Belronix.Sdk.Controller.IVideoEventsListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Controller.IVideoEventsListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before the base takes the handle. An object of
		/// the wrong Java type therefore fails with an InvalidCastException that names both
		/// classes, instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.belronix.sdk.controller.VideoEventsListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global class reference before base disposal. Resetting the field to zero
			// means a second Dispose finds nothing left to delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVideoEventsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame. Promoting it to a global reference and dropping the local one lets class_ref
			// outlive this call.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Shared by all instances: the delegate for the Java-to-managed callback is built on first
		/// request and reused afterwards.
		/// </summary>
		static Delegate cb_onVideoEnded;
#pragma warning disable 0169
		static Delegate GetOnVideoEndedHandler ()
		{
			if (cb_onVideoEnded == null)
				cb_onVideoEnded = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnVideoEnded);
			return cb_onVideoEnded;
		}

		/// <summary>
		/// Entry point when Java calls onVideoEnded on an object backed by a managed listener. The
		/// handle is only borrowed (DoNotTransfer), so the managed peer is found without taking
		/// ownership, and the call is forwarded to it.
		/// </summary>
		static void n_OnVideoEnded (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Controller.IVideoEventsListener __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Controller.IVideoEventsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoEnded ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs are instance fields here, not static, because each is resolved against this
		/// instance's own class_ref.
		/// </summary>
		IntPtr id_onVideoEnded;
		public unsafe void OnVideoEnded ()
		{
			if (id_onVideoEnded == IntPtr.Zero)
				id_onVideoEnded = JNIEnv.GetMethodID (class_ref, "onVideoEnded", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onVideoEnded);
		}

		static Delegate cb_onVideoPaused;
#pragma warning disable 0169
		static Delegate GetOnVideoPausedHandler ()
		{
			if (cb_onVideoPaused == null)
				cb_onVideoPaused = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnVideoPaused);
			return cb_onVideoPaused;
		}

		/// <summary>
		/// Same Java-to-managed forwarding as n_OnVideoEnded, for the paused event.
		/// </summary>
		static void n_OnVideoPaused (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Controller.IVideoEventsListener __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Controller.IVideoEventsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoPaused ();
		}
#pragma warning restore 0169

		IntPtr id_onVideoPaused;
		public unsafe void OnVideoPaused ()
		{
			if (id_onVideoPaused == IntPtr.Zero)
				id_onVideoPaused = JNIEnv.GetMethodID (class_ref, "onVideoPaused", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onVideoPaused);
		}

		static Delegate cb_onVideoResumed;
#pragma warning disable 0169
		static Delegate GetOnVideoResumedHandler ()
		{
			if (cb_onVideoResumed == null)
				cb_onVideoResumed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnVideoResumed);
			return cb_onVideoResumed;
		}

		static void n_OnVideoResumed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Controller.IVideoEventsListener __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Controller.IVideoEventsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoResumed ();
		}
#pragma warning restore 0169

		IntPtr id_onVideoResumed;
		public unsafe void OnVideoResumed ()
		{
			if (id_onVideoResumed == IntPtr.Zero)
				id_onVideoResumed = JNIEnv.GetMethodID (class_ref, "onVideoResumed", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onVideoResumed);
		}

		static Delegate cb_onVideoStarted;
#pragma warning disable 0169
		static Delegate GetOnVideoStartedHandler ()
		{
			if (cb_onVideoStarted == null)
				cb_onVideoStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnVideoStarted);
			return cb_onVideoStarted;
		}

		static void n_OnVideoStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Controller.IVideoEventsListener __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Controller.IVideoEventsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoStarted ();
		}
#pragma warning restore 0169

		IntPtr id_onVideoStarted;
		public unsafe void OnVideoStarted ()
		{
			if (id_onVideoStarted == IntPtr.Zero)
				id_onVideoStarted = JNIEnv.GetMethodID (class_ref, "onVideoStarted", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onVideoStarted);
		}

		static Delegate cb_onVideoStopped;
#pragma warning disable 0169
		static Delegate GetOnVideoStoppedHandler ()
		{
			if (cb_onVideoStopped == null)
				cb_onVideoStopped = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnVideoStopped);
			return cb_onVideoStopped;
		}

		static void n_OnVideoStopped (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Controller.IVideoEventsListener __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Controller.IVideoEventsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoStopped ();
		}
#pragma warning restore 0169

		IntPtr id_onVideoStopped;
		/// <summary>
		/// Like the other four event methods, this resolves the ID once and then makes a plain
		/// virtual JNI call, so Java dispatches to whatever implementation the wrapped object has.
		/// </summary>
		public unsafe void OnVideoStopped ()
		{
			if (id_onVideoStopped == IntPtr.Zero)
				id_onVideoStopped = JNIEnv.GetMethodID (class_ref, "onVideoStopped", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onVideoStopped);
		}

	}
}
