/*
 * Wraps the Java class com.belronix.sdk.data.SSASession: its two constructors, its connectivity
 * string, start and end times, session type and endSession. Each method or property resolves its
 * Java method ID on first use and keeps it in a static field. It then makes a virtual call when
 * the object is exactly SSASession, or a nonvirtual call on ThresholdClass when it is a managed
 * subclass. The n_ methods and their handler getters route Java calls into the managed virtual
 * members, so subclass overrides answer Java callers. The nested SessionType wraps the Java enum.
 */
using Android.Runtime;
using System;

namespace Com.Belronix.Sdk.Data
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSASession']"
	[global::Android.Runtime.Register ("com/belronix/sdk/data/SSASession", DoNotGenerateAcw=true)]
	public class SSASession : global::Java.Lang.Object {
		/// <summary>
		/// Class handle cache that FindClass fills on first access of class_ref; later accesses
		/// reuse it instead of looking up the class name again.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/belronix/sdk/data/SSASession", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdType and ThresholdClass let each member detect a managed subclass. When
		/// GetType() differs from SSASession, calls go nonvirtually to SSASession's Java
		/// implementation rather than through normal dispatch.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (SSASession); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of it or only borrows it.
		/// </summary>
		protected SSASession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor ID for the Context and SessionType overload. It stays zero until the first
		/// construction of exactly SSASession; subclass construction never sets it.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Lcom_belronix_sdk_data_SSASession_SessionType_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSASession']/constructor[@name='SSASession' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.belronix.sdk.data.SSASession.SessionType']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/belronix/sdk/data/SSASession$SessionType;)V", "")]
		public unsafe SSASession (global::Android.Content.Context p0, global::Com.Belronix.Sdk.Data.SSASession.SessionType p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when Java created the object first and the managed peer is
			// being attached to it, so a second Java instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;Lcom/belronix/sdk/data/SSASession$SessionType;)V";
			try {
				// Arguments live on the stack only for the duration of this constructor; each
				// JValue carries the Java handle of its object argument.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				// A managed subclass has its own Java class, so the instance is created from
				// GetType() with the same signature rather than from SSASession's class. Java
				// calls then reach the subclass's overrides.
				if (GetType () != typeof (SSASession)) {
					// TransferLocalRef hands the new local reference to SetHandle, which takes
					// ownership of it for this wrapper.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					// Allocation and the constructor call are split: the handle is already set
					// before the Java constructor body runs, so a callback made from that
					// constructor can find this wrapper.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				// Direct SSASession construction: resolve the <init> ID once, then allocate and
				// initialize against class_ref using the same two-step sequence.
				if (id_ctor_Landroid_content_Context_Lcom_belronix_sdk_data_SSASession_SessionType_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Lcom_belronix_sdk_data_SSASession_SessionType_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lcom/belronix/sdk/data/SSASession$SessionType;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lcom_belronix_sdk_data_SSASession_SessionType_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_belronix_sdk_data_SSASession_SessionType_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Constructor ID for the JSONObject overload, cached separately from the Context overload
		/// because each signature has its own ID.
		/// </summary>
		static IntPtr id_ctor_Lorg_json_JSONObject_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSASession']/constructor[@name='SSASession' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
		public unsafe SSASession (global::Org.Json.JSONObject p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/json/JSONObject;)V";
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// Same subclass check and two-step creation as the Context constructor, with the
				// one-argument signature.
				if (GetType () != typeof (SSASession)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				if (id_ctor_Lorg_json_JSONObject_ == IntPtr.Zero)
					id_ctor_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/json/JSONObject;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_json_JSONObject_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_json_JSONObject_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Shared delegate for Java calls to getConnectivity that must reach a managed override;
		/// built on first request and reused.
		/// </summary>
		static Delegate cb_getConnectivity;
#pragma warning disable 0169
		static Delegate GetGetConnectivityHandler ()
		{
			if (cb_getConnectivity == null)
				cb_getConnectivity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConnectivity);
			return cb_getConnectivity;
		}

		/// <summary>
		/// Called from Java. The managed Connectivity value is turned into a new Java string whose
		/// local reference is returned to the JNI caller.
		/// </summary>
		static IntPtr n_GetConnectivity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Data.SSASession __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Connectivity);
		}
#pragma warning restore 0169

		static Delegate cb_setConnectivity_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetConnectivity_Ljava_lang_String_Handler ()
		{
			if (cb_setConnectivity_Ljava_lang_String_ == null)
				cb_setConnectivity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConnectivity_Ljava_lang_String_);
			return cb_setConnectivity_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string argument is borrowed, so it is converted with DoNotTransfer and its
		/// reference is not freed here, then passed to the managed setter.
		/// </summary>
		static void n_SetConnectivity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Belronix.Sdk.Data.SSASession __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Connectivity = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter IDs are resolved independently, so reading the property never triggers
		/// a lookup of the setter.
		/// </summary>
		static IntPtr id_getConnectivity;
		static IntPtr id_setConnectivity_Ljava_lang_String_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSASession']/property[@name='connectivity']"
		public virtual unsafe string Connectivity {
			[Register ("getConnectivity", "()Ljava/lang/String;", "GetGetConnectivityHandler")]
			get {
				if (id_getConnectivity == IntPtr.Zero)
					id_getConnectivity = JNIEnv.GetMethodID (class_ref, "getConnectivity", "()Ljava/lang/String;");

				// When the type matches, a normal virtual call is made. For a subclass, the call
				// is pinned to SSASession's class, because a virtual call would reach the managed
				// override and could loop back here. That nonvirtual ID is looked up again on
				// every call.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getConnectivity), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConnectivity", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setConnectivity", "(Ljava/lang/String;)V", "GetSetConnectivity_Ljava_lang_String_Handler")]
			set {
				if (id_setConnectivity_Ljava_lang_String_ == IntPtr.Zero)
					id_setConnectivity_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setConnectivity", "(Ljava/lang/String;)V");
				// The Java string is a local reference owned by this setter. The finally block
				// deletes it even when the JNI call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setConnectivity_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConnectivity", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getSessionEndTime;
#pragma warning disable 0169
		static Delegate GetGetSessionEndTimeHandler ()
		{
			if (cb_getSessionEndTime == null)
				cb_getSessionEndTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSessionEndTime);
			return cb_getSessionEndTime;
		}

		/// <summary>
		/// Session times cross JNI as Java long (signature J), so the value is returned as is with
		/// no handle conversion.
		/// </summary>
		static long n_GetSessionEndTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Data.SSASession __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SessionEndTime;
		}
#pragma warning restore 0169

		static Delegate cb_setSessionEndTime_J;
#pragma warning disable 0169
		static Delegate GetSetSessionEndTime_JHandler ()
		{
			if (cb_setSessionEndTime_J == null)
				cb_setSessionEndTime_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSessionEndTime_J);
			return cb_setSessionEndTime_J;
		}

		static void n_SetSessionEndTime_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Belronix.Sdk.Data.SSASession __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SessionEndTime = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getSessionEndTime;
		static IntPtr id_setSessionEndTime_J;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSASession']/property[@name='sessionEndTime']"
		public virtual unsafe long SessionEndTime {
			[Register ("getSessionEndTime", "()J", "GetGetSessionEndTimeHandler")]
			get {
				if (id_getSessionEndTime == IntPtr.Zero)
					id_getSessionEndTime = JNIEnv.GetMethodID (class_ref, "getSessionEndTime", "()J");

				// Same exact-type versus subclass dispatch as Connectivity, using the
				// long-returning JNI calls.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod  (Handle, id_getSessionEndTime);
				else
					return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSessionEndTime", "()J"));
			}
			[Register ("setSessionEndTime", "(J)V", "GetSetSessionEndTime_JHandler")]
			set {
				if (id_setSessionEndTime_J == IntPtr.Zero)
					id_setSessionEndTime_J = JNIEnv.GetMethodID (class_ref, "setSessionEndTime", "(J)V");
				// A long fits directly in a JValue, so unlike the string setter there is no local
				// reference to free afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);

				// Nonvirtual path for subclasses; its method ID is looked up on each call rather
				// than cached.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSessionEndTime_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSessionEndTime", "(J)V"), __args);
			}
		}

		static Delegate cb_getSessionStartTime;
#pragma warning disable 0169
		static Delegate GetGetSessionStartTimeHandler ()
		{
			if (cb_getSessionStartTime == null)
				cb_getSessionStartTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSessionStartTime);
			return cb_getSessionStartTime;
		}

		static long n_GetSessionStartTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Data.SSASession __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SessionStartTime;
		}
#pragma warning restore 0169

		static Delegate cb_setSessionStartTime_J;
#pragma warning disable 0169
		static Delegate GetSetSessionStartTime_JHandler ()
		{
			if (cb_setSessionStartTime_J == null)
				cb_setSessionStartTime_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSessionStartTime_J);
			return cb_setSessionStartTime_J;
		}

		static void n_SetSessionStartTime_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Belronix.Sdk.Data.SSASession __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SessionStartTime = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getSessionStartTime;
		static IntPtr id_setSessionStartTime_J;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSASession']/property[@name='sessionStartTime']"
		public virtual unsafe long SessionStartTime {
			[Register ("getSessionStartTime", "()J", "GetGetSessionStartTimeHandler")]
			get {
				if (id_getSessionStartTime == IntPtr.Zero)
					id_getSessionStartTime = JNIEnv.GetMethodID (class_ref, "getSessionStartTime", "()J");

				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod  (Handle, id_getSessionStartTime);
				else
					return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSessionStartTime", "()J"));
			}
			// Mirrors SessionEndTime's setter: the ID is cached on first use and the long is
			// passed straight through.
			[Register ("setSessionStartTime", "(J)V", "GetSetSessionStartTime_JHandler")]
			set {
				if (id_setSessionStartTime_J == IntPtr.Zero)
					id_setSessionStartTime_J = JNIEnv.GetMethodID (class_ref, "setSessionStartTime", "(J)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSessionStartTime_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSessionStartTime", "(J)V"), __args);
			}
		}

		static Delegate cb_endSession;
