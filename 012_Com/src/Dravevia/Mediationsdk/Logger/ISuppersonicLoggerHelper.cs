/*
 * Wraps a Java object implementing the helper interface, whose getGeneralProperties method returns
 * a JSONObject. The constructor rejects handles of the wrong Java class and keeps a global
 * reference to the object's runtime class for method lookups; Dispose releases it. The
 * GeneralProperties getter calls into Java. The static n_GetGeneralProperties callback serves the
 * reverse direction, returning a managed implementation's value to Java as a new local reference.
 */
using Android.Runtime;
using System;

namespace Com.Dravevia.Mediationsdk.Logger
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/interface[@name='SuppersonicLoggerHelper']"
	[Register ("com/dravevia/mediationsdk/logger/SuppersonicLoggerHelper", DoNotGenerateAcw=true)]
	internal class ISuppersonicLoggerHelperInvoker : global::Java.Lang.Object, global::Com.Dravevia.Mediationsdk.Logger.ISuppersonicLoggerHelper {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/dravevia/mediationsdk/logger/SuppersonicLoggerHelper");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ISuppersonicLoggerHelperInvoker); }
		}

		IntPtr class_ref;

		public static ISuppersonicLoggerHelper? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISuppersonicLoggerHelper> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Fails with InvalidCastException, naming the real class, when the handle is not an
			// instance of the interface.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dravevia.mediationsdk.logger.SuppersonicLoggerHelper"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISuppersonicLoggerHelperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference from GetObjectClass is local, so it is promoted to a global
			// reference for use across calls and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getGeneralProperties;
#pragma warning disable 0169
		static Delegate GetGetGeneralPropertiesHandler ()
		{
			// The delegate is built once and kept in the static field, so every registration
			// reuses it and it stays reachable.
			if (cb_getGeneralProperties == null)
				cb_getGeneralProperties = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGeneralProperties);
			return cb_getGeneralProperties;
		}

		static IntPtr n_GetGeneralProperties (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Logger.ISuppersonicLoggerHelper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.ISuppersonicLoggerHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the returned object, which the
			// JNI caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.GeneralProperties);
		}
#pragma warning restore 0169

		IntPtr id_getGeneralProperties;
		public unsafe global::Org.Json.JSONObject GeneralProperties {
			get {
				// The method ID is looked up on this object's class on first access and cached for
				// later reads.
				if (id_getGeneralProperties == IntPtr.Zero)
					id_getGeneralProperties = JNIEnv.GetMethodID (class_ref, "getGeneralProperties", "()Lorg/json/JSONObject;");
				// TransferLocalRef: the wrapper takes over the local reference returned by
				// CallObjectMethod, so no DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getGeneralProperties), JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}
}
