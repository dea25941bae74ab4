/*
 * Exposes the Java PublisherLogger class to managed code and lets managed subclasses override its
 * methods. Each Java method uses three cooperating parts. A cached method ID lets the public
 * managed method call into Java. A static n_ callback is what Java invokes when a managed subclass
 * overrides the method. A handler getter builds that callback's delegate once. The public methods
 * make a virtual call when the object is exactly this type and a non-virtual call on
 * ThresholdClass otherwise. The LogEvent event wraps setLogListener: the first handler installs a
 * listener object in Java, and removing the last one passes null.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Dravevia.Mediationsdk.Logger
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='PublisherLogger']"
    [global::Android.Runtime.Register("com/dravevia/mediationsdk/logger/PublisherLogger", DoNotGenerateAcw = true)]
	public class PublisherLogger : global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger {

		/// <summary>
		/// Cached global handle of the Java class, filled on the first FindClass; it hides the base
		/// class's field so this type resolves its own class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass takes the cached handle by reference, so only the first access searches for
		/// the class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dravevia/mediationsdk/logger/PublisherLogger", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PublisherLogger); }
		}

		/// <summary>
		/// Used to wrap an existing Java instance; takes the handle with the given ownership and
		/// runs no Java constructor.
		/// </summary>
		protected PublisherLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_dravevia_mediationsdk_logger_LogListener_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='PublisherLogger']/constructor[@name='PublisherLogger' and count(parameter)=2 and parameter[1][@type='com.dravevia.mediationsdk.logger.LogListener'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lcom/dravevia/mediationsdk/logger/LogListener;I)V", "")]
		public unsafe PublisherLogger (global::Com.Dravevia.Mediationsdk.Logger.ILogListener? p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set when the base constructor returns, the object is already
			// bound and construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			// The listener and the int are packed as JNI values for the Java constructor, in
			// declared order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// For a managed subclass, the Java instance is created from the subclass's own Java
			// type, so that Java calls to overridden methods reach the managed overrides. The
			// two-step Start/Finish creation runs the Java constructor with the same arguments.
			if (GetType () != typeof (PublisherLogger)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/dravevia/mediationsdk/logger/LogListener;I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Lcom/dravevia/mediationsdk/logger/LogListener;I)V", __args);
				return;
			}

			// For an object of exactly PublisherLogger, the constructor ID is looked up once and
			// cached in the static field.
			if (id_ctor_Lcom_dravevia_mediationsdk_logger_LogListener_I == IntPtr.Zero)
				id_ctor_Lcom_dravevia_mediationsdk_logger_LogListener_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/dravevia/mediationsdk/logger/LogListener;I)V");
			// TransferLocalRef: the object takes ownership of the new local reference returned by
			// StartCreateInstance.
			SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_dravevia_mediationsdk_logger_LogListener_I, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Lcom_dravevia_mediationsdk_logger_LogListener_I, __args);
		}

		static Delegate? cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetLog_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_IHandler ()
		{
			// The delegate is built lazily and cached in the static field, so every registration
			// reuses one instance and it stays reachable.
			if (cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I == null)
				cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_Log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I);
			return cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I;
		}

		static void n_Log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			// Handles passed in by Java stay owned by Java (DoNotTransfer). The string is copied
			// into a managed string before the call is dispatched to Log, which may be a managed
			// override.
			global::Com.Dravevia.Mediationsdk.Logger.PublisherLogger __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.PublisherLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Log (p0, p1!, p2);
		}
#pragma warning restore 0169

		static IntPtr id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='PublisherLogger']/method[@name='log' and count(parameter)=3 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaLogger.DraveviaTag'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("log", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;I)V", "GetLog_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_IHandler")]
		public override unsafe void Log (global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0, string p1, int p2)
		{
			// The method ID is looked up on this class once and cached in a static field shared by
			// all instances.
			if (id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I == IntPtr.Zero)
				id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "log", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;I)V");
			// The Java string is a local reference, released in the finally block whether or not
			// the Java call throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// Example: for a managed subclass MyLogger, GetType() is MyLogger rather than
				// PublisherLogger, so the non-virtual call runs the Java PublisherLogger.log. A
				// virtual call would dispatch to the subclass's Java type and back into the
				// managed override, recursing when that override calls base.Log.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "log", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;I)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate? cb_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetLogException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			// Same lazy delegate caching as for log, here for the three-handle logException
			// callback.
			if (cb_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_LogException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		static void n_LogException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dravevia.Mediationsdk.Logger.PublisherLogger __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.PublisherLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The Throwable is wrapped without taking ownership of its handle, like the tag.
			global::Java.Lang.Throwable p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.LogException (p0, p1!, p2);
		}
#pragma warning restore 0169

		static IntPtr id_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='PublisherLogger']/method[@name='logException' and count(parameter)=3 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaLogger.DraveviaTag'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("logException", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetLogException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public override unsafe void LogException (global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0, string p1, global::Java.Lang.Throwable p2)
		{
			// Follows the pattern of Log: a cached ID, a temporary Java string, and a virtual or
			// non-virtual call depending on the runtime type.
			if (id_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "logException", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;Ljava/lang/Throwable;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// The non-virtual branch looks up the method ID on ThresholdClass at each call
				// instead of using the cached one.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "logException", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;Ljava/lang/Throwable;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		public event EventHandler<Com.Dravevia.Mediationsdk.Logger.LogEventArgs> LogEvent {
			add {
				// The first handler added creates an ILogListenerImplementor and passes it to
				// SetLogListener. Later handlers are added to that same implementor, found again
				// through the weak reference.
				global::Java.Interop.EventHelper.AddEventHandler<Com.Dravevia.Mediationsdk.Logger.ILogListener, Com.Dravevia.Mediationsdk.Logger.ILogListenerImplementor>(
						ref weak_implementor_SetLogListener,
						__CreateILogListenerImplementor,
						SetLogListener,
						__h => __h.Handler += value);
			}
			remove {
				// Removes the handler. When __IsEmpty then reports no handlers left,
				// SetLogListener(null) is called so the Java side no longer holds the implementor.
				global::Java.Interop.EventHelper.RemoveEventHandler<Com.Dravevia.Mediationsdk.Logger.ILogListener, Com.Dravevia.Mediationsdk.Logger.ILogListenerImplementor>(
						ref weak_implementor_SetLogListener,
						Com.Dravevia.Mediationsdk.Logger.ILogListenerImplementor.__IsEmpty,
						__v => SetLogListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Weak reference to the current implementor, letting the event find it again to add or
		/// remove handlers without this field keeping it alive.
		/// </summary>
		System.WeakReference? weak_implementor_SetLogListener;

		Com.Dravevia.Mediationsdk.Logger.ILogListenerImplementor __CreateILogListenerImplementor ()
		{
			// This logger becomes the sender that LogEvent handlers receive.
			return new global::Com.Dravevia.Mediationsdk.Logger.ILogListenerImplementor (this);
		}

		static Delegate? cb_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_;
#pragma warning disable 0169
		static Delegate GetSetLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_Handler ()
		{
			if (cb_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_ == null)
				cb_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_);
			return cb_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_;
		}

		static void n_SetLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dravevia.Mediationsdk.Logger.PublisherLogger __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.PublisherLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener wrapper is obtained without taking ownership of the Java handle.
			global::Com.Dravevia.Mediationsdk.Logger.ILogListener p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.ILogListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetLogListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='PublisherLogger']/method[@name='setLogListener' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.logger.LogListener']]"
		[Register ("setLogListener", "(Lcom/dravevia/mediationsdk/logger/LogListener;)V", "GetSetLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_Handler")]
		public virtual unsafe void SetLogListener (global::Com.Dravevia.Mediationsdk.Logger.ILogListener? p0)
		{
			// Cached on the first call, like the other method IDs of this class.
			if (id_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_ == IntPtr.Zero)
				id_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_ = JNIEnv.GetMethodID (class_ref, "setLogListener", "(Lcom/dravevia/mediationsdk/logger/LogListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same threshold check as Log: a managed subclass reaches the Java setLogListener
			// through a non-virtual call, avoiding recursion into its own override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLogListener", "(Lcom/dravevia/mediationsdk/logger/LogListener;)V"), __args);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='PublisherLogger']/field[@name='NAME']"
		[Register ("NAME")]
		public const string Name = (string) "publisher";
	}
}