#pragma warning disable 0169
		static Delegate GetEndSessionHandler ()
		{
			if (cb_endSession == null)
				cb_endSession = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EndSession);
			return cb_endSession;
		}

		/// <summary>
		/// Java-to-managed entry for endSession: the borrowed handle is mapped to its managed peer
		/// and the possibly overridden EndSession runs.
		/// </summary>
		static void n_EndSession (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Data.SSASession __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EndSession ();
		}
#pragma warning restore 0169

		static IntPtr id_endSession;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSASession']/method[@name='endSession' and count(parameter)=0]"
		[Register ("endSession", "()V", "GetEndSessionHandler")]
		public virtual void EndSession ()
		{
			if (id_endSession == IntPtr.Zero)
				id_endSession = JNIEnv.GetMethodID (class_ref, "endSession", "()V");

			// Exact SSASession calls endSession virtually; a subclass calls SSASession's
			// implementation nonvirtually, so an override that calls the base reaches Java instead
			// of itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_endSession);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "endSession", "()V"));
		}

		static Delegate cb_getSessionType;
#pragma warning disable 0169
		static Delegate GetGetSessionTypeHandler ()
		{
			if (cb_getSessionType == null)
				cb_getSessionType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSessionType);
			return cb_getSessionType;
		}

		/// <summary>
		/// ToLocalJniHandle gives Java a new local reference to the enum object returned by the
		/// managed GetSessionType.
		/// </summary>
		static IntPtr n_GetSessionType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belronix.Sdk.Data.SSASession __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSessionType ());
		}
