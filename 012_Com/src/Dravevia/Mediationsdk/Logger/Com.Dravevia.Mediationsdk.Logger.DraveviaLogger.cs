/*
 * Lets .NET code call and subclass a Java abstract logger class over JNI, and hosts its nested
 * level constants and tag enum. JNI field, method and class IDs are looked up on first use and
 * cached in static fields that all instances share. The constructors create the backing Java
 * object, and DebugLevel and LoggerName call the Java getters and setters, while MDebugLevel and
 * MLoggerName read and write the raw Java fields. When Java calls into a managed subclass, the
 * static n_ methods, found through the handler names in the Register attributes, turn raw JNI
 * references into managed objects and call the virtual or abstract members. DraveviaLoggerInvoker
 * serves Java objects whose concrete class has no managed counterpart, and it forwards Log and
 * LogException back to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravevia.Mediationsdk.Logger {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger']"
	[global::Android.Runtime.Register ("com/dravevia/mediationsdk/logger/DraveviaLogger", DoNotGenerateAcw=true)]
	public abstract class DraveviaLogger : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI field ID for the Java field mDebugLevel. It stays zero until the first
		/// MDebugLevel access and is then reused by every instance, because field IDs belong to the
		/// class and not to the object.
		/// </summary>
		static IntPtr mDebugLevel_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger']/field[@name='mDebugLevel']"
		[Register ("mDebugLevel")]
		protected int MDebugLevel {
			get {
				// The "I" signature is the JNI code for a Java int, and it must match the field's
				// declared type for the lookup to resolve.
				if (mDebugLevel_jfieldId == IntPtr.Zero)
					mDebugLevel_jfieldId = JNIEnv.GetFieldID (class_ref, "mDebugLevel", "I");
				try {
					// Reads the Java field directly rather than calling getDebugLevel, so an
					// override of DebugLevel has no effect on what this returns.
					return JNIEnv.GetIntField (Handle, mDebugLevel_jfieldId);
				} finally {
				}
			}
			set {
				if (mDebugLevel_jfieldId == IntPtr.Zero)
					mDebugLevel_jfieldId = JNIEnv.GetFieldID (class_ref, "mDebugLevel", "I");
				try {
					// Writes the field directly and skips setDebugLevel, so any logic in that
					// setter does not run.
					JNIEnv.SetField (Handle, mDebugLevel_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached JNI field ID for mLoggerName, filled in lazily in the same way as
		/// mDebugLevel_jfieldId.
		/// </summary>
		static IntPtr mLoggerName_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger']/field[@name='mLoggerName']"
		[Register ("mLoggerName")]
		protected string MLoggerName {
			get {
				if (mLoggerName_jfieldId == IntPtr.Zero)
					mLoggerName_jfieldId = JNIEnv.GetFieldID (class_ref, "mLoggerName", "Ljava/lang/String;");
				// GetObjectField hands back a new local reference. Passing TransferLocalRef on the
				// next line lets GetString release that reference after it copies the text.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mLoggerName_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mLoggerName_jfieldId == IntPtr.Zero)
					mLoggerName_jfieldId = JNIEnv.GetFieldID (class_ref, "mLoggerName", "Ljava/lang/String;");
				// NewString creates a local reference that the finally block deletes even if
				// SetField throws. The Java field keeps its own reference, so deleting the local
				// one does not free the stored string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mLoggerName_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the class reference that FindClass fills in on its first call. The new modifier
		/// hides the base class member of the same name so that this class resolves its own Java
		/// type.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass store the looked-up class there,
				// so later calls reuse it instead of searching again.
				return JNIEnv.FindClass ("com/dravevia/mediationsdk/logger/DraveviaLogger", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let DebugLevel and LoggerName decide between a virtual
		/// JNI call and a non-virtual call to this class's Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DraveviaLogger); }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer value tells the wrapper whether it takes
		/// ownership of javaReference or must leave it to the caller.
		/// </summary>
		protected DraveviaLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger']/constructor[@name='DraveviaLogger' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe DraveviaLogger (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer already exists for this object, so creating a
			// second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The managed string becomes a Java string local reference, which lives until the
			// finally block after construction has finished.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The argument array lives on the stack and is only valid for this call, which is
				// long enough because both creation steps finish before the method returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// A managed subclass gets a Java peer of its own generated type, so overrides of
				// Log and LogException are reached from Java; only an exact DraveviaLogger goes
				// straight to the SDK constructor.
				if (GetType () != typeof (DraveviaLogger)) {
					// For a managed subclass, StartCreateInstance allocates an instance of that
					// subclass's own Java peer class. FinishCreateInstance then runs the
					// constructor. Because SetHandle runs between the two steps, Java calls made
					// during construction can already reach this managed object.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
					return;
				}

				// An exact DraveviaLogger uses the cached constructor ID of the SDK class itself.
				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				// Deletes the Java string on every path, including the early return in the
				// subclass branch and a failing constructor.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached ID for the two-argument constructor, which also takes a Java int.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger']/constructor[@name='DraveviaLogger' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;I)V", "")]
		public unsafe DraveviaLogger (string p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// The int is passed by value inside the JValue and needs no reference cleanup,
				// unlike the string argument.
				__args [1] = new JValue (p1);
				if (GetType () != typeof (DraveviaLogger)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;I)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;I)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_I == IntPtr.Zero)
					id_ctor_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;I)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_I, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_I, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for the getDebugLevel callback. GetGetDebugLevelHandler is named in the
		/// Register attribute on DebugLevel, so the runtime asks for it when it binds native
		/// methods for a managed subclass.
		/// </summary>
		static Delegate cb_getDebugLevel;
#pragma warning disable 0169
		static Delegate GetGetDebugLevelHandler ()
		{
			if (cb_getDebugLevel == null)
				cb_getDebugLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDebugLevel);
			return cb_getDebugLevel;
		}

		/// <summary>
		/// Runs when Java calls getDebugLevel on a managed subclass's peer. It maps native__this to
		/// its managed wrapper with DoNotTransfer, because the reference belongs to the Java
		/// caller, and then reads the virtual DebugLevel so that the subclass override answers.
		/// </summary>
		static int n_GetDebugLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DebugLevel;
		}
#pragma warning restore 0169

		static Delegate cb_setDebugLevel_I;
#pragma warning disable 0169
		static Delegate GetSetDebugLevel_IHandler ()
		{
			if (cb_setDebugLevel_I == null)
				cb_setDebugLevel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDebugLevel_I);
			return cb_setDebugLevel_I;
		}

		/// <summary>
		/// Java-to-managed entry for setDebugLevel. It finds the wrapper without taking ownership
		/// and assigns the virtual DebugLevel, so an overriding setter receives the value.
		/// </summary>
		static void n_SetDebugLevel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DebugLevel = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getDebugLevel;
		static IntPtr id_setDebugLevel_I;
		/// <summary>
		/// Unlike MDebugLevel, this goes through the Java getDebugLevel and setDebugLevel methods,
		/// so any Java-side logic in them applies.
		/// </summary>
		public virtual unsafe int DebugLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger']/method[@name='getDebugLevel' and count(parameter)=0]"
			[Register ("getDebugLevel", "()I", "GetGetDebugLevelHandler")]
			get {
				if (id_getDebugLevel == IntPtr.Zero)
					id_getDebugLevel = JNIEnv.GetMethodID (class_ref, "getDebugLevel", "()I");
				// Take a subclass MyLogger that overrides DebugLevel and calls base.DebugLevel.
				// GetType() is MyLogger and not DraveviaLogger, so the else branch makes a
				// non-virtual call to DraveviaLogger.getDebugLevel. A virtual call would dispatch
				// back into the override and recurse. In that branch the method ID is looked up on
				// every call rather than cached.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getDebugLevel);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDebugLevel", "()I"));
			}
			[Register ("setDebugLevel", "(I)V", "GetSetDebugLevel_IHandler")]
			set {
				if (id_setDebugLevel_I == IntPtr.Zero)
					id_setDebugLevel_I = JNIEnv.GetMethodID (class_ref, "setDebugLevel", "(I)V");
				// The new value is passed to setDebugLevel as the single int argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Uses the same virtual or non-virtual choice as the getter, so base.DebugLevel =
				// x inside an override reaches the Java setter without re-entering the override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setDebugLevel_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDebugLevel", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getLoggerName callback. It is created at most once and returned
		/// by GetGetLoggerNameHandler.
		/// </summary>
		static Delegate cb_getLoggerName;
#pragma warning disable 0169
		static Delegate GetGetLoggerNameHandler ()
		{
			if (cb_getLoggerName == null)
				cb_getLoggerName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLoggerName);
			return cb_getLoggerName;
		}

		static IntPtr n_GetLoggerName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a Java string back. NewString builds one from the managed LoggerName,
			// and the returned local reference is handed to the Java caller.
			return JNIEnv.NewString (__this.LoggerName);
		}
#pragma warning restore 0169

		static IntPtr id_getLoggerName;
		public virtual unsafe string LoggerName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger']/method[@name='getLoggerName' and count(parameter)=0]"
			[Register ("getLoggerName", "()Ljava/lang/String;", "GetGetLoggerNameHandler")]
			get {
				if (id_getLoggerName == IntPtr.Zero)
					id_getLoggerName = JNIEnv.GetMethodID (class_ref, "getLoggerName", "()Ljava/lang/String;");
				// Uses the same dispatch rule as DebugLevel. The local reference returned by
				// either call is released by GetString because of TransferLocalRef.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLoggerName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLoggerName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the log callback. It is built on first request so that Java calls to
		/// log on a managed subclass reach Log.
		/// </summary>
		static Delegate cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetLog_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_IHandler ()
		{
			if (cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I == null)
				cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_Log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I);
			return cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I;
		}

		/// <summary>
		/// Each argument is wrapped with DoNotTransfer because the Java caller owns those
		/// references for the length of the call. The wrapped values are then passed to the
		/// abstract Log, so the subclass's implementation handles the message.
		/// </summary>
		static void n_Log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Log (p0, p1, p2);
		}
#pragma warning restore 0169

		static Delegate cb_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetLogException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_LogException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Wraps the tag, the message and the Java Throwable the same way as n_Log and hands them
		/// to the abstract LogException.
		/// </summary>
		static void n_LogException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.LogException (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger']/method[@name='log' and count(parameter)=3 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaLogger.DraveviaTag'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("log", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;I)V", "GetLog_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_IHandler")]
		public abstract void Log (global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0, string p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger']/method[@name='logException' and count(parameter)=3 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaLogger.DraveviaTag'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("logException", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetLogException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public abstract void LogException (global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0, string p1, global::Java.Lang.Throwable p2);

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaLogLevel']"
		[Register ("com/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaLogLevel", DoNotGenerateAcw=true)]
		public class DraveviaLogLevel : global::Java.Lang.Object {
			/// <summary>
			/// Class-reference cache for the nested level type. It is separate from the outer
			/// class's cache because the two types resolve to different Java classes.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaLogLevel", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (DraveviaLogLevel); }
			}

			/// <summary>
			/// Wraps an existing Java level object, with ownership given by transfer.
			/// </summary>
			protected DraveviaLogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaLogLevel']/constructor[@name='DraveviaLogger.DraveviaLogLevel' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaLogger']]"
			[Register (".ctor", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger;)V", "")]
			public unsafe DraveviaLogLevel (global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a Java peer is already attached.
				if (Handle != IntPtr.Zero)
					return;

				// Holds the outer DraveviaLogger instance, the single constructor argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (__self);
				// For a managed subclass, the constructor signature is built from the JNI name of
				// the type that declares the subclass. For example, a subclass nested in a type
				// whose JNI name is a/B is created with "(La/B;)V".
				if (GetType () != typeof (DraveviaLogLevel)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
					return;
				}

				// Cached constructor ID that takes the enclosing logger as its parameter type.
				if (id_ctor_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_ == IntPtr.Zero)
					id_ctor_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_, __args);
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaLogLevel']/field[@name='ERROR']"
			[Register ("ERROR")]
			public const int Error = (int) 3;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaLogLevel']/field[@name='INFO']"
			[Register ("INFO")]
			public const int Info = (int) 1;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaLogLevel']/field[@name='VERBOSE']"
			[Register ("VERBOSE")]
			public const int Verbose = (int) 0;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaLogLevel']/field[@name='WARNING']"
			[Register ("WARNING")]
			public const int Warning = (int) 2;
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaTag']"
		[Register ("com/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag", DoNotGenerateAcw=true)]
		public sealed class DraveviaTag : global::Java.Lang.Enum {
			/// <summary>
			/// Cached static field ID for the ADAPTER_API enum constant. The other tag properties
			/// below follow the same pattern with their own caches.
			/// </summary>
			static IntPtr ADAPTER_API_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaTag']/field[@name='ADAPTER_API']"
			[Register ("ADAPTER_API")]
			public static global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag AdapterApi {
				get {
					if (ADAPTER_API_jfieldId == IntPtr.Zero)
						ADAPTER_API_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADAPTER_API", "Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;");
					// The static field is read again on every access rather than caching the
					// wrapper. GetObject takes ownership of the local reference it receives.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ADAPTER_API_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached static field ID for ADAPTER_CALLBACK, resolved on first access.
			/// </summary>
			static IntPtr ADAPTER_CALLBACK_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaTag']/field[@name='ADAPTER_CALLBACK']"
			[Register ("ADAPTER_CALLBACK")]
			public static global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag AdapterCallback {
				get {
					if (ADAPTER_CALLBACK_jfieldId == IntPtr.Zero)
						ADAPTER_CALLBACK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADAPTER_CALLBACK", "Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ADAPTER_CALLBACK_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached static field ID for the API constant.
			/// </summary>
			static IntPtr API_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaTag']/field[@name='API']"
			[Register ("API")]
			public static global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag Api {
				get {
					if (API_jfieldId == IntPtr.Zero)
						API_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "API", "Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, API_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached static field ID for the CALLBACK constant.
			/// </summary>
			static IntPtr CALLBACK_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaTag']/field[@name='CALLBACK']"
			[Register ("CALLBACK")]
			public static global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag Callback {
				get {
					if (CALLBACK_jfieldId == IntPtr.Zero)
						CALLBACK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CALLBACK", "Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CALLBACK_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached static field ID for the INTERNAL constant.
			/// </summary>
			static IntPtr INTERNAL_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaTag']/field[@name='INTERNAL']"
			[Register ("INTERNAL")]
			public static global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag Internal {
				get {
					if (INTERNAL_jfieldId == IntPtr.Zero)
						INTERNAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERNAL", "Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INTERNAL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached static field ID for the NATIVE constant.
			/// </summary>
			static IntPtr NATIVE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaTag']/field[@name='NATIVE']"
			[Register ("NATIVE")]
			public static global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag Native {
				get {
					if (NATIVE_jfieldId == IntPtr.Zero)
						NATIVE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NATIVE", "Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NATIVE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached static field ID for the NETWORK constant.
			/// </summary>
			static IntPtr NETWORK_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaTag']/field[@name='NETWORK']"
			[Register ("NETWORK")]
			public static global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag Network {
				get {
					if (NETWORK_jfieldId == IntPtr.Zero)
						NETWORK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NETWORK", "Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NETWORK_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class-reference cache for the tag enum. The static field lookups above rely on it
			/// through class_ref.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get {
					return class_ref;
				}
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (DraveviaTag); }
			}

			/// <summary>
			/// The constructor is internal and the class is sealed, so managed code only wraps
			/// constants that come from Java and cannot create new ones.
			/// </summary>
			internal DraveviaTag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaTag']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;", "")]
			public static unsafe global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag ValueOf (string p0)
			{
				// Calls the Java enum's static valueOf. The name must match a constant exactly, so
				// "NETWORK" resolves and "Network" does not. A name with no match makes the Java
				// method throw IllegalArgumentException, which reaches the caller as a managed
				// exception.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;");
				// The Java copy of the name is deleted in the finally block whether or not valueOf
				// throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag __ret = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger.DraveviaTag']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;", "")]
			public static unsafe global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;");
				// Java's values() returns a new array in the constants' declared order. GetArray
				// copies it into a managed DraveviaTag array and releases the local array
				// reference.
				return (global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag));
			}

		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger']"
	[global::Android.Runtime.Register ("com/dravevia/mediationsdk/logger/DraveviaLogger", DoNotGenerateAcw=true)]
	internal class DraveviaLoggerInvoker : DraveviaLogger {

		/// <summary>
		/// Wraps a Java object whose concrete class has no managed type. Only this handle
		/// constructor exists, because such an object is always created on the Java side.
		/// </summary>
		public DraveviaLoggerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker's own type makes GetType() equal ThresholdType in DebugLevel and
		/// LoggerName. Those properties then use virtual calls, so the concrete Java class's
		/// overrides run.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DraveviaLoggerInvoker); }
		}

		static IntPtr id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger']/method[@name='log' and count(parameter)=3 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaLogger.DraveviaTag'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("log", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;I)V", "GetLog_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_IHandler")]
		public override unsafe void Log (global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0, string p1, int p2)
		{
			// The method ID comes from the base Java class. CallVoidMethod still dispatches
			// virtually to the concrete Java subclass's log.
			if (id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I == IntPtr.Zero)
				id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "log", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;I)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				// The tag travels as the handle of its existing wrapper and needs no cleanup. Only
				// the string created on the next line gets a local reference that must be freed.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I, __args);
			} finally {
				// Frees the message string even if the Java log call throws.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.logger']/class[@name='DraveviaLogger']/method[@name='logException' and count(parameter)=3 and parameter[1][@type='com.dravevia.mediationsdk.logger.DraveviaLogger.DraveviaTag'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("logException", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetLogException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public override unsafe void LogException (global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0, string p1, global::Java.Lang.Throwable p2)
		{
			// Cached ID for logException, looked up on the base Java class and dispatched
			// virtually like Log.
			if (id_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "logException", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;Ljava/lang/Throwable;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// The Throwable is passed through its wrapper's handle, so ownership stays with
				// the caller's managed object.
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_logException_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_Ljava_lang_Throwable_, __args);
			} finally {
				// Deletes the Java copy of the message on every path out of the call.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}
