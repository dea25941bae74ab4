/*
 * Exposes a Java server-response object to managed code over JNI. Each property or method caches
 * its Java method ID in a static field on first use, calls the Java method on the wrapped handle,
 * and converts strings, maps, JSON objects and other wrapped types into managed values. Two
 * constructors create the Java object, one from three strings and one from another instance, and
 * bind the new handle to this peer. For each member, a static n_ callback and a handler factory
 * named in its Register attribute let Java call back into a managed subclass's override. Calls
 * dispatch virtually when the object is exactly this type and non-virtually against this class
 * otherwise. All cached class handles, method IDs and delegates are static and shared by every
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']"
	[global::Android.Runtime.Register ("com/dravevia/mediationsdk/utils/ServerResponseWrapper", DoNotGenerateAcw=true)]
	public class ServerResponseWrapper : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/field[@name='APP_KEY_FIELD']"
		[Register ("APP_KEY_FIELD")]
		public const string AppKeyField = (string) "appKey";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/field[@name='SETTINGS_FIELD']"
		[Register ("SETTINGS_FIELD")]
		public const string SettingsField = (string) "settings";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/field[@name='USER_ID_FIELD']"
		[Register ("USER_ID_FIELD")]
		public const string UserIdField = (string) "userId";

		/// <summary>
		/// Cache for the Java class reference. It is filled by JNIEnv.FindClass on the first read
		/// of class_ref and reused afterwards; zero means the class has not been looked up yet.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Passes the cache by ref so the lookup happens only once. Every method-ID lookup and
		/// every exact-type call in this class goes through this property, so the Java class must
		/// be loadable before any member is used.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dravevia/mediationsdk/utils/ServerResponseWrapper", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this marks the class whose Java implementation the members
		/// call when the managed object is a subclass. Returning class_ref pins that to this Java
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares GetType() against this type. Equal means a plain virtual JNI call
		/// is correct; any subclass takes the non-virtual path. Example: for a managed class
		/// deriving from this one, GetType() differs, so AdapterAlgorithm calls the Java getter
		/// non-virtually on ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ServerResponseWrapper); }
		}

		/// <summary>
		/// Attaches a managed peer to a Java object that already exists, such as one returned from
		/// a JNI call, and creates no new Java object. The transfer argument says whether the peer
		/// takes over the given reference.
		/// </summary>
		protected ServerResponseWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the three-string Java constructor. It is looked up on the first
		/// construction of an exact instance and then shared by every later one.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/constructor[@name='ServerResponseWrapper' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe ServerResponseWrapper (string p0, string p1, string p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object was created first and this constructor is
			// only attaching the managed peer. Going on would create a second Java object and
			// rebind the peer to it.
			if (Handle != IntPtr.Zero)
				return;

			// Each string becomes a JNI local reference that must stay valid until the Java
			// constructor has run. All three are released in the finally block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// The argument array lives on the stack, so it is valid only inside this method.
				// That is enough, since both creation calls finish before the constructor returns.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				// A managed subclass needs the Java type registered for it, not this class, so
				// that overrides on the Java side route back into managed code. The constructor is
				// then found on that type by its signature string.
				if (GetType () != typeof (ServerResponseWrapper)) {
					// Creation is split in two: the handle is stored on this peer before the Java
					// constructor body runs. Any callback that constructor makes into a managed
					// override can therefore already find this object. TransferLocalRef lets the
					// peer take over the returned local reference.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object allocated above, with the same three
					// arguments. The return that follows stops the exact-type path from creating a
					// second object.
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", __args);
					return;
				}

				// Exact-type path: the constructor ID is looked up once and cached for all later
				// instances.
				if (id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
				// Same two-step creation as the subclass path, but against this Java class and
				// with the cached ID instead of a signature lookup on the runtime type.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				// This block runs on every path, including the early return from the subclass
				// branch and any exception from creation. The three local string references
				// therefore never outlive the constructor.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Method ID of the Java constructor that takes another instance of this class. Like the
		/// three-string one, it is cached on the first exact-type use.
		/// </summary>
		static IntPtr id_ctor_Lcom_dravevia_mediationsdk_utils_ServerResponseWrapper_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/constructor[@name='ServerResponseWrapper' and count(parameter)=1 and parameter[1][@type='com.dravevia.mediationsdk.utils.ServerResponseWrapper']]"
		[Register (".ctor", "(Lcom/dravevia/mediationsdk/utils/ServerResponseWrapper;)V", "")]
		public unsafe ServerResponseWrapper (global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the three-string constructor: a peer being attached to an
			// existing Java object must not create a new one.
			if (Handle != IntPtr.Zero)
				return;

			// There is a single argument, and p0 is passed through its existing handle. No local
			// reference is created here, so this constructor needs no try/finally cleanup.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// As in the other constructor, a subclass gets an instance of its own registered Java
			// type, built by signature.
			if (GetType () != typeof (ServerResponseWrapper)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/dravevia/mediationsdk/utils/ServerResponseWrapper;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/dravevia/mediationsdk/utils/ServerResponseWrapper;)V", __args);
				return;
			}

			// Exact type: look the ID up once, then reuse it for every later copy.
			if (id_ctor_Lcom_dravevia_mediationsdk_utils_ServerResponseWrapper_ == IntPtr.Zero)
				id_ctor_Lcom_dravevia_mediationsdk_utils_ServerResponseWrapper_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/dravevia/mediationsdk/utils/ServerResponseWrapper;)V");
			// Allocation and the constructor call stay split, so the handle is set on this peer
			// before the Java constructor body runs.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_dravevia_mediationsdk_utils_ServerResponseWrapper_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_dravevia_mediationsdk_utils_ServerResponseWrapper_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate handed to the JNI runtime when Java calls getAdapterAlgorithm on an object
		/// whose managed class overrides AdapterAlgorithm. It stays null until the handler factory
		/// first runs.
		/// </summary>
		static Delegate cb_getAdapterAlgorithm;
		/// <summary>
		/// Method ID used by the getter's virtual call; zero until the first read.
		/// </summary>
		static IntPtr id_getAdapterAlgorithm;
#pragma warning restore 0169
		/// <summary>
		/// The getter's Register attribute names this factory as its connector. It builds the
		/// callback delegate on first request and returns that same instance afterwards, so one
		/// delegate exists per member.
		/// </summary>
		static Delegate GetGetAdapterAlgorithmHandler ()
		{
			// No lock guards this null check and store; the delegate is created by whichever call
			// reaches it first.
			if (cb_getAdapterAlgorithm == null)
				cb_getAdapterAlgorithm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdapterAlgorithm);
			return cb_getAdapterAlgorithm;
		}

		/// <summary>
		/// Entry point for calls coming from Java. It maps native__this to its managed peer and
		/// reads the property, which runs a managed override if there is one.
		/// </summary>
		static IntPtr n_GetAdapterAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the reference belongs to the calling Java frame and the peer
			// must not delete it.
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed string back into a new Java string reference, which becomes the
			// method's return value on the Java side.
			return JNIEnv.NewString (__this.AdapterAlgorithm);
		}

		/// <summary>
		/// Reads a string from the Java object. GetString with TransferLocalRef turns the returned
		/// local reference into a managed string and releases that reference.
		/// </summary>
		public virtual unsafe string AdapterAlgorithm {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getAdapterAlgorithm' and count(parameter)=0]"
			[Register ("getAdapterAlgorithm", "()Ljava/lang/String;", "GetGetAdapterAlgorithmHandler")]
			get {
				if (id_getAdapterAlgorithm == IntPtr.Zero)
					id_getAdapterAlgorithm = JNIEnv.GetMethodID (class_ref, "getAdapterAlgorithm", "()Ljava/lang/String;");
				// Uses a virtual call only when this object is exactly this class. For a subclass,
				// the non-virtual call runs this class's Java getter, so an override that calls
				// base does not loop back into itself through Java. That branch looks up its
				// method ID on every call instead of caching it.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAdapterAlgorithm), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdapterAlgorithm", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for getAdaptersLoadPosition, created once by the factory below.
		/// </summary>
		static Delegate cb_getAdaptersLoadPosition;
		static IntPtr id_getAdaptersLoadPosition;
#pragma warning restore 0169
		/// <summary>
		/// Connector for the getter's Register attribute. It wraps n_GetAdaptersLoadPosition, which
		/// takes the JNI environment and the Java object and returns a JNI int.
		/// </summary>
		static Delegate GetGetAdaptersLoadPositionHandler ()
		{
			if (cb_getAdaptersLoadPosition == null)
				cb_getAdaptersLoadPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAdaptersLoadPosition);
			return cb_getAdaptersLoadPosition;
		}

		/// <summary>
		/// An int crosses JNI by value, so the result needs no reference conversion on its way back
		/// to Java.
		/// </summary>
		static int n_GetAdaptersLoadPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdaptersLoadPosition;
		}

		/// <summary>
		/// Returns the Java int as is. No range or sign check happens here, so whatever the Java
		/// getter returns, negative values included, reaches the caller.
		/// </summary>
		public virtual unsafe int AdaptersLoadPosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getAdaptersLoadPosition' and count(parameter)=0]"
			[Register ("getAdaptersLoadPosition", "()I", "GetGetAdaptersLoadPositionHandler")]
			get {
				if (id_getAdaptersLoadPosition == IntPtr.Zero)
					id_getAdaptersLoadPosition = JNIEnv.GetMethodID (class_ref, "getAdaptersLoadPosition", "()I");
				// Same dispatch rule as the other members: exact type uses the cached ID with a
				// virtual call, and a subclass calls this class's Java method non-virtually.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getAdaptersLoadPosition);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdaptersLoadPosition", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Static, so one delegate and one method ID serve every instance of the class.
		/// </summary>
		static Delegate cb_getAdaptersSmartLoadAmount;
		static IntPtr id_getAdaptersSmartLoadAmount;
#pragma warning restore 0169
		static Delegate GetGetAdaptersSmartLoadAmountHandler ()
		{
			if (cb_getAdaptersSmartLoadAmount == null)
				cb_getAdaptersSmartLoadAmount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAdaptersSmartLoadAmount);
			return cb_getAdaptersSmartLoadAmount;
		}

		/// <summary>
		/// Lets a managed override of AdaptersSmartLoadAmount answer calls that Java makes on the
		/// subclass's object.
		/// </summary>
		static int n_GetAdaptersSmartLoadAmount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdaptersSmartLoadAmount;
		}

		/// <summary>
		/// Int getter backed by getAdaptersSmartLoadAmount. Each read is a fresh JNI call, so
		/// repeated reads reflect whatever the Java object returns at that moment.
		/// </summary>
		public virtual unsafe int AdaptersSmartLoadAmount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getAdaptersSmartLoadAmount' and count(parameter)=0]"
			[Register ("getAdaptersSmartLoadAmount", "()I", "GetGetAdaptersSmartLoadAmountHandler")]
			get {
				// Only the method ID is cached here, never the value returned.
				if (id_getAdaptersSmartLoadAmount == IntPtr.Zero)
					id_getAdaptersSmartLoadAmount = JNIEnv.GetMethodID (class_ref, "getAdaptersSmartLoadAmount", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getAdaptersSmartLoadAmount);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdaptersSmartLoadAmount", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback and method-ID caches for getAdaptersSmartLoadTimeout, filled lazily like the
		/// others.
		/// </summary>
		static Delegate cb_getAdaptersSmartLoadTimeout;
		static IntPtr id_getAdaptersSmartLoadTimeout;
#pragma warning restore 0169
		static Delegate GetGetAdaptersSmartLoadTimeoutHandler ()
		{
			if (cb_getAdaptersSmartLoadTimeout == null)
				cb_getAdaptersSmartLoadTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAdaptersSmartLoadTimeout);
			return cb_getAdaptersSmartLoadTimeout;
		}

		/// <summary>
		/// Same callback shape as the other int members; Java receives the managed override's int
		/// unchanged.
		/// </summary>
		static int n_GetAdaptersSmartLoadTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AdaptersSmartLoadTimeout;
		}

		/// <summary>
		/// The int passes through without scaling or unit conversion, so its unit is whatever the
		/// Java getter uses.
		/// </summary>
		public virtual unsafe int AdaptersSmartLoadTimeout {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getAdaptersSmartLoadTimeout' and count(parameter)=0]"
			[Register ("getAdaptersSmartLoadTimeout", "()I", "GetGetAdaptersSmartLoadTimeoutHandler")]
			get {
				if (id_getAdaptersSmartLoadTimeout == IntPtr.Zero)
					id_getAdaptersSmartLoadTimeout = JNIEnv.GetMethodID (class_ref, "getAdaptersSmartLoadTimeout", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getAdaptersSmartLoadTimeout);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdaptersSmartLoadTimeout", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for Java calls to getConfigurationMap on an overriding subclass.
		/// </summary>
		static Delegate cb_getConfigurationMap;
		static IntPtr id_getConfigurationMap;
#pragma warning restore 0169
		static Delegate GetGetConfigurationMapHandler ()
		{
			if (cb_getConfigurationMap == null)
				cb_getConfigurationMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConfigurationMap);
			return cb_getConfigurationMap;
		}

		/// <summary>
		/// A managed override returns an IDictionary. ToLocalJniHandle turns it into a Java map
		/// reference, which is the value Java receives.
		/// </summary>
		static IntPtr n_GetConfigurationMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, global::Org.Json.JSONObject>.ToLocalJniHandle (__this.ConfigurationMap);
		}

		/// <summary>
		/// Typed as a map from string keys to JSONObject values. FromJniHandle builds the managed
		/// dictionary from the java.util.Map the getter returns and takes over the local reference.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Org.Json.JSONObject> ConfigurationMap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getConfigurationMap' and count(parameter)=0]"
			[Register ("getConfigurationMap", "()Ljava/util/Map;", "GetGetConfigurationMapHandler")]
			get {
				if (id_getConfigurationMap == IntPtr.Zero)
					id_getConfigurationMap = JNIEnv.GetMethodID (class_ref, "getConfigurationMap", "()Ljava/util/Map;");
				// Both branches share the same conversion; only the way the Java method is invoked
				// differs.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaDictionary<string, global::Org.Json.JSONObject>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getConfigurationMap), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaDictionary<string, global::Org.Json.JSONObject>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConfigurationMap", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback cache for getConsoleLoggerLevel.
		/// </summary>
		static Delegate cb_getConsoleLoggerLevel;
		static IntPtr id_getConsoleLoggerLevel;
#pragma warning restore 0169
		static Delegate GetGetConsoleLoggerLevelHandler ()
		{
			if (cb_getConsoleLoggerLevel == null)
				cb_getConsoleLoggerLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetConsoleLoggerLevel);
			return cb_getConsoleLoggerLevel;
		}

		/// <summary>
		/// Forwards the level from a managed override to Java as a plain int.
		/// </summary>
		static int n_GetConsoleLoggerLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ConsoleLoggerLevel;
		}

		/// <summary>
		/// Logger level as a raw int from Java; no mapping to named levels happens in this class.
		/// </summary>
		public virtual unsafe int ConsoleLoggerLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getConsoleLoggerLevel' and count(parameter)=0]"
			[Register ("getConsoleLoggerLevel", "()I", "GetGetConsoleLoggerLevelHandler")]
			get {
				if (id_getConsoleLoggerLevel == IntPtr.Zero)
					id_getConsoleLoggerLevel = JNIEnv.GetMethodID (class_ref, "getConsoleLoggerLevel", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getConsoleLoggerLevel);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConsoleLoggerLevel", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches for getEventsBackupThreshold, shared across instances.
		/// </summary>
		static Delegate cb_getEventsBackupThreshold;
		static IntPtr id_getEventsBackupThreshold;
#pragma warning restore 0169
		static Delegate GetGetEventsBackupThresholdHandler ()
		{
			if (cb_getEventsBackupThreshold == null)
				cb_getEventsBackupThreshold = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEventsBackupThreshold);
			return cb_getEventsBackupThreshold;
		}

		static int n_GetEventsBackupThreshold (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EventsBackupThreshold;
		}

		/// <summary>
		/// Int threshold read through JNI on each access; the wrapper applies no default when the
		/// Java value is zero.
		/// </summary>
		public virtual unsafe int EventsBackupThreshold {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getEventsBackupThreshold' and count(parameter)=0]"
			[Register ("getEventsBackupThreshold", "()I", "GetGetEventsBackupThresholdHandler")]
			get {
				if (id_getEventsBackupThreshold == IntPtr.Zero)
					id_getEventsBackupThreshold = JNIEnv.GetMethodID (class_ref, "getEventsBackupThreshold", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getEventsBackupThreshold);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEventsBackupThreshold", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate and method ID for the string getter getEventsUrl.
		/// </summary>
		static Delegate cb_getEventsUrl;
		static IntPtr id_getEventsUrl;
#pragma warning restore 0169
		static Delegate GetGetEventsUrlHandler ()
		{
			if (cb_getEventsUrl == null)
				cb_getEventsUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEventsUrl);
			return cb_getEventsUrl;
		}

		static IntPtr n_GetEventsUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Like the other string callback, this returns a new Java string built from the
			// override's result.
			return JNIEnv.NewString (__this.EventsUrl);
		}

		/// <summary>
		/// String getter. The text comes back exactly as Java gives it, with no parsing or URL
		/// validation here.
		/// </summary>
		public virtual unsafe string EventsUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getEventsUrl' and count(parameter)=0]"
			[Register ("getEventsUrl", "()Ljava/lang/String;", "GetGetEventsUrlHandler")]
			get {
				if (id_getEventsUrl == IntPtr.Zero)
					id_getEventsUrl = JNIEnv.GetMethodID (class_ref, "getEventsUrl", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEventsUrl), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEventsUrl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches for hasMoreProvidersToLoad, a Java method not prefixed with get, which is why its
		/// factory is named with Has.
		/// </summary>
		static Delegate cb_hasMoreProvidersToLoad;
		static IntPtr id_hasMoreProvidersToLoad;
#pragma warning restore 0169
		static Delegate GetHasMoreProvidersToLoadHandler ()
		{
			if (cb_hasMoreProvidersToLoad == null)
				cb_hasMoreProvidersToLoad = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasMoreProvidersToLoad);
			return cb_hasMoreProvidersToLoad;
		}

		/// <summary>
		/// A JNI boolean is returned directly, with no reference handling.
		/// </summary>
		static bool n_HasMoreProvidersToLoad (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasMoreProvidersToLoad;
		}

		/// <summary>
		/// A bool read through CallBooleanMethod. Although it is a property, every read performs a
		/// full JNI call.
		/// </summary>
		public virtual unsafe bool HasMoreProvidersToLoad {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='hasMoreProvidersToLoad' and count(parameter)=0]"
			[Register ("hasMoreProvidersToLoad", "()Z", "GetHasMoreProvidersToLoadHandler")]
			get {
				if (id_hasMoreProvidersToLoad == IntPtr.Zero)
					id_hasMoreProvidersToLoad = JNIEnv.GetMethodID (class_ref, "hasMoreProvidersToLoad", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_hasMoreProvidersToLoad);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasMoreProvidersToLoad", "()Z"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches for the JSONArray getter getISProvidersArray.
		/// </summary>
		static Delegate cb_getISProvidersArray;
		static IntPtr id_getISProvidersArray;
#pragma warning restore 0169
		static Delegate GetGetISProvidersArrayHandler ()
		{
			if (cb_getISProvidersArray == null)
				cb_getISProvidersArray = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetISProvidersArray);
			return cb_getISProvidersArray;
		}

		static IntPtr n_GetISProvidersArray (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a local reference to the JSONArray's Java object as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.ISProvidersArray);
		}

		/// <summary>
		/// GetObject with TransferLocalRef wraps the returned Java array in a managed JSONArray
		/// peer and takes over the local reference.
		/// </summary>
		public virtual unsafe global::Org.Json.JSONArray ISProvidersArray {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getISProvidersArray' and count(parameter)=0]"
			[Register ("getISProvidersArray", "()Lorg/json/JSONArray;", "GetGetISProvidersArrayHandler")]
			get {
				if (id_getISProvidersArray == IntPtr.Zero)
					id_getISProvidersArray = JNIEnv.GetMethodID (class_ref, "getISProvidersArray", "()Lorg/json/JSONArray;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallObjectMethod  (Handle, id_getISProvidersArray), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getISProvidersArray", "()Lorg/json/JSONArray;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback and ID caches for isEventsEnabled.
		/// </summary>
		static Delegate cb_isEventsEnabled;
		static IntPtr id_isEventsEnabled;
#pragma warning restore 0169
		static Delegate GetIsEventsEnabledHandler ()
		{
			if (cb_isEventsEnabled == null)
				cb_isEventsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEventsEnabled);
			return cb_isEventsEnabled;
		}

		static bool n_IsEventsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEventsEnabled;
		}

		/// <summary>
		/// Boolean flag read from Java on every access; nothing is remembered between reads.
		/// </summary>
		public virtual unsafe bool IsEventsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='isEventsEnabled' and count(parameter)=0]"
			[Register ("isEventsEnabled", "()Z", "GetIsEventsEnabledHandler")]
			get {
				if (id_isEventsEnabled == IntPtr.Zero)
					id_isEventsEnabled = JNIEnv.GetMethodID (class_ref, "isEventsEnabled", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isEventsEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEventsEnabled", "()Z"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches for isUltraEventsEnabled, built lazily like the other members.
		/// </summary>
		static Delegate cb_isUltraEventsEnabled;
		static IntPtr id_isUltraEventsEnabled;
#pragma warning restore 0169
		static Delegate GetIsUltraEventsEnabledHandler ()
		{
			if (cb_isUltraEventsEnabled == null)
				cb_isUltraEventsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUltraEventsEnabled);
			return cb_isUltraEventsEnabled;
		}

		static bool n_IsUltraEventsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsUltraEventsEnabled;
		}

		/// <summary>
		/// Same boolean pattern as IsEventsEnabled, but bound to a separate Java method with its
		/// own cached ID.
		/// </summary>
		public virtual unsafe bool IsUltraEventsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='isUltraEventsEnabled' and count(parameter)=0]"
			[Register ("isUltraEventsEnabled", "()Z", "GetIsUltraEventsEnabledHandler")]
			get {
				if (id_isUltraEventsEnabled == IntPtr.Zero)
					id_isUltraEventsEnabled = JNIEnv.GetMethodID (class_ref, "isUltraEventsEnabled", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isUltraEventsEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isUltraEventsEnabled", "()Z"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches for isValidResponse.
		/// </summary>
		static Delegate cb_isValidResponse;
		static IntPtr id_isValidResponse;
#pragma warning restore 0169
		static Delegate GetIsValidResponseHandler ()
		{
			if (cb_isValidResponse == null)
				cb_isValidResponse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValidResponse);
			return cb_isValidResponse;
		}

		static bool n_IsValidResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsValidResponse;
		}

		/// <summary>
		/// Whatever the Java method answers is returned unchanged. This wrapper does not look at
		/// ReponseError or any other member to decide validity.
		/// </summary>
		public virtual unsafe bool IsValidResponse {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='isValidResponse' and count(parameter)=0]"
			[Register ("isValidResponse", "()Z", "GetIsValidResponseHandler")]
			get {
				if (id_isValidResponse == IntPtr.Zero)
					id_isValidResponse = JNIEnv.GetMethodID (class_ref, "isValidResponse", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isValidResponse);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isValidResponse", "()Z"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches for getMaxNumberOfEvents.
		/// </summary>
		static Delegate cb_getMaxNumberOfEvents;
		static IntPtr id_getMaxNumberOfEvents;
#pragma warning restore 0169
		static Delegate GetGetMaxNumberOfEventsHandler ()
		{
			if (cb_getMaxNumberOfEvents == null)
				cb_getMaxNumberOfEvents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxNumberOfEvents);
			return cb_getMaxNumberOfEvents;
		}

		static int n_GetMaxNumberOfEvents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxNumberOfEvents;
		}

		/// <summary>
		/// Int limit read straight from Java, with no clamping on the managed side.
		/// </summary>
		public virtual unsafe int MaxNumberOfEvents {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getMaxNumberOfEvents' and count(parameter)=0]"
			[Register ("getMaxNumberOfEvents", "()I", "GetGetMaxNumberOfEventsHandler")]
			get {
				if (id_getMaxNumberOfEvents == IntPtr.Zero)
					id_getMaxNumberOfEvents = JNIEnv.GetMethodID (class_ref, "getMaxNumberOfEvents", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getMaxNumberOfEvents);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxNumberOfEvents", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches for getMaxRewardedVideoAdapters, separate from those of
		/// DecreaseMaxRewardedVideoAdapters.
		/// </summary>
		static Delegate cb_getMaxRewardedVideoAdapters;
		static IntPtr id_getMaxRewardedVideoAdapters;
#pragma warning restore 0169
		static Delegate GetGetMaxRewardedVideoAdaptersHandler ()
		{
			if (cb_getMaxRewardedVideoAdapters == null)
				cb_getMaxRewardedVideoAdapters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxRewardedVideoAdapters);
			return cb_getMaxRewardedVideoAdapters;
		}

		static int n_GetMaxRewardedVideoAdapters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxRewardedVideoAdapters;
		}

		/// <summary>
		/// Each read asks Java again. A read before and a read after a call to
		/// DecreaseMaxRewardedVideoAdapters are two independent JNI results.
		/// </summary>
		public virtual unsafe int MaxRewardedVideoAdapters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getMaxRewardedVideoAdapters' and count(parameter)=0]"
			[Register ("getMaxRewardedVideoAdapters", "()I", "GetGetMaxRewardedVideoAdaptersHandler")]
			get {
				if (id_getMaxRewardedVideoAdapters == IntPtr.Zero)
					id_getMaxRewardedVideoAdapters = JNIEnv.GetMethodID (class_ref, "getMaxRewardedVideoAdapters", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getMaxRewardedVideoAdapters);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxRewardedVideoAdapters", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches for getNextProvider, which returns a JSONObject.
		/// </summary>
		static Delegate cb_getNextProvider;
		static IntPtr id_getNextProvider;
#pragma warning restore 0169
		static Delegate GetGetNextProviderHandler ()
		{
			if (cb_getNextProvider == null)
				cb_getNextProvider = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNextProvider);
			return cb_getNextProvider;
		}

		static IntPtr n_GetNextProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a local reference to the JSONObject the override returns.
			return JNIEnv.ToLocalJniHandle (__this.NextProvider);
		}

		/// <summary>
		/// Calls getNextProvider on every read and wraps the result in a JSONObject peer. The
		/// wrapper keeps no copy of the object between reads.
		/// </summary>
		public virtual unsafe global::Org.Json.JSONObject NextProvider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getNextProvider' and count(parameter)=0]"
			[Register ("getNextProvider", "()Lorg/json/JSONObject;", "GetGetNextProviderHandler")]
			get {
				if (id_getNextProvider == IntPtr.Zero)
					id_getNextProvider = JNIEnv.GetMethodID (class_ref, "getNextProvider", "()Lorg/json/JSONObject;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallObjectMethod  (Handle, id_getNextProvider), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNextProvider", "()Lorg/json/JSONObject;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches for getOWProvidersArray.
		/// </summary>
		static Delegate cb_getOWProvidersArray;
		static IntPtr id_getOWProvidersArray;
#pragma warning restore 0169
		static Delegate GetGetOWProvidersArrayHandler ()
		{
			if (cb_getOWProvidersArray == null)
				cb_getOWProvidersArray = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOWProvidersArray);
			return cb_getOWProvidersArray;
		}

		static IntPtr n_GetOWProvidersArray (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OWProvidersArray);
		}

		/// <summary>
		/// Same conversion as ISProvidersArray, but bound to getOWProvidersArray.
		/// </summary>
		public virtual unsafe global::Org.Json.JSONArray OWProvidersArray {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getOWProvidersArray' and count(parameter)=0]"
			[Register ("getOWProvidersArray", "()Lorg/json/JSONArray;", "GetGetOWProvidersArrayHandler")]
			get {
				if (id_getOWProvidersArray == IntPtr.Zero)
					id_getOWProvidersArray = JNIEnv.GetMethodID (class_ref, "getOWProvidersArray", "()Lorg/json/JSONArray;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallObjectMethod  (Handle, id_getOWProvidersArray), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOWProvidersArray", "()Lorg/json/JSONArray;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches for getPlacementHolder, whose result is a PlacementsHolder peer.
		/// </summary>
		static Delegate cb_getPlacementHolder;
		static IntPtr id_getPlacementHolder;
#pragma warning restore 0169
		static Delegate GetGetPlacementHolderHandler ()
		{
			if (cb_getPlacementHolder == null)
				cb_getPlacementHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPlacementHolder);
			return cb_getPlacementHolder;
		}

		static IntPtr n_GetPlacementHolder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the Java object behind the override's PlacementsHolder.
			return JNIEnv.ToLocalJniHandle (__this.PlacementHolder);
		}

		/// <summary>
		/// GetObject with TransferLocalRef produces the managed PlacementsHolder peer for the
		/// reference the Java getter returns.
		/// </summary>
		public virtual unsafe global::Com.Dravevia.Mediationsdk.Model.PlacementsHolder PlacementHolder {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getPlacementHolder' and count(parameter)=0]"
			[Register ("getPlacementHolder", "()Lcom/dravevia/mediationsdk/model/PlacementsHolder;", "GetGetPlacementHolderHandler")]
			get {
				if (id_getPlacementHolder == IntPtr.Zero)
					id_getPlacementHolder = JNIEnv.GetMethodID (class_ref, "getPlacementHolder", "()Lcom/dravevia/mediationsdk/model/PlacementsHolder;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Model.PlacementsHolder> (JNIEnv.CallObjectMethod  (Handle, id_getPlacementHolder), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Model.PlacementsHolder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPlacementHolder", "()Lcom/dravevia/mediationsdk/model/PlacementsHolder;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches for getPublisherLoggerLevel.
		/// </summary>
		static Delegate cb_getPublisherLoggerLevel;
		static IntPtr id_getPublisherLoggerLevel;
#pragma warning restore 0169
		static Delegate GetGetPublisherLoggerLevelHandler ()
		{
			if (cb_getPublisherLoggerLevel == null)
				cb_getPublisherLoggerLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPublisherLoggerLevel);
			return cb_getPublisherLoggerLevel;
		}

		static int n_GetPublisherLoggerLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PublisherLoggerLevel;
		}

		/// <summary>
		/// A second logger level, read from its own Java getter with its own cached ID.
		/// </summary>
		public virtual unsafe int PublisherLoggerLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getPublisherLoggerLevel' and count(parameter)=0]"
			[Register ("getPublisherLoggerLevel", "()I", "GetGetPublisherLoggerLevelHandler")]
			get {
				if (id_getPublisherLoggerLevel == IntPtr.Zero)
					id_getPublisherLoggerLevel = JNIEnv.GetMethodID (class_ref, "getPublisherLoggerLevel", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getPublisherLoggerLevel);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPublisherLoggerLevel", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches for getRVProvidersArray.
		/// </summary>
		static Delegate cb_getRVProvidersArray;
		static IntPtr id_getRVProvidersArray;
#pragma warning restore 0169
		static Delegate GetGetRVProvidersArrayHandler ()
		{
			if (cb_getRVProvidersArray == null)
				cb_getRVProvidersArray = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRVProvidersArray);
			return cb_getRVProvidersArray;
		}

		static IntPtr n_GetRVProvidersArray (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RVProvidersArray);
		}

		/// <summary>
		/// Third provider-array getter, converted the same way as ISProvidersArray and
		/// OWProvidersArray.
		/// </summary>
		public virtual unsafe global::Org.Json.JSONArray RVProvidersArray {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getRVProvidersArray' and count(parameter)=0]"
			[Register ("getRVProvidersArray", "()Lorg/json/JSONArray;", "GetGetRVProvidersArrayHandler")]
			get {
				if (id_getRVProvidersArray == IntPtr.Zero)
					id_getRVProvidersArray = JNIEnv.GetMethodID (class_ref, "getRVProvidersArray", "()Lorg/json/JSONArray;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallObjectMethod  (Handle, id_getRVProvidersArray), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRVProvidersArray", "()Lorg/json/JSONArray;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches for getReponseError; the member keeps the Java method's spelling.
		/// </summary>
		static Delegate cb_getReponseError;
		static IntPtr id_getReponseError;
#pragma warning restore 0169
		static Delegate GetGetReponseErrorHandler ()
		{
			if (cb_getReponseError == null)
				cb_getReponseError = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReponseError);
			return cb_getReponseError;
		}

		static IntPtr n_GetReponseError (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the error object the override supplies.
			return JNIEnv.ToLocalJniHandle (__this.ReponseError);
		}

		/// <summary>
		/// Wraps the Java error object returned by getReponseError in its managed peer type, taking
		/// over the local reference.
		/// </summary>
		public virtual unsafe global::Com.Dravevia.Mediationsdk.Logger.DraveviaError ReponseError {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getReponseError' and count(parameter)=0]"
			[Register ("getReponseError", "()Lcom/dravevia/mediationsdk/logger/DraveviaError;", "GetGetReponseErrorHandler")]
			get {
				if (id_getReponseError == IntPtr.Zero)
					id_getReponseError = JNIEnv.GetMethodID (class_ref, "getReponseError", "()Lcom/dravevia/mediationsdk/logger/DraveviaError;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaError> (JNIEnv.CallObjectMethod  (Handle, id_getReponseError), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaError> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReponseError", "()Lcom/dravevia/mediationsdk/logger/DraveviaError;")), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches for getServerLoggerLevel.
		/// </summary>
		static Delegate cb_getServerLoggerLevel;
		static IntPtr id_getServerLoggerLevel;
#pragma warning restore 0169
		static Delegate GetGetServerLoggerLevelHandler ()
		{
			if (cb_getServerLoggerLevel == null)
				cb_getServerLoggerLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetServerLoggerLevel);
			return cb_getServerLoggerLevel;
		}

		static int n_GetServerLoggerLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ServerLoggerLevel;
		}

		/// <summary>
		/// Third logger level, again a raw int passed through unchanged.
		/// </summary>
		public virtual unsafe int ServerLoggerLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='getServerLoggerLevel' and count(parameter)=0]"
			[Register ("getServerLoggerLevel", "()I", "GetGetServerLoggerLevelHandler")]
			get {
				if (id_getServerLoggerLevel == IntPtr.Zero)
					id_getServerLoggerLevel = JNIEnv.GetMethodID (class_ref, "getServerLoggerLevel", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getServerLoggerLevel);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getServerLoggerLevel", "()I"));
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches for decreaseMaxRewardedVideoAdapters, the only member bound as a method rather
		/// than a property.
		/// </summary>
		static Delegate cb_decreaseMaxRewardedVideoAdapters;
		static IntPtr id_decreaseMaxRewardedVideoAdapters;
#pragma warning restore 0169
		static Delegate GetDecreaseMaxRewardedVideoAdaptersHandler ()
		{
			if (cb_decreaseMaxRewardedVideoAdapters == null)
				cb_decreaseMaxRewardedVideoAdapters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DecreaseMaxRewardedVideoAdapters);
			return cb_decreaseMaxRewardedVideoAdapters;
		}

		/// <summary>
		/// When Java calls decreaseMaxRewardedVideoAdapters on a subclass instance, the managed
		/// override runs through this callback and its int goes back to Java.
		/// </summary>
		static int n_DecreaseMaxRewardedVideoAdapters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Utils.ServerResponseWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DecreaseMaxRewardedVideoAdapters ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravevia.mediationsdk.utils']/class[@name='ServerResponseWrapper']/method[@name='decreaseMaxRewardedVideoAdapters' and count(parameter)=0]"
		[Register ("decreaseMaxRewardedVideoAdapters", "()I", "GetDecreaseMaxRewardedVideoAdaptersHandler")]
		public virtual unsafe int DecreaseMaxRewardedVideoAdapters ()
		{
			// Because this is a method, the Register attribute sits on the method itself; it
			// returns the Java method's int result unchanged, and its ID is cached on the first
			// call.
			if (id_decreaseMaxRewardedVideoAdapters == IntPtr.Zero)
				id_decreaseMaxRewardedVideoAdapters = JNIEnv.GetMethodID (class_ref, "decreaseMaxRewardedVideoAdapters", "()I");
			// Same dispatch rule as the getters, so an override calling base reaches this class's
			// Java method without re-entering itself.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_decreaseMaxRewardedVideoAdapters);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decreaseMaxRewardedVideoAdapters", "()I"));
		}
	}
}