#pragma warning restore 0169

		static IntPtr id_getSessionType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSASession']/method[@name='getSessionType' and count(parameter)=0]"
		[Register ("getSessionType", "()Lcom/belronix/sdk/data/SSASession$SessionType;", "GetGetSessionTypeHandler")]
		public virtual unsafe global::Com.Belronix.Sdk.Data.SSASession.SessionType GetSessionType ()
		{
			if (id_getSessionType == IntPtr.Zero)
				id_getSessionType = JNIEnv.GetMethodID (class_ref, "getSessionType", "()Lcom/belronix/sdk/data/SSASession$SessionType;");

			// The returned enum reference is local, and GetObject takes ownership of it
			// (TransferLocalRef) while mapping it to a SessionType wrapper.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession.SessionType> (JNIEnv.CallObjectMethod  (Handle, id_getSessionType), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession.SessionType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSessionType", "()Lcom/belronix/sdk/data/SSASession$SessionType;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setSessionType_Lcom_belronix_sdk_data_SSASession_SessionType_;
#pragma warning disable 0169
		static Delegate GetSetSessionType_Lcom_belronix_sdk_data_SSASession_SessionType_Handler ()
		{
			if (cb_setSessionType_Lcom_belronix_sdk_data_SSASession_SessionType_ == null)
				cb_setSessionType_Lcom_belronix_sdk_data_SSASession_SessionType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSessionType_Lcom_belronix_sdk_data_SSASession_SessionType_);
			return cb_setSessionType_Lcom_belronix_sdk_data_SSASession_SessionType_;
		}

		static void n_SetSessionType_Lcom_belronix_sdk_data_SSASession_SessionType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Belronix.Sdk.Data.SSASession __this = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The enum argument is borrowed from Java, so it is wrapped with DoNotTransfer and its
			// reference stays with the caller.
			global::Com.Belronix.Sdk.Data.SSASession.SessionType p0 = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession.SessionType> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSessionType (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setSessionType_Lcom_belronix_sdk_data_SSASession_SessionType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSASession']/method[@name='setSessionType' and count(parameter)=1 and parameter[1][@type='com.belronix.sdk.data.SSASession.SessionType']]"
		[Register ("setSessionType", "(Lcom/belronix/sdk/data/SSASession$SessionType;)V", "GetSetSessionType_Lcom_belronix_sdk_data_SSASession_SessionType_Handler")]
		public virtual unsafe void SetSessionType (global::Com.Belronix.Sdk.Data.SSASession.SessionType p0)
		{
			if (id_setSessionType_Lcom_belronix_sdk_data_SSASession_SessionType_ == IntPtr.Zero)
				id_setSessionType_Lcom_belronix_sdk_data_SSASession_SessionType_ = JNIEnv.GetMethodID (class_ref, "setSessionType", "(Lcom/belronix/sdk/data/SSASession$SessionType;)V");
			JValue* __args = stackalloc JValue [1];
			// The session type travels as the handle of its Java enum object.
			__args [0] = new JValue (p0);

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setSessionType_Lcom_belronix_sdk_data_SSASession_SessionType_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSessionType", "(Lcom/belronix/sdk/data/SSASession$SessionType;)V"), __args);
		}

		/// <summary>
		/// Wraps the Java enum nested in SSASession. It is sealed and its only constructor takes an
		/// existing Java reference, so values come from the static constants, ValueOf or Values.
		/// </summary>
		[Register ("com/belronix/sdk/data/SSASession$SessionType", DoNotGenerateAcw=true)]
		public sealed class SessionType : global::Java.Lang.Enum {
			private static IntPtr backFromBG_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSASession.SessionType']/field[@name='backFromBG']"
			[Register ("backFromBG")]
			public static global::Com.Belronix.Sdk.Data.SSASession.SessionType BackFromBG {
				// Each read resolves the field ID once, fetches the static field from Java and
				// wraps the returned local reference. The wrapper is looked up again on every
				// access rather than stored.
				get {
					if (backFromBG_jfieldId == IntPtr.Zero)
						backFromBG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "backFromBG", "Lcom/belronix/sdk/data/SSASession$SessionType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, backFromBG_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession.SessionType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			private static IntPtr launched_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSASession.SessionType']/field[@name='launched']"
			[Register ("launched")]
			public static global::Com.Belronix.Sdk.Data.SSASession.SessionType Launched {
				get {
					if (launched_jfieldId == IntPtr.Zero)
						launched_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "launched", "Lcom/belronix/sdk/data/SSASession$SessionType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, launched_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession.SessionType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Separate class cache from SSASession's own java_class_handle: this one resolves the
			/// nested class name with the $ separator.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/belronix/sdk/data/SSASession$SessionType", ref java_class_handle);
				}
			}

			protected override System.Type ThresholdType {
				get { return typeof (SessionType); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Used when a Java enum reference is mapped to a managed wrapper, for example by
			/// GetObject on the returned handles above.
			/// </summary>
			internal SessionType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSASession.SessionType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/belronix/sdk/data/SSASession$SessionType;", "")]
			public static unsafe global::Com.Belronix.Sdk.Data.SSASession.SessionType ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/belronix/sdk/data/SSASession$SessionType;");
				// The name is passed as a new Java string; a name matching no constant makes
				// Java's enum valueOf throw, and the finally block still frees the string.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Com.Belronix.Sdk.Data.SSASession.SessionType __ret = global::Java.Lang.Object.GetObject<global::Com.Belronix.Sdk.Data.SSASession.SessionType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belronix.sdk.data']/class[@name='SSASession.SessionType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/belronix/sdk/data/SSASession$SessionType;", "")]
			public static global::Com.Belronix.Sdk.Data.SSASession.SessionType[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/belronix/sdk/data/SSASession$SessionType;");
				// GetArray turns the returned Java array into a managed SessionType array and,
				// with TransferLocalRef, releases the array reference afterwards.
				return (global::Com.Belronix.Sdk.Data.SSASession.SessionType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Belronix.Sdk.Data.SSASession.SessionType));
			}
		}

	}
}
