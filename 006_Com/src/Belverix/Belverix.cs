/*
 * Makes the Java class com/belverix/Belverix, its nested Settings class and the
 * Settings.UIStringIdentifier enum callable from C# through JNI. A caller gets a Belverix from the
 * static With call, sets it up through the With… instance methods, each of which returns a
 * Belverix from Java, then calls Start to get a Settings object whose methods mostly return
 * Settings again, beside void setters for UI strings. Each wrapper type resolves its own Java
 * class once into a static handle, looks up field and method ids lazily into static fields,
 * marshals arguments into a stack-allocated JValue array and wraps the returned Java reference.
 * Virtual methods are paired with static n_ callbacks, reached through the handler named in each
 * Register attribute, so that a Java call on a managed subclass lands on its override. Local
 * references made for string and map arguments are released in finally blocks.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Belverix {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belverix']/class[@name='Belverix']"
	[global::Android.Runtime.Register ("com/belverix/Belverix", DoNotGenerateAcw=true)]
	public class Belverix : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix']/field[@name='RELEASE_VERSION_STRING']"
		[Register ("RELEASE_VERSION_STRING")]
		public static string ReleaseVersionString {
			// Each read goes back to Java. Only the field id is cached; the string itself is
			// fetched and converted anew on every call, so a change to the Java static field shows
			// up on the next read.
			get {
				// A zero id means the lookup has not happened yet. The lookup reads class_ref, so
				// the first read also resolves the Java class. The descriptor Ljava/lang/String;
				// must match the Java field type exactly, or the lookup fails at the first read
				// rather than at build time. Two threads racing here only repeat the lookup.
				if (RELEASE_VERSION_STRING_jfieldId == IntPtr.Zero)
					RELEASE_VERSION_STRING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RELEASE_VERSION_STRING", "Ljava/lang/String;");
				// GetStaticObjectField returns a new local reference, or zero when the Java field
				// holds null.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RELEASE_VERSION_STRING_jfieldId);
				// TransferLocalRef lets GetString free that local reference once the characters
				// are in a C# string, and a zero handle becomes null. Without the transfer,
				// repeated reads would pile up local references on the current JNI frame.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cached static field id for RELEASE_VERSION_STRING; stays zero until ReleaseVersionString
		/// is first read.
		/// </summary>
		static IntPtr RELEASE_VERSION_STRING_jfieldId;
		/// <summary>
		/// Zero until class_ref is first read; from then on FindClass hands back the stored handle
		/// without searching again. Nothing in this class releases it, so it stays usable for every
		/// later id lookup and static call.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class com/belverix/Belverix once and keeps the handle in java_class_handle
		/// through the ref argument. Every static id lookup and static call in this class depends
		/// on this handle.
		/// </summary>
		internal static IntPtr class_ref {
			// After the first read this is only a field read, which is why every getter and method
			// reads class_ref afresh instead of keeping its own copy.
			get {
				return JNIEnv.FindClass ("com/belverix/Belverix", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own implementation is called nonvirtually when the managed object
		/// is a subclass; for Belverix it is the class from class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every instance method: only an object whose runtime type is
		/// exactly Belverix takes the plain virtual call path, and any managed subclass takes the
		/// nonvirtual one.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Belverix); }
		}

		// This constructor is called when we're wrapping a JNI object reference
		protected Belverix (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of start. GetStartHandler builds it once, and this
		/// static keeps it referenced for the rest of the process.
		/// </summary>
		static Delegate cb_start;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on Start. The runtime calls it
		/// when a managed subclass that overrides Start is bound to Java, and the returned delegate
		/// routes Java calls of start to n_Start.
		/// </summary>
		static Delegate GetStartHandler ()
		{
			// Builds the delegate only on the first call; later calls return the cached one.
			// JNINativeWrapper.CreateDelegate wraps n_Start so that a managed exception thrown
			// inside is handed to Java instead of unwinding across the native boundary.
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the calling thread's JNI environment and native__this
		/// the Java object on which start was called.
		/// </summary>
		static IntPtr n_Start (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller's frame and must not
			// be deleted here. GetObject finds or creates the managed peer, so the call below
			// reaches the subclass override of Start.
			global::Com.Belverix.Belverix __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Settings result goes back to Java as a new local reference, and a null result
			// becomes a Java null.
			return JNIEnv.ToLocalJniHandle (__this.Start ());
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor ()Lcom/belverix/Belverix$Settings; means no arguments and a Settings
		/// result. It has to match the Java method exactly, and so do the two copies of it inside
		/// the method body.
		/// </summary>
		[Register ("start", "()Lcom/belverix/Belverix$Settings;", "GetStartHandler")]
		public virtual unsafe global::Com.Belverix.Belverix.Settings Start ()
		{
			// Only the virtual call path uses this cached id. The subclass path looks up its id
			// from ThresholdClass again on every call and does not cache it.
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()Lcom/belverix/Belverix$Settings;");
			// When the managed object is exactly Belverix, a normal virtual call is made through the
			// cached method id. For a managed subclass the call goes nonvirtually to the Java
			// implementation in ThresholdClass. Otherwise a managed override that calls
			// base.Start() would be sent back through Java into the same override and recurse.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallObjectMethod  (Handle, id_start), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "()Lcom/belverix/Belverix$Settings;")), JniHandleOwnership.TransferLocalRef);
		}
		/// <summary>
		/// Cached method id for start, resolved against class_ref on the first call of Start.
		/// </summary>
		static IntPtr id_start;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix']/method[@name='with' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.app.Activity']]"
		[Register ("with", "(Ljava/lang/String;Landroid/app/Activity;)Lcom/belverix/Belverix;", "")]
		public static unsafe global::Com.Belverix.Belverix With (string p0, global::Android.App.Activity p1)
		{
			// With is static, so it has no threshold check and no callback delegate: nothing can
			// override it, and the call goes straight to the Java class.
			if (id_with_Ljava_lang_String_Landroid_app_Activity_ == IntPtr.Zero)
				id_with_Ljava_lang_String_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "with", "(Ljava/lang/String;Landroid/app/Activity;)Lcom/belverix/Belverix;");
			// The C# string p0 becomes a new Java string local reference. The finally block below
			// deletes it, even when the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Two slots in the order of the Java parameters, the string first and the Activity
				// second. stackalloc keeps the array on the stack, so it needs no freeing but must
				// not outlive this call.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// The Activity goes in through its existing Java handle. No new local reference is
				// made for it, so only native_p0 needs deleting.
				__args [1] = new JValue (p1);
				// TransferLocalRef hands the returned reference to GetObject, which keeps its own
				// reference and frees the local one. If Java returns null, __ret is null.
				global::Com.Belverix.Belverix __ret = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix> (JNIEnv.CallStaticObjectMethod  (class_ref, id_with_Ljava_lang_String_Landroid_app_Activity_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Runs on both the return path and the exception path, so each call leaves no
				// extra string reference on the JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Static method id for with. It is looked up with GetStaticMethodID, unlike the instance
		/// method ids of this class, which use GetMethodID.
		/// </summary>
		static IntPtr id_with_Ljava_lang_String_Landroid_app_Activity_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix']/method[@name='withManualPrecaching' and count(parameter)=0]"
		static Delegate cb_withManualPrecaching;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate that routes Java calls of withManualPrecaching to
		/// n_WithManualPrecaching; it follows the same pattern as GetStartHandler.
		/// </summary>
		static Delegate GetWithManualPrecachingHandler ()
		{
			if (cb_withManualPrecaching == null)
				cb_withManualPrecaching = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_WithManualPrecaching);
			return cb_withManualPrecaching;
		}

		/// <summary>
		/// Called from Java with no argument besides the target object; it returns the override's
		/// Belverix result to Java as a new local reference.
		/// </summary>
		static IntPtr n_WithManualPrecaching (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Belverix.Belverix __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithManualPrecaching ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes no arguments and returns a Belverix, so it can sit in a chain of With… calls.
		/// Which object comes back depends on the Java implementation.
		/// </summary>
		[Register ("withManualPrecaching", "()Lcom/belverix/Belverix;", "GetWithManualPrecachingHandler")]
		public virtual unsafe global::Com.Belverix.Belverix WithManualPrecaching ()
		{
			// Unlike the methods with arguments, no JValue array is built here: both branches call
			// with the handle and the method id alone.
			if (id_withManualPrecaching == IntPtr.Zero)
				id_withManualPrecaching = JNIEnv.GetMethodID (class_ref, "withManualPrecaching", "()Lcom/belverix/Belverix;");
			// Same dispatch rule as Start: an exact Belverix calls virtually through the cached
			// id, and a managed subclass calls the Java implementation nonvirtually.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix> (JNIEnv.CallObjectMethod  (Handle, id_withManualPrecaching), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "withManualPrecaching", "()Lcom/belverix/Belverix;")), JniHandleOwnership.TransferLocalRef);
		}
		static IntPtr id_withManualPrecaching;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix']/method[@name='withParameters' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		static Delegate cb_withParameters_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type Func&lt;IntPtr, IntPtr, IntPtr, IntPtr&gt; matches
		/// n_WithParameters_Ljava_util_Map_: environment, target and map handle in, object handle
		/// out.
		/// </summary>
		static Delegate GetWithParameters_Ljava_util_Map_Handler ()
		{
			if (cb_withParameters_Ljava_util_Map_ == null)
				cb_withParameters_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithParameters_Ljava_util_Map_);
			return cb_withParameters_Ljava_util_Map_;
		}

		/// <summary>
		/// Java calls this with the map as a borrowed handle. native_p0 belongs to the caller and
		/// is not deleted here.
		/// </summary>
		static IntPtr n_WithParameters_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Belverix.Belverix __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle with DoNotTransfer presents the Java map as an IDictionary<string,
			// string> without taking ownership of the handle.
			global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Belverix.Belverix __ret = __this.WithParameters (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java sees the parameter only as java.util.Map; the string key and value types exist only
		/// in the C# signature.
		/// </summary>
		[Register ("withParameters", "(Ljava/util/Map;)Lcom/belverix/Belverix;", "GetWithParameters_Ljava_util_Map_Handler")]
		public virtual unsafe global::Com.Belverix.Belverix WithParameters (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			if (id_withParameters_Ljava_util_Map_ == IntPtr.Zero)
				id_withParameters_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "withParameters", "(Ljava/util/Map;)Lcom/belverix/Belverix;");
			// ToLocalJniHandle turns the IDictionary into a Java map local reference that lives
			// for this call; the finally block deletes it.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			try {
				// One slot for the single map argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Belverix.Belverix __ret;
				// __ret is set in either branch and returned inside try, so the finally block
				// deletes the map reference only after the Java call has finished with it.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix> (JNIEnv.CallObjectMethod  (Handle, id_withParameters_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "withParameters", "(Ljava/util/Map;)Lcom/belverix/Belverix;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Deleting the map reference here is safe because the returned Belverix object has
				// already been taken over by GetObject.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static IntPtr id_withParameters_Ljava_util_Map_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix']/method[@name='withSecurityToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate cb_withSecurityToken_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for withSecurityToken, found by name through the Register attribute below.
		/// </summary>
		static Delegate GetWithSecurityToken_Ljava_lang_String_Handler ()
		{
			if (cb_withSecurityToken_Ljava_lang_String_ == null)
				cb_withSecurityToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithSecurityToken_Ljava_lang_String_);
			return cb_withSecurityToken_Ljava_lang_String_;
		}

		static IntPtr n_WithSecurityToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Belverix.Belverix __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string argument into a C# string without freeing the handle, which
			// stays with the Java caller; a Java null arrives as null.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Belverix.Belverix __ret = __this.WithSecurityToken (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Ljava/lang/String;)Lcom/belverix/Belverix; means one string in and a
		/// Belverix out.
		/// </summary>
		[Register ("withSecurityToken", "(Ljava/lang/String;)Lcom/belverix/Belverix;", "GetWithSecurityToken_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Belverix.Belverix WithSecurityToken (string p0)
		{
			if (id_withSecurityToken_Ljava_lang_String_ == IntPtr.Zero)
				id_withSecurityToken_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withSecurityToken", "(Ljava/lang/String;)Lcom/belverix/Belverix;");
			// New local reference for the token string, released in the finally block whether the
			// call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Belverix.Belverix __ret;
				// Same dispatch rule as Start; both branches pass the same one-slot argument
				// array.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix> (JNIEnv.CallObjectMethod  (Handle, id_withSecurityToken_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "withSecurityToken", "(Ljava/lang/String;)Lcom/belverix/Belverix;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static IntPtr id_withSecurityToken_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix']/method[@name='withUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate cb_withUserId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWithUserId_Ljava_lang_String_Handler ()
		{
			if (cb_withUserId_Ljava_lang_String_ == null)
				cb_withUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithUserId_Ljava_lang_String_);
			return cb_withUserId_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirrors n_WithSecurityToken for withUserId: it borrows the string, calls the override
		/// and returns the result as a new local reference.
		/// </summary>
		static IntPtr n_WithUserId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Belverix.Belverix __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Belverix.Belverix __ret = __this.WithUserId (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[Register ("withUserId", "(Ljava/lang/String;)Lcom/belverix/Belverix;", "GetWithUserId_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Belverix.Belverix WithUserId (string p0)
		{
			if (id_withUserId_Ljava_lang_String_ == IntPtr.Zero)
				id_withUserId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withUserId", "(Ljava/lang/String;)Lcom/belverix/Belverix;");
			// Marshals the string the same way as WithSecurityToken. Only the method name differs,
			// so the two ids are cached in separate fields and must not be mixed up.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Belverix.Belverix __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix> (JNIEnv.CallObjectMethod  (Handle, id_withUserId_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "withUserId", "(Ljava/lang/String;)Lcom/belverix/Belverix;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static IntPtr id_withUserId_Ljava_lang_String_;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings']"
		[global::Android.Runtime.Register ("com/belverix/Belverix$Settings", DoNotGenerateAcw=true)]
		public class Settings : global::Java.Lang.Object {


			// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings']/field[@name='a']"
			[Register ("a")]
			public static global::Com.Belverix.Belverix.Settings A {
				// Reads the static field a of the Settings Java class. class_ref here is the one
				// declared in Settings, not the outer Belverix one.
				get {
					// The getter and the setter share a_jfieldId, so whichever runs first does the
					// lookup.
					if (a_jfieldId == IntPtr.Zero)
						a_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "a", "Lcom/belverix/Belverix$Settings;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, a_jfieldId);
					// Wraps the field value as a Settings; a Java null gives null.
					return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				// Writes a Settings object into the Java static field a through a fresh local
				// reference.
				set {
					if (a_jfieldId == IntPtr.Zero)
						a_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "a", "Lcom/belverix/Belverix$Settings;");
					// ToLocalJniHandle makes a new local reference to the Java object behind
					// value, and SetStaticField stores that object into the field.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
					JNIEnv.SetStaticField (class_ref, a_jfieldId, native_value);
					} finally {
						// The local reference is deleted even when SetStaticField throws. The Java
						// static field keeps its own reference, so the object stays reachable from
						// Java afterwards.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			/// <summary>
			/// Field id shared by both accessors of A.
			/// </summary>
			static IntPtr a_jfieldId;
			/// <summary>
			/// Declared with new so that Settings resolves its own Java class,
			/// com/belverix/Belverix$Settings, instead of using the outer Belverix class handle.
			/// </summary>
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// All ids in Settings are looked up against this class. If a Settings method were
			/// looked up against Belverix instead, the lookup would fail.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/belverix/Belverix$Settings", ref java_class_handle);
				}
			}

			/// <summary>
			/// Points at the Settings class itself, so the nonvirtual branches in Settings methods
			/// run the Settings implementation.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// typeof(Settings): only an object whose runtime type is exactly Settings takes the
			/// virtual call path, and a managed subclass takes the nonvirtual one.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Settings); }
			}

			// This constructor is called when we're wrapping a JNI object reference
			protected Settings (IntPtr javaReference, JniHandleOwnership transfer) : 
					base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached delegate for addParameter. Its type has four IntPtr inputs (environment,
			/// target and two strings) and an IntPtr result.
			/// </summary>
			static Delegate cb_addParameter_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetAddParameter_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_addParameter_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_addParameter_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddParameter_Ljava_lang_String_Ljava_lang_String_);
				return cb_addParameter_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Both string arguments are borrowed from the Java frame and read without ownership;
			/// the Settings result goes back as a new local reference.
			/// </summary>
			static IntPtr n_AddParameter_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Belverix.Belverix.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Com.Belverix.Belverix.Settings __ret = __this.AddParameter (p0, p1);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings']/method[@name='addParameter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("addParameter", "(Ljava/lang/String;Ljava/lang/String;)Lcom/belverix/Belverix$Settings;", "GetAddParameter_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Belverix.Belverix.Settings AddParameter (string p0, string p1)
			{
				// Looks up the addParameter id against the Settings class on the first call.
				if (id_addParameter_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_addParameter_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addParameter", "(Ljava/lang/String;Ljava/lang/String;)Lcom/belverix/Belverix$Settings;");
				// Two Java strings are created before the try block, and the finally block deletes
				// both of them.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					// Slot order must follow the descriptor
					// (Ljava/lang/String;Ljava/lang/String;). Both arguments have the same type,
					// so Java would accept a swap here without error and the mistake would go
					// unnoticed.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_p0);
					__args [1] = new JValue (native_p1);
					global::Com.Belverix.Belverix.Settings __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallObjectMethod  (Handle, id_addParameter_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addParameter", "(Ljava/lang/String;Ljava/lang/String;)Lcom/belverix/Belverix$Settings;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Each NewString result gets its own DeleteLocalRef, and an added string
					// argument would need one here as well.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
			static IntPtr id_addParameter_Ljava_lang_String_Ljava_lang_String_;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings']/method[@name='addParameters' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
			static Delegate cb_addParameters_Ljava_util_Map_;
#pragma warning disable 0169
			static Delegate GetAddParameters_Ljava_util_Map_Handler ()
			{
				if (cb_addParameters_Ljava_util_Map_ == null)
					cb_addParameters_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddParameters_Ljava_util_Map_);
				return cb_addParameters_Ljava_util_Map_;
			}

			/// <summary>
			/// Marshals the map the same way as n_WithParameters_Ljava_util_Map_, but the target
			/// and the result are Settings.
			/// </summary>
			static IntPtr n_AddParameters_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Belverix.Belverix.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Belverix.Belverix.Settings __ret = __this.AddParameters (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			[Register ("addParameters", "(Ljava/util/Map;)Lcom/belverix/Belverix$Settings;", "GetAddParameters_Ljava_util_Map_Handler")]
			public virtual unsafe global::Com.Belverix.Belverix.Settings AddParameters (global::System.Collections.Generic.IDictionary<string, string> p0)
			{
				if (id_addParameters_Ljava_util_Map_ == IntPtr.Zero)
					id_addParameters_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "addParameters", "(Ljava/util/Map;)Lcom/belverix/Belverix$Settings;");
				// The dictionary reaches Java as a map local reference valid for this call only,
				// and the finally block deletes it.
				IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Com.Belverix.Belverix.Settings __ret;
					// Same exact-type test as in the other Settings methods, here against
					// typeof(Settings).
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallObjectMethod  (Handle, id_addParameters_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addParameters", "(Ljava/util/Map;)Lcom/belverix/Belverix$Settings;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			static IntPtr id_addParameters_Ljava_util_Map_;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings']/method[@name='clearParameters' and count(parameter)=0]"
			static Delegate cb_clearParameters;
#pragma warning disable 0169
			static Delegate GetClearParametersHandler ()
			{
				if (cb_clearParameters == null)
					cb_clearParameters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ClearParameters);
				return cb_clearParameters;
			}

			static IntPtr n_ClearParameters (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Belverix.Belverix.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ClearParameters ());
			}
#pragma warning restore 0169

			/// <summary>
			/// No arguments and a Settings result, like Start but on the Settings class.
			/// </summary>
			[Register ("clearParameters", "()Lcom/belverix/Belverix$Settings;", "GetClearParametersHandler")]
			public virtual unsafe global::Com.Belverix.Belverix.Settings ClearParameters ()
			{
				// The id is resolved against the Settings class, so clearParameters must be
				// declared there in Java, or the lookup fails on the first call.
				if (id_clearParameters == IntPtr.Zero)
					id_clearParameters = JNIEnv.GetMethodID (class_ref, "clearParameters", "()Lcom/belverix/Belverix$Settings;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallObjectMethod  (Handle, id_clearParameters), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearParameters", "()Lcom/belverix/Belverix$Settings;")), JniHandleOwnership.TransferLocalRef);
			}
			static IntPtr id_clearParameters;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings']/method[@name='closeOfferWallOnRedirect' and count(parameter)=1 and parameter[1][@type='boolean']]"
			static Delegate cb_closeOfferWallOnRedirect_Z;
#pragma warning disable 0169
			/// <summary>
			/// The delegate type carries a bool directly, because a Java boolean needs no local
			/// reference on its way in.
			/// </summary>
			static Delegate GetCloseOfferWallOnRedirect_ZHandler ()
			{
				if (cb_closeOfferWallOnRedirect_Z == null)
					cb_closeOfferWallOnRedirect_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_CloseOfferWallOnRedirect_Z);
				return cb_closeOfferWallOnRedirect_Z;
			}

			/// <summary>
			/// p0 arrives already converted to bool, so only the target object needs wrapping.
			/// </summary>
			static IntPtr n_CloseOfferWallOnRedirect_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Belverix.Belverix.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.CloseOfferWallOnRedirect (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// (Z) in the descriptor is the JNI code for one boolean parameter.
			/// </summary>
			[Register ("closeOfferWallOnRedirect", "(Z)Lcom/belverix/Belverix$Settings;", "GetCloseOfferWallOnRedirect_ZHandler")]
			public virtual unsafe global::Com.Belverix.Belverix.Settings CloseOfferWallOnRedirect (bool p0)
			{
				if (id_closeOfferWallOnRedirect_Z == IntPtr.Zero)
					id_closeOfferWallOnRedirect_Z = JNIEnv.GetMethodID (class_ref, "closeOfferWallOnRedirect", "(Z)Lcom/belverix/Belverix$Settings;");
				// A bool goes into the JValue by value, so there is no local reference to release
				// and no try/finally.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallObjectMethod  (Handle, id_closeOfferWallOnRedirect_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeOfferWallOnRedirect", "(Z)Lcom/belverix/Belverix$Settings;"), __args), JniHandleOwnership.TransferLocalRef);
			}
			static IntPtr id_closeOfferWallOnRedirect_Z;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings']/method[@name='getUIString' and count(parameter)=1 and parameter[1][@type='com.belverix.Belverix.Settings.UIStringIdentifier']]"
			static Delegate cb_getUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_;
#pragma warning disable 0169
			static Delegate GetGetUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_Handler ()
			{
				if (cb_getUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ == null)
					cb_getUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_);
				return cb_getUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_;
			}

			/// <summary>
			/// Java passes a UIStringIdentifier constant, which is wrapped without ownership and
			/// handed to the override.
			/// </summary>
			static IntPtr n_GetUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Belverix.Belverix.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Belverix.Belverix.Settings.UIStringIdentifier p0 = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
				string __ret = __this.GetUIString (p0);
				// The string result goes back to Java as a new Java string local reference; a null
				// result becomes a Java null.
				return JNIEnv.NewString (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Returns a C# string instead of a wrapped object, as the descriptor ending in
			/// Ljava/lang/String; shows.
			/// </summary>
			[Register ("getUIString", "(Lcom/belverix/Belverix$Settings$UIStringIdentifier;)Ljava/lang/String;", "GetGetUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_Handler")]
			public virtual unsafe string GetUIString (global::Com.Belverix.Belverix.Settings.UIStringIdentifier p0)
			{
				if (id_getUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ == IntPtr.Zero)
					id_getUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ = JNIEnv.GetMethodID (class_ref, "getUIString", "(Lcom/belverix/Belverix$Settings$UIStringIdentifier;)Ljava/lang/String;");
				JValue* __args = stackalloc JValue [1];
				// The identifier is passed by its existing Java handle. No local reference is
				// created, so none is deleted.
				__args [0] = new JValue (p0);
				// GetString with TransferLocalRef converts the Java result and frees its local
				// reference; a Java null gives null.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUIString", "(Lcom/belverix/Belverix$Settings$UIStringIdentifier;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			}
			static IntPtr id_getUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings']/method[@name='notifyUserOnCompletion' and count(parameter)=1 and parameter[1][@type='boolean']]"
			static Delegate cb_notifyUserOnCompletion_Z;
#pragma warning disable 0169
			static Delegate GetNotifyUserOnCompletion_ZHandler ()
			{
				if (cb_notifyUserOnCompletion_Z == null)
					cb_notifyUserOnCompletion_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_NotifyUserOnCompletion_Z);
				return cb_notifyUserOnCompletion_Z;
			}

			static IntPtr n_NotifyUserOnCompletion_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Belverix.Belverix.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.NotifyUserOnCompletion (p0));
			}
#pragma warning restore 0169

			[Register ("notifyUserOnCompletion", "(Z)Lcom/belverix/Belverix$Settings;", "GetNotifyUserOnCompletion_ZHandler")]
			public virtual unsafe global::Com.Belverix.Belverix.Settings NotifyUserOnCompletion (bool p0)
			{
				// Same bool-argument shape as CloseOfferWallOnRedirect; only the Java method name
				// differs.
				if (id_notifyUserOnCompletion_Z == IntPtr.Zero)
					id_notifyUserOnCompletion_Z = JNIEnv.GetMethodID (class_ref, "notifyUserOnCompletion", "(Z)Lcom/belverix/Belverix$Settings;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallObjectMethod  (Handle, id_notifyUserOnCompletion_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyUserOnCompletion", "(Z)Lcom/belverix/Belverix$Settings;"), __args), JniHandleOwnership.TransferLocalRef);
			}
			static IntPtr id_notifyUserOnCompletion_Z;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings']/method[@name='notifyUserOnReward' and count(parameter)=1 and parameter[1][@type='boolean']]"
			static Delegate cb_notifyUserOnReward_Z;
#pragma warning disable 0169
			static Delegate GetNotifyUserOnReward_ZHandler ()
			{
				if (cb_notifyUserOnReward_Z == null)
					cb_notifyUserOnReward_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_NotifyUserOnReward_Z);
				return cb_notifyUserOnReward_Z;
			}

			static IntPtr n_NotifyUserOnReward_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Belverix.Belverix.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.NotifyUserOnReward (p0));
			}
#pragma warning restore 0169

			[Register ("notifyUserOnReward", "(Z)Lcom/belverix/Belverix$Settings;", "GetNotifyUserOnReward_ZHandler")]
			public virtual unsafe global::Com.Belverix.Belverix.Settings NotifyUserOnReward (bool p0)
			{
				// Looked up separately from notifyUserOnCompletion even though the two descriptors
				// are equal; the method name alone selects the Java method.
				if (id_notifyUserOnReward_Z == IntPtr.Zero)
					id_notifyUserOnReward_Z = JNIEnv.GetMethodID (class_ref, "notifyUserOnReward", "(Z)Lcom/belverix/Belverix$Settings;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallObjectMethod  (Handle, id_notifyUserOnReward_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyUserOnReward", "(Z)Lcom/belverix/Belverix$Settings;"), __args), JniHandleOwnership.TransferLocalRef);
			}
			static IntPtr id_notifyUserOnReward_Z;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings']/method[@name='removeParameter' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			static Delegate cb_removeParameter_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetRemoveParameter_Ljava_lang_String_Handler ()
			{
				if (cb_removeParameter_Ljava_lang_String_ == null)
					cb_removeParameter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_RemoveParameter_Ljava_lang_String_);
				return cb_removeParameter_Ljava_lang_String_;
			}

			/// <summary>
			/// Borrows the single string argument from Java and passes the override's Settings
			/// result back as a new local reference.
			/// </summary>
			static IntPtr n_RemoveParameter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Belverix.Belverix.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Belverix.Belverix.Settings __ret = __this.RemoveParameter (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			[Register ("removeParameter", "(Ljava/lang/String;)Lcom/belverix/Belverix$Settings;", "GetRemoveParameter_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Belverix.Belverix.Settings RemoveParameter (string p0)
			{
				if (id_removeParameter_Ljava_lang_String_ == IntPtr.Zero)
					id_removeParameter_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeParameter", "(Ljava/lang/String;)Lcom/belverix/Belverix$Settings;");
				// New Java string for the argument, deleted in the finally block once the Java
				// call has returned or thrown.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Com.Belverix.Belverix.Settings __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallObjectMethod  (Handle, id_removeParameter_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeParameter", "(Ljava/lang/String;)Lcom/belverix/Belverix$Settings;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			static IntPtr id_removeParameter_Ljava_lang_String_;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings']/method[@name='setCustomUIString' and count(parameter)=3 and parameter[1][@type='com.belverix.Belverix.Settings.UIStringIdentifier'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Context']]"
			static Delegate cb_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ILandroid_content_Context_;
#pragma warning disable 0169
			/// <summary>
			/// Two Java overloads share the name setCustomUIString. Each has its own delegate,
			/// handler name and id field, keyed by its full descriptor.
			/// </summary>
			static Delegate GetSetCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ILandroid_content_Context_Handler ()
			{
				if (cb_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ILandroid_content_Context_ == null)
					cb_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ILandroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ILandroid_content_Context_);
				return cb_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ILandroid_content_Context_;
			}

			/// <summary>
			/// Action rather than Func, because the Java method returns void and nothing goes back.
			/// The int arrives by value; the identifier and the Context are wrapped without
			/// ownership.
			/// </summary>
			static void n_SetCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ILandroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
			{
				global::Com.Belverix.Belverix.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Belverix.Belverix.Settings.UIStringIdentifier p0 = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.Content.Context p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.SetCustomUIString (p0, p1, p2);
			}
#pragma warning restore 0169

			[Register ("setCustomUIString", "(Lcom/belverix/Belverix$Settings$UIStringIdentifier;ILandroid/content/Context;)V", "GetSetCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ILandroid_content_Context_Handler")]
			public virtual unsafe void SetCustomUIString (global::Com.Belverix.Belverix.Settings.UIStringIdentifier p0, int p1, global::Android.Content.Context p2)
			{
				if (id_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ILandroid_content_Context_ == IntPtr.Zero)
					id_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ILandroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "setCustomUIString", "(Lcom/belverix/Belverix$Settings$UIStringIdentifier;ILandroid/content/Context;)V");
				// Three slots in descriptor order: identifier, int, Context. The int goes in by
				// value and the two objects by their existing handles, so no local reference is
				// made and no finally block is needed.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// CallVoidMethod and CallNonvirtualVoidMethod return nothing, so this overload
				// yields no Settings to chain on.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ILandroid_content_Context_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomUIString", "(Lcom/belverix/Belverix$Settings$UIStringIdentifier;ILandroid/content/Context;)V"), __args);
			}
			static IntPtr id_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_ILandroid_content_Context_;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings']/method[@name='setCustomUIString' and count(parameter)=2 and parameter[1][@type='com.belverix.Belverix.Settings.UIStringIdentifier'] and parameter[2][@type='java.lang.String']]"
			static Delegate cb_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_Ljava_lang_String_Handler ()
			{
				if (cb_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_Ljava_lang_String_ == null)
					cb_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_Ljava_lang_String_);
				return cb_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_Ljava_lang_String_;
			}

			static void n_SetCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Belverix.Belverix.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Belverix.Belverix.Settings.UIStringIdentifier p0 = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.SetCustomUIString (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// The C# compiler picks between this overload and the (identifier, int, Context) one
			/// by argument types, and each overload's descriptor then decides which Java method
			/// runs.
			/// </summary>
			[Register ("setCustomUIString", "(Lcom/belverix/Belverix$Settings$UIStringIdentifier;Ljava/lang/String;)V", "GetSetCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_Ljava_lang_String_Handler")]
			public virtual unsafe void SetCustomUIString (global::Com.Belverix.Belverix.Settings.UIStringIdentifier p0, string p1)
			{
				if (id_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_Ljava_lang_String_ == IntPtr.Zero)
					id_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCustomUIString", "(Lcom/belverix/Belverix$Settings$UIStringIdentifier;Ljava/lang/String;)V");
				// Only the string needs a new local reference; the identifier goes in by its
				// handle.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				try {
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (native_p1);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomUIString", "(Lcom/belverix/Belverix$Settings$UIStringIdentifier;Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
			static IntPtr id_setCustomUIString_Lcom_belverix_Belverix_Settings_UIStringIdentifier_Ljava_lang_String_;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings']/method[@name='setCustomUIStrings' and count(parameter)=2 and parameter[1][@type='java.util.EnumMap&lt;com.belverix.Belverix.Settings.UIStringIdentifier, java.lang.String&gt;'] and parameter[2][@type='android.content.Context']]"
			static Delegate cb_setCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_;
#pragma warning disable 0169
			static Delegate GetSetCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_Handler ()
			{
				if (cb_setCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_ == null)
					cb_setCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_);
				return cb_setCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_;
			}

			static void n_SetCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Belverix.Belverix.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Java hands over the map as a plain Java.Util.EnumMap wrapper, with no key or
				// value types on the C# side.
				global::Java.Util.EnumMap p0 = global::Java.Lang.Object.GetObject<global::Java.Util.EnumMap> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.Content.Context p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.SetCustomUIStrings (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// p0 is untyped in C#. The compiler does not check that its keys are
			/// UIStringIdentifier constants or that its values are strings, so a wrong map compiles
			/// and only the Java side can reject it.
			/// </summary>
			[Register ("setCustomUIStrings", "(Ljava/util/EnumMap;Landroid/content/Context;)V", "GetSetCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_Handler")]
			public virtual unsafe void SetCustomUIStrings (global::Java.Util.EnumMap p0, global::Android.Content.Context p1)
			{
				if (id_setCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_ == IntPtr.Zero)
					id_setCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "setCustomUIStrings", "(Ljava/util/EnumMap;Landroid/content/Context;)V");
				// Both arguments go in by their existing handles, leaving no local references to
				// free.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomUIStrings", "(Ljava/util/EnumMap;Landroid/content/Context;)V"), __args);
			}
			static IntPtr id_setCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings']/method[@name='setCustomUIStrings' and count(parameter)=1 and parameter[1][@type='java.util.EnumMap&lt;com.belverix.Belverix.Settings.UIStringIdentifier, java.lang.String&gt;']]"
			static Delegate cb_setCustomUIStrings_Ljava_util_EnumMap_;
#pragma warning disable 0169
			static Delegate GetSetCustomUIStrings_Ljava_util_EnumMap_Handler ()
			{
				if (cb_setCustomUIStrings_Ljava_util_EnumMap_ == null)
					cb_setCustomUIStrings_Ljava_util_EnumMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCustomUIStrings_Ljava_util_EnumMap_);
				return cb_setCustomUIStrings_Ljava_util_EnumMap_;
			}

			static void n_SetCustomUIStrings_Ljava_util_EnumMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Belverix.Belverix.Settings __this = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Util.EnumMap p0 = global::Java.Lang.Object.GetObject<global::Java.Util.EnumMap> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SetCustomUIStrings (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// One-argument overload of setCustomUIStrings without a Context; it marshals the map
			/// the same way as the two-argument one.
			/// </summary>
			[Register ("setCustomUIStrings", "(Ljava/util/EnumMap;)V", "GetSetCustomUIStrings_Ljava_util_EnumMap_Handler")]
			public virtual unsafe void SetCustomUIStrings (global::Java.Util.EnumMap p0)
			{
				if (id_setCustomUIStrings_Ljava_util_EnumMap_ == IntPtr.Zero)
					id_setCustomUIStrings_Ljava_util_EnumMap_ = JNIEnv.GetMethodID (class_ref, "setCustomUIStrings", "(Ljava/util/EnumMap;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCustomUIStrings_Ljava_util_EnumMap_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomUIStrings", "(Ljava/util/EnumMap;)V"), __args);
			}
			static IntPtr id_setCustomUIStrings_Ljava_util_EnumMap_;


			// Metadata.xml XPath class reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']"
			[global::Android.Runtime.Register ("com/belverix/Belverix$Settings$UIStringIdentifier", DoNotGenerateAcw=true)]
			public sealed class UIStringIdentifier : global::Java.Lang.Enum {


				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='DISMISS_ERROR_DIALOG']"
				[Register ("DISMISS_ERROR_DIALOG")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier DismissErrorDialog {
					// Each constant getter reads its Java static field through the enum's own
					// class_ref and wraps the result. Only the field id is cached; the constant is
					// fetched again on every read.
					get {
						if (DISMISS_ERROR_DIALOG_jfieldId == IntPtr.Zero)
							DISMISS_ERROR_DIALOG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DISMISS_ERROR_DIALOG", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DISMISS_ERROR_DIALOG_jfieldId);
						// The wrapper takes over the local reference returned by
						// GetStaticObjectField.
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr DISMISS_ERROR_DIALOG_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='ERROR_DIALOG_TITLE']"
				[Register ("ERROR_DIALOG_TITLE")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier ErrorDialogTitle {
					get {
						// The field name string must match the Java constant's name exactly, or
						// GetStaticFieldID fails on the first read.
						if (ERROR_DIALOG_TITLE_jfieldId == IntPtr.Zero)
							ERROR_DIALOG_TITLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_DIALOG_TITLE", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_DIALOG_TITLE_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr ERROR_DIALOG_TITLE_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='ERROR_LOADING_OFFERWALL']"
				[Register ("ERROR_LOADING_OFFERWALL")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier ErrorLoadingOfferwall {
					get {
						if (ERROR_LOADING_OFFERWALL_jfieldId == IntPtr.Zero)
							ERROR_LOADING_OFFERWALL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_LOADING_OFFERWALL", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_LOADING_OFFERWALL_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr ERROR_LOADING_OFFERWALL_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='ERROR_LOADING_OFFERWALL_NO_INTERNET_CONNECTION']"
				[Register ("ERROR_LOADING_OFFERWALL_NO_INTERNET_CONNECTION")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier ErrorLoadingOfferwallNoInternetConnection {
					get {
						if (ERROR_LOADING_OFFERWALL_NO_INTERNET_CONNECTION_jfieldId == IntPtr.Zero)
							ERROR_LOADING_OFFERWALL_NO_INTERNET_CONNECTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_LOADING_OFFERWALL_NO_INTERNET_CONNECTION", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_LOADING_OFFERWALL_NO_INTERNET_CONNECTION_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr ERROR_LOADING_OFFERWALL_NO_INTERNET_CONNECTION_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='ERROR_PLAY_STORE_UNAVAILABLE']"
				[Register ("ERROR_PLAY_STORE_UNAVAILABLE")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier ErrorPlayStoreUnavailable {
					get {
						if (ERROR_PLAY_STORE_UNAVAILABLE_jfieldId == IntPtr.Zero)
							ERROR_PLAY_STORE_UNAVAILABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_PLAY_STORE_UNAVAILABLE", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_PLAY_STORE_UNAVAILABLE_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr ERROR_PLAY_STORE_UNAVAILABLE_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='GENERIC_ERROR']"
				[Register ("GENERIC_ERROR")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier GenericError {
					get {
						// Same getter shape as the other constants. Each constant keeps its own id
						// field, so copying a getter without renaming the field would cache one
						// constant's id for another.
						if (GENERIC_ERROR_jfieldId == IntPtr.Zero)
							GENERIC_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GENERIC_ERROR", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GENERIC_ERROR_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr GENERIC_ERROR_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='LOADING_INTERSTITIAL']"
				[Register ("LOADING_INTERSTITIAL")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier LoadingInterstitial {
					get {
						if (LOADING_INTERSTITIAL_jfieldId == IntPtr.Zero)
							LOADING_INTERSTITIAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOADING_INTERSTITIAL", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LOADING_INTERSTITIAL_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr LOADING_INTERSTITIAL_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='LOADING_OFFERWALL']"
				[Register ("LOADING_OFFERWALL")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier LoadingOfferwall {
					get {
						if (LOADING_OFFERWALL_jfieldId == IntPtr.Zero)
							LOADING_OFFERWALL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOADING_OFFERWALL", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LOADING_OFFERWALL_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr LOADING_OFFERWALL_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='RV_ALERT_DIALOG_CLOSE_VIDEO_TEXT']"
				[Register ("RV_ALERT_DIALOG_CLOSE_VIDEO_TEXT")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier RvAlertDialogCloseVideoText {
					get {
						if (RV_ALERT_DIALOG_CLOSE_VIDEO_TEXT_jfieldId == IntPtr.Zero)
							RV_ALERT_DIALOG_CLOSE_VIDEO_TEXT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RV_ALERT_DIALOG_CLOSE_VIDEO_TEXT", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RV_ALERT_DIALOG_CLOSE_VIDEO_TEXT_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr RV_ALERT_DIALOG_CLOSE_VIDEO_TEXT_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='RV_ALERT_DIALOG_EXIT_VIDEO_TEXT']"
				[Register ("RV_ALERT_DIALOG_EXIT_VIDEO_TEXT")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier RvAlertDialogExitVideoText {
					get {
						if (RV_ALERT_DIALOG_EXIT_VIDEO_TEXT_jfieldId == IntPtr.Zero)
							RV_ALERT_DIALOG_EXIT_VIDEO_TEXT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RV_ALERT_DIALOG_EXIT_VIDEO_TEXT", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RV_ALERT_DIALOG_EXIT_VIDEO_TEXT_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr RV_ALERT_DIALOG_EXIT_VIDEO_TEXT_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='RV_ALERT_DIALOG_MESSAGE']"
				[Register ("RV_ALERT_DIALOG_MESSAGE")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier RvAlertDialogMessage {
					get {
						if (RV_ALERT_DIALOG_MESSAGE_jfieldId == IntPtr.Zero)
							RV_ALERT_DIALOG_MESSAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RV_ALERT_DIALOG_MESSAGE", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RV_ALERT_DIALOG_MESSAGE_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr RV_ALERT_DIALOG_MESSAGE_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='RV_ALERT_DIALOG_RESUME_VIDEO_TEXT']"
				[Register ("RV_ALERT_DIALOG_RESUME_VIDEO_TEXT")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier RvAlertDialogResumeVideoText {
					get {
						if (RV_ALERT_DIALOG_RESUME_VIDEO_TEXT_jfieldId == IntPtr.Zero)
							RV_ALERT_DIALOG_RESUME_VIDEO_TEXT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RV_ALERT_DIALOG_RESUME_VIDEO_TEXT", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RV_ALERT_DIALOG_RESUME_VIDEO_TEXT_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr RV_ALERT_DIALOG_RESUME_VIDEO_TEXT_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='RV_ALERT_DIALOG_TITLE']"
				[Register ("RV_ALERT_DIALOG_TITLE")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier RvAlertDialogTitle {
					get {
						if (RV_ALERT_DIALOG_TITLE_jfieldId == IntPtr.Zero)
							RV_ALERT_DIALOG_TITLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RV_ALERT_DIALOG_TITLE", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RV_ALERT_DIALOG_TITLE_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr RV_ALERT_DIALOG_TITLE_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='RV_CLICKTHROUGH_HINT']"
				[Register ("RV_CLICKTHROUGH_HINT")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier RvClickthroughHint {
					get {
						if (RV_CLICKTHROUGH_HINT_jfieldId == IntPtr.Zero)
							RV_CLICKTHROUGH_HINT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RV_CLICKTHROUGH_HINT", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RV_CLICKTHROUGH_HINT_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr RV_CLICKTHROUGH_HINT_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='RV_ERROR_DIALOG_BUTTON_TITLE_DISMISS']"
				[Register ("RV_ERROR_DIALOG_BUTTON_TITLE_DISMISS")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier RvErrorDialogButtonTitleDismiss {
					get {
						if (RV_ERROR_DIALOG_BUTTON_TITLE_DISMISS_jfieldId == IntPtr.Zero)
							RV_ERROR_DIALOG_BUTTON_TITLE_DISMISS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RV_ERROR_DIALOG_BUTTON_TITLE_DISMISS", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RV_ERROR_DIALOG_BUTTON_TITLE_DISMISS_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr RV_ERROR_DIALOG_BUTTON_TITLE_DISMISS_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='RV_ERROR_DIALOG_MESSAGE_DEFAULT']"
				[Register ("RV_ERROR_DIALOG_MESSAGE_DEFAULT")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier RvErrorDialogMessageDefault {
					get {
						if (RV_ERROR_DIALOG_MESSAGE_DEFAULT_jfieldId == IntPtr.Zero)
							RV_ERROR_DIALOG_MESSAGE_DEFAULT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RV_ERROR_DIALOG_MESSAGE_DEFAULT", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RV_ERROR_DIALOG_MESSAGE_DEFAULT_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr RV_ERROR_DIALOG_MESSAGE_DEFAULT_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='RV_ERROR_DIALOG_MESSAGE_OFFLINE']"
				[Register ("RV_ERROR_DIALOG_MESSAGE_OFFLINE")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier RvErrorDialogMessageOffline {
					get {
						if (RV_ERROR_DIALOG_MESSAGE_OFFLINE_jfieldId == IntPtr.Zero)
							RV_ERROR_DIALOG_MESSAGE_OFFLINE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RV_ERROR_DIALOG_MESSAGE_OFFLINE", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RV_ERROR_DIALOG_MESSAGE_OFFLINE_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr RV_ERROR_DIALOG_MESSAGE_OFFLINE_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='RV_ERROR_DIALOG_TITLE']"
				[Register ("RV_ERROR_DIALOG_TITLE")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier RvErrorDialogTitle {
					get {
						if (RV_ERROR_DIALOG_TITLE_jfieldId == IntPtr.Zero)
							RV_ERROR_DIALOG_TITLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RV_ERROR_DIALOG_TITLE", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RV_ERROR_DIALOG_TITLE_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr RV_ERROR_DIALOG_TITLE_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='RV_FORFEIT_DIALOG_TITLE']"
				[Register ("RV_FORFEIT_DIALOG_TITLE")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier RvForfeitDialogTitle {
					get {
						if (RV_FORFEIT_DIALOG_TITLE_jfieldId == IntPtr.Zero)
							RV_FORFEIT_DIALOG_TITLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RV_FORFEIT_DIALOG_TITLE", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RV_FORFEIT_DIALOG_TITLE_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr RV_FORFEIT_DIALOG_TITLE_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='RV_LOADING_MESSAGE']"
				[Register ("RV_LOADING_MESSAGE")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier RvLoadingMessage {
					get {
						if (RV_LOADING_MESSAGE_jfieldId == IntPtr.Zero)
							RV_LOADING_MESSAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RV_LOADING_MESSAGE", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RV_LOADING_MESSAGE_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr RV_LOADING_MESSAGE_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='RV_REWARD_NOTIFICATION']"
				[Register ("RV_REWARD_NOTIFICATION")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier RvRewardNotification {
					get {
						if (RV_REWARD_NOTIFICATION_jfieldId == IntPtr.Zero)
							RV_REWARD_NOTIFICATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RV_REWARD_NOTIFICATION", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RV_REWARD_NOTIFICATION_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr RV_REWARD_NOTIFICATION_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='VCS_COINS_NOTIFICATION']"
				[Register ("VCS_COINS_NOTIFICATION")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier VcsCoinsNotification {
					get {
						if (VCS_COINS_NOTIFICATION_jfieldId == IntPtr.Zero)
							VCS_COINS_NOTIFICATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VCS_COINS_NOTIFICATION", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VCS_COINS_NOTIFICATION_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr VCS_COINS_NOTIFICATION_jfieldId;

				// Metadata.xml XPath field reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/field[@name='VCS_DEFAULT_CURRENCY']"
				[Register ("VCS_DEFAULT_CURRENCY")]
				public static global::Com.Belverix.Belverix.Settings.UIStringIdentifier VcsDefaultCurrency {
					get {
						if (VCS_DEFAULT_CURRENCY_jfieldId == IntPtr.Zero)
							VCS_DEFAULT_CURRENCY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VCS_DEFAULT_CURRENCY", "Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VCS_DEFAULT_CURRENCY_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}
				static IntPtr VCS_DEFAULT_CURRENCY_jfieldId;
				/// <summary>
				/// Declared with new so that the enum resolves its own Java class, not that of
				/// Settings or Belverix. Every constant getter depends on this handle.
				/// </summary>
				internal new static IntPtr java_class_handle;
				/// <summary>
				/// Resolved separately from Settings.class_ref and Belverix.class_ref, because each
				/// constant getter and static call below needs the enum's own class.
				/// </summary>
				internal new static IntPtr class_ref {
					get {
						// Nested Java classes use $ in their JNI names:
						// Belverix$Settings$UIStringIdentifier is UIStringIdentifier inside
						// Settings inside Belverix.
						return JNIEnv.FindClass ("com/belverix/Belverix$Settings$UIStringIdentifier", ref java_class_handle);
					}
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				/// <summary>
				/// UIStringIdentifier is sealed, so GetType() can never be a subclass of this type.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return typeof (UIStringIdentifier); }
				}

				// This constructor is called when we're wrapping a JNI object reference
				internal UIStringIdentifier (IntPtr javaReference, JniHandleOwnership transfer) : 
						base (javaReference, transfer)
				{
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("valueOf", "(Ljava/lang/String;)Lcom/belverix/Belverix$Settings$UIStringIdentifier;", "")]
				public static unsafe global::Com.Belverix.Belverix.Settings.UIStringIdentifier ValueOf (string p0)
				{
					// valueOf is static on the Java enum class and maps a constant name to its
					// constant; for example, ValueOf("GENERIC_ERROR") gives the constant that
					// GenericError also reads.
					if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
						id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
					// Java's Enum.valueOf rejects an unknown name with IllegalArgumentException
					// and a null name with NullPointerException. Either reaches the caller as a
					// managed exception, and the finally block still frees the string.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					try {
						JValue* __args = stackalloc JValue [1];
						__args [0] = new JValue (native_p0);
						// TransferLocalRef lets the wrapper take over the returned reference.
						global::Com.Belverix.Belverix.Settings.UIStringIdentifier __ret = global::Java.Lang.Object.GetObject<global::Com.Belverix.Belverix.Settings.UIStringIdentifier> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
						return __ret;
					} finally {
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
				static IntPtr id_valueOf_Ljava_lang_String_;

				// Metadata.xml XPath method reference: path="/api/package[@name='com.belverix']/class[@name='Belverix.Settings.UIStringIdentifier']/method[@name='values' and count(parameter)=0]"
				[Register ("values", "()[Lcom/belverix/Belverix$Settings$UIStringIdentifier;", "")]
				public static unsafe global::Com.Belverix.Belverix.Settings.UIStringIdentifier[] Values ()
				{
					// Static method id for values, looked up once against the enum class.
					if (id_values == IntPtr.Zero)
						id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/belverix/Belverix$Settings$UIStringIdentifier;");
					// values() returns a new Java array on every call, in declaration order.
					// GetArray converts it into a managed array of UIStringIdentifier wrappers,
					// and TransferLocalRef frees the local reference to the Java array.
					return (global::Com.Belverix.Belverix.Settings.UIStringIdentifier[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Belverix.Belverix.Settings.UIStringIdentifier));
				}
				/// <summary>
				/// Cached static method id for values.
				/// </summary>
				static IntPtr id_values;
			}

		}
	}
}

#pragma warning restore 1591
