/*
 * Lets C# code call a Java ad adapter class and lets C# subclasses supply adapter behaviour that
 * Java then calls back into. Each Java method has two halves. One is a C# member that caches a JNI
 * method ID and calls the method on Handle. The other is a static n_ callback, built into a
 * delegate on first request, that Java uses to reach a C# override. Calls go virtually when
 * GetType() equals ThresholdType and nonvirtually into ThresholdClass otherwise. The static ID and
 * delegate caches are shared by every instance, and each JNI local reference made for an argument
 * is released in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Dravevia.Mediationsdk {
	/// <summary>
	/// <para>The main logic of the adapter needs to be implemented by adding logic to a class that extends this class. </para>
	/// </summary>
	/// <remarks>
	///   <para>The main logic of the adapter needs to be implemented by adding logic to a class that extends this class. <para>SDK runs in background thread so all adapter method calls are on the background thread with the exception of the log methods </para><para>The ISwitch options are true and return value is being ignored </para><para>This loads the core sdk version that the adapter is compatible to </para> </para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/dravevia/mediationsdk/AbstractAdapter", DoNotGenerateAcw=true)]
	public abstract class AbstractAdapter : global::Java.Lang.Object, global::Com.Dravevia.Mediationsdk.Logger.ILoggingApi, global::Com.Dravevia.Mediationsdk.Sdk.IBaseApi {
		/// <summary>
		/// JNI field ID for the Java mPlacementHolder field. It stays zero until MPlacementHolder
		/// is first read or written, and after that every instance reuses it.
		/// </summary>
		static IntPtr mPlacementHolder_jfieldId;
		/// <summary>
		/// Cache slot that FindClass fills with the Java class reference on the first read of
		/// class_ref. Zero means the class has not been looked up yet.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static  IntPtr class_ref {
			get {
				// FindClass receives the cache by ref, so the lookup happens once and later reads
				// return the stored reference.
				return JNIEnv.FindClass ("com/dravevia/mediationsdk/AbstractAdapter", ref java_class_handle);
			}
		}

		/// <summary>
		/// Every wrapper below compares GetType() against ThresholdType and, when they differ,
		/// sends the call to the implementation in this class instead of using virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Because the class is abstract, an instance built in C# always has a subclass as its
		/// runtime type. Unless that subclass overrides ThresholdType, the wrappers therefore take
		/// the nonvirtual branch for it.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractAdapter); }
		}

		/// <summary>
		/// Cached ID of the Java constructor that takes two strings. It is looked up only on the
		/// path that builds an instance of exactly this type.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// <para>Constructs a new AbstractAdapter instance </para>
		/// </summary>
		/// <remarks>
		///   <para>Constructs a new AbstractAdapter instance </para>
		/// </remarks>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe AbstractAdapter (string? p0, string? p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object already exists for this instance, for example
			// when Java created it first and the C# peer is being attached. In that case no second
			// Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become JNI local references before the try, so the finally block
			// releases them whether construction succeeds or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The two-slot argument array lives on the stack and is valid only for the calls
				// inside this try.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// For a subclass, the Java object is created from the subclass's own Java type, so
				// Java calls on it reach the subclass's C# overrides. The return skips the
				// base-type path below.
				if (GetType () != typeof (AbstractAdapter)) {
					// TransferLocalRef lets the peer take over the local reference that
					// StartCreateInstance returns and keep it as its handle.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs with both string arguments only after the handle
					// is set. The Java object is therefore complete before the C# constructor body
					// ends.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;)V", __args);
					return;
				}

				// The constructor ID is resolved once and reused by later constructions of this
				// exact type.
				if (id_ctor_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;)V");
				// Same two-step creation as the subclass branch, but the object is allocated from
				// the bound Java class itself.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				// The Java constructor has already received both strings, so deleting them here
				// stops each construction from holding two extra local references in the current
				// JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
		/// <summary>
		/// Wraps an existing Java object. The transfer value decides whether this peer takes over
		/// javaReference or leaves it with the caller.
		/// </summary>
		protected AbstractAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Delegate that Java uses for getCoreSDKVersion. It is created on the first request and
		/// kept for the life of the process.
		/// </summary>
		static Delegate? cb_getCoreSDKVersion;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on CoreSDKVersion names this method. The runtime calls it when it
		/// binds the Java native method, and the null check means one wrapper delegate serves every
		/// binding.
		/// </summary>
		static Delegate GetGetCoreSDKVersionHandler ()
		{
			if (cb_getCoreSDKVersion == null)
				cb_getCoreSDKVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCoreSDKVersion);
			return cb_getCoreSDKVersion;
		}

		/// <summary>
		/// Runs when Java calls getCoreSDKVersion on the peer of a C# subclass. It finds the
		/// managed object for native__this and returns its string to Java as a new Java string
		/// reference.
		/// </summary>
		static IntPtr n_GetCoreSDKVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.CoreSDKVersion);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so each concrete adapter must supply it. Java reads reach the override only
		/// through n_GetCoreSDKVersion.
		/// </summary>
		public abstract string? CoreSDKVersion {
			[global::Android.Runtime.Register ("getCoreSDKVersion", "()Ljava/lang/String;", "GetGetCoreSDKVersionHandler")]
			get;
		}

		/// <summary>
		/// Same lazy delegate pattern as the one above, here for isInterstitialSupported.
		/// </summary>
		static Delegate? cb_isInterstitialSupported;
#pragma warning disable 0169
		static Delegate GetIsInterstitialSupportedHandler ()
		{
			if (cb_isInterstitialSupported == null)
				cb_isInterstitialSupported = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInterstitialSupported);
			return cb_isInterstitialSupported;
		}

		/// <summary>
		/// Forwards a Java isInterstitialSupported call to the managed property, so a subclass
		/// override decides the answer Java sees.
		/// </summary>
		static bool n_IsInterstitialSupported (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInterstitialSupported;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached virtual method ID. The nonvirtual branch below does not use it and looks up its
		/// ID from ThresholdClass on each read.
		/// </summary>
		static IntPtr id_isInterstitialSupported;
		/// <summary>
		/// <para>The SDK will call this method to check if the current Adapter supports Interstitial </para>
		/// </summary>
		/// <returns>
		///  true if the Adapter supports Interstitial
		/// </returns>
		/// <remarks>
		///   <para>The SDK will call this method to check if the current Adapter supports Interstitial </para>
		/// </remarks>
		/// <java-name>
		/// isInterstitialSupported
		/// </java-name>
		protected virtual unsafe bool IsInterstitialSupported {
			[global::Android.Runtime.Register ("isInterstitialSupported", "()Z", "GetIsInterstitialSupportedHandler")]
			get {
				// The virtual ID is resolved on the first read only. Later reads skip the JNI
				// lookup.
				if (id_isInterstitialSupported == IntPtr.Zero)
					id_isInterstitialSupported = JNIEnv.GetMethodID (class_ref, "isInterstitialSupported", "()Z");
				// The virtual call runs when the object is exactly ThresholdType. Otherwise the
				// nonvirtual call runs the Java class's own method, so an override that reads
				// base.IsInterstitialSupported gets the Java value instead of being called again
				// through Java.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isInterstitialSupported);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInterstitialSupported", "()Z"));
			}
		}

		static Delegate? cb_isOfferwallSupported;
#pragma warning disable 0169
		static Delegate GetIsOfferwallSupportedHandler ()
		{
			if (cb_isOfferwallSupported == null)
				cb_isOfferwallSupported = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOfferwallSupported);
			return cb_isOfferwallSupported;
		}

		/// <summary>
		/// Java-to-C# entry for isOfferwallSupported. The JNI boolean result is the managed
		/// property's value, so a subclass override is what Java reads.
		/// </summary>
		static bool n_IsOfferwallSupported (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsOfferwallSupported;
		}
#pragma warning restore 0169

		static IntPtr id_isOfferwallSupported;
		/// <summary>
		/// <para>The SDK will call this method to check if the current Adapter supports Offerwall </para>
		/// </summary>
		/// <returns>
		///  true if the Adapter supports Offerwall
		/// </returns>
		/// <remarks>
		///   <para>The SDK will call this method to check if the current Adapter supports Offerwall </para>
		/// </remarks>
		/// <java-name>
		/// isOfferwallSupported
		/// </java-name>
		protected virtual unsafe bool IsOfferwallSupported {
			[global::Android.Runtime.Register ("isOfferwallSupported", "()Z", "GetIsOfferwallSupportedHandler")]
			get {
				if (id_isOfferwallSupported == IntPtr.Zero)
					id_isOfferwallSupported = JNIEnv.GetMethodID (class_ref, "isOfferwallSupported", "()Z");
				// Same dispatch rule as IsInterstitialSupported: the Java class's own method runs
				// whenever the object's type is not exactly ThresholdType.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isOfferwallSupported);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOfferwallSupported", "()Z"));
			}
		}

		static Delegate? cb_isRVInitFinished;
#pragma warning disable 0169
		static Delegate GetIsRVInitFinishedHandler ()
		{
			if (cb_isRVInitFinished == null)
				cb_isRVInitFinished = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRVInitFinished);
			return cb_isRVInitFinished;
		}

		/// <summary>
		/// Java-to-C# entry for isRVInitFinished. It returns whatever the managed property reports,
		/// so a subclass that overrides the property decides when Java considers initialization
		/// finished.
		/// </summary>
		static bool n_IsRVInitFinished (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsRVInitFinished;
		}
#pragma warning restore 0169

		static IntPtr id_isRVInitFinished;
		/// <summary>
		/// <para>The SDK will call this method to check if <ul><li>RV initialization is finished</li><li>Set it to the class via {@link #setRvInitStatus(boolean)} </li>
		/// </para>
		/// </summary>
		/// <returns>
		///  true if the Adapter init has finished and false if there are still ongoing contact with the network
		/// </returns>
		/// <remarks>
		///   <para>The SDK will call this method to check if <ul><li>RV initialization is finished</li><li>Set it to the class via {@link #setRvInitStatus(boolean)} </li> </para>
		/// </remarks>
		/// <java-name>
		/// isRVInitFinished
		/// </java-name>
		protected virtual unsafe bool IsRVInitFinished {
			[global::Android.Runtime.Register ("isRVInitFinished", "()Z", "GetIsRVInitFinishedHandler")]
			get {
				if (id_isRVInitFinished == IntPtr.Zero)
					id_isRVInitFinished = JNIEnv.GetMethodID (class_ref, "isRVInitFinished", "()Z");
				// Reads the Java-side state through JNI. This wrapper stores no copy of the flag.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isRVInitFinished);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRVInitFinished", "()Z"));
			}
		}

		static Delegate? cb_isRVInitSucceed;
#pragma warning disable 0169
		static Delegate GetIsRVInitSucceedHandler ()
		{
			if (cb_isRVInitSucceed == null)
				cb_isRVInitSucceed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRVInitSucceed);
			return cb_isRVInitSucceed;
		}

		/// <summary>
		/// Java-to-C# entry for isRVInitSucceed, forwarding to the managed property of the resolved
		/// instance.
		/// </summary>
		static bool n_IsRVInitSucceed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsRVInitSucceed;
		}
#pragma warning restore 0169

		static IntPtr id_isRVInitSucceed;
		/// <summary>
		/// <para>The SDK will call this method to check if <ul><li>RV initialization has succeed</li><li>Set it to the class via {@link #setRvInitStatus(boolean)} </li>
		/// </para>
		/// </summary>
		/// <returns>
		///  true if the Adapter init has succeed and false if there are still ongoing contact with the network or failed to connect
		/// </returns>
		/// <remarks>
		///   <para>The SDK will call this method to check if <ul><li>RV initialization has succeed</li><li>Set it to the class via {@link #setRvInitStatus(boolean)} </li> </para>
		/// </remarks>
		/// <java-name>
		/// isRVInitSucceed
		/// </java-name>
		protected virtual unsafe bool IsRVInitSucceed {
			[global::Android.Runtime.Register ("isRVInitSucceed", "()Z", "GetIsRVInitSucceedHandler")]
			get {
				if (id_isRVInitSucceed == IntPtr.Zero)
					id_isRVInitSucceed = JNIEnv.GetMethodID (class_ref, "isRVInitSucceed", "()Z");
				// Returns the Java method's boolean directly. A subclass override that reads base
				// gets the Java class's value through the nonvirtual call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isRVInitSucceed);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRVInitSucceed", "()Z"));
			}
		}

		static Delegate? cb_isRewardedVideoSupported;
#pragma warning disable 0169
		static Delegate GetIsRewardedVideoSupportedHandler ()
		{
			if (cb_isRewardedVideoSupported == null)
				cb_isRewardedVideoSupported = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRewardedVideoSupported);
			return cb_isRewardedVideoSupported;
		}

		/// <summary>
		/// Java-to-C# entry for isRewardedVideoSupported, forwarding to the managed property of the
		/// resolved instance.
		/// </summary>
		static bool n_IsRewardedVideoSupported (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsRewardedVideoSupported;
		}
#pragma warning restore 0169

		static IntPtr id_isRewardedVideoSupported;
		/// <summary>
		/// <para>The SDK will call this method to check if the current Adapter supports RV </para>
		/// </summary>
		/// <returns>
		///  True if the Adapter supports RV, false otherwise
		/// </returns>
		/// <remarks>
		///   <para>The SDK will call this method to check if the current Adapter supports RV </para>
		/// </remarks>
		/// <java-name>
		/// isRewardedVideoSupported
		/// </java-name>
		protected virtual unsafe bool IsRewardedVideoSupported {
			[global::Android.Runtime.Register ("isRewardedVideoSupported", "()Z", "GetIsRewardedVideoSupportedHandler")]
			get {
				if (id_isRewardedVideoSupported == IntPtr.Zero)
					id_isRewardedVideoSupported = JNIEnv.GetMethodID (class_ref, "isRewardedVideoSupported", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isRewardedVideoSupported);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRewardedVideoSupported", "()Z"));
			}
		}

		static Delegate? cb_getMaxVideosPerIteration;
#pragma warning disable 0169
		static Delegate GetGetMaxVideosPerIterationHandler ()
		{
			if (cb_getMaxVideosPerIteration == null)
				cb_getMaxVideosPerIteration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxVideosPerIteration);
			return cb_getMaxVideosPerIteration;
		}

		/// <summary>
		/// Java-to-C# entry for getMaxVideosPerIteration. The int from the subclass's override is
		/// returned to Java unchanged.
		/// </summary>
		static int n_GetMaxVideosPerIteration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MaxVideosPerIteration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract with no JNI body, so the value comes only from a concrete subclass.
		/// </summary>
		public abstract int MaxVideosPerIteration {
			[global::Android.Runtime.Register ("getMaxVideosPerIteration", "()I", "GetGetMaxVideosPerIterationHandler")]
			get;
		}

		static Delegate? cb_getNumberOfVideosPlayed;
#pragma warning disable 0169
		static Delegate GetGetNumberOfVideosPlayedHandler ()
		{
			if (cb_getNumberOfVideosPlayed == null)
				cb_getNumberOfVideosPlayed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumberOfVideosPlayed);
			return cb_getNumberOfVideosPlayed;
		}

		/// <summary>
		/// Java-to-C# entry for getNumberOfVideosPlayed, returning the managed property so an
		/// override can report its own count.
		/// </summary>
		static int n_GetNumberOfVideosPlayed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NumberOfVideosPlayed;
		}
#pragma warning restore 0169

		static IntPtr id_getNumberOfVideosPlayed;
		/// <summary>
		/// <para>Used for reporting the number of RVs played </para>
		/// </summary>
		/// <returns>
		///  The number of RVs played
		/// </returns>
		/// <remarks>
		///   <para>Used for reporting the number of RVs played </para>
		/// </remarks>
		/// <java-name>
		/// getNumberOfVideosPlayed
		/// </java-name>
		public virtual unsafe int NumberOfVideosPlayed {
			[global::Android.Runtime.Register ("getNumberOfVideosPlayed", "()I", "GetGetNumberOfVideosPlayedHandler")]
			get {
				// The count is read from Java on every access. This wrapper keeps no count of its
				// own.
				if (id_getNumberOfVideosPlayed == IntPtr.Zero)
					id_getNumberOfVideosPlayed = JNIEnv.GetMethodID (class_ref, "getNumberOfVideosPlayed", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getNumberOfVideosPlayed);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumberOfVideosPlayed", "()I"));
			}
		}

		static Delegate? cb_getProviderName;
#pragma warning disable 0169
		static Delegate GetGetProviderNameHandler ()
		{
			if (cb_getProviderName == null)
				cb_getProviderName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProviderName);
			return cb_getProviderName;
		}

		/// <summary>
		/// Java-to-C# entry for getProviderName. The managed string is turned into a new Java
		/// string reference that becomes Java's return value.
		/// </summary>
		static IntPtr n_GetProviderName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ProviderName);
		}
#pragma warning restore 0169

		static IntPtr id_getProviderName;
		/// <summary>
		/// <para>Used for reporting which Provider's SDK version is in use </para>
		/// </summary>
		/// <returns>
		///  The provider name
		/// </returns>
		/// <remarks>
		///   <para>Used for reporting which Provider's SDK version is in use </para>
		/// </remarks>
		/// <java-name>
		/// getProviderName
		/// </java-name>
		public virtual unsafe string? ProviderName {
			[global::Android.Runtime.Register ("getProviderName", "()Ljava/lang/String;", "GetGetProviderNameHandler")]
			get {
				if (id_getProviderName == IntPtr.Zero)
					id_getProviderName = JNIEnv.GetMethodID (class_ref, "getProviderName", "()Ljava/lang/String;");
				// CallObjectMethod yields a local reference to a Java string. GetString with
				// TransferLocalRef converts it to a C# string and releases that reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProviderName), JniHandleOwnership.TransferLocalRef)!;
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProviderName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getRewardedVideoPriority;
#pragma warning disable 0169
		static Delegate GetGetRewardedVideoPriorityHandler ()
		{
			if (cb_getRewardedVideoPriority == null)
				cb_getRewardedVideoPriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRewardedVideoPriority);
			return cb_getRewardedVideoPriority;
		}

		/// <summary>
		/// Java-to-C# entry for the getter half of RewardedVideoPriority.
		/// </summary>
		static int n_GetRewardedVideoPriority (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RewardedVideoPriority;
		}

		/// <summary>
		/// The setter needs its own delegate because Java exposes the priority as two separate
		/// methods, one taking an int and returning nothing.
		/// </summary>
		static Delegate? cb_setRewardedVideoPriority_I;
#pragma warning disable 0169
		static Delegate GetSetRewardedVideoPriority_IHandler ()
		{
			if (cb_setRewardedVideoPriority_I == null)
				cb_setRewardedVideoPriority_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRewardedVideoPriority_I);
			return cb_setRewardedVideoPriority_I;
		}

		/// <summary>
		/// Java's int argument is assigned to the managed property, so a subclass override of the
		/// setter sees each value Java sets.
		/// </summary>
		static void n_SetRewardedVideoPriority_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RewardedVideoPriority = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate cached IDs for the Java getter and setter. Each is resolved the first time its
		/// accessor runs.
		/// </summary>
		static IntPtr id_getRewardedVideoPriority;
		static IntPtr id_setRewardedVideoPriority_I;
		public virtual unsafe int RewardedVideoPriority {
			[global::Android.Runtime.Register ("getRewardedVideoPriority", "()I", "GetGetRewardedVideoPriorityHandler")]
			get {
				if (id_getRewardedVideoPriority == IntPtr.Zero)
					id_getRewardedVideoPriority = JNIEnv.GetMethodID (class_ref, "getRewardedVideoPriority", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getRewardedVideoPriority);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRewardedVideoPriority", "()I"));
			}
			// The setter follows the same dispatch rule as the getter, so an override's base
			// assignment reaches the Java setter.
			[global::Android.Runtime.Register ("setRewardedVideoPriority", "(I)V", "GetSetRewardedVideoPriority_IHandler")]
			set {
				if (id_setRewardedVideoPriority_I == IntPtr.Zero)
					id_setRewardedVideoPriority_I = JNIEnv.GetMethodID (class_ref, "setRewardedVideoPriority", "(I)V");
				// A one-slot stack array is enough because the Java setter takes a single int.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setRewardedVideoPriority_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRewardedVideoPriority", "(I)V"), __args);
			}
		}

		static Delegate? cb_getUrl;
#pragma warning disable 0169
		static Delegate GetGetUrlHandler ()
		{
			if (cb_getUrl == null)
				cb_getUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUrl);
			return cb_getUrl;
		}

		static IntPtr n_GetUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java-to-C# entry for getUrl. It returns a new Java string reference built from the
			// managed Url.
			return JNIEnv.NewString (__this.Url);
		}
#pragma warning restore 0169

		static IntPtr id_getUrl;
		/// <summary>
		/// <para>Each adapter needs to return the url in build time </para>
		/// </summary>
		/// <returns>
		///  the url
		/// </returns>
		/// <remarks>
		///   <para>Each adapter needs to return the url in build time </para>
		/// </remarks>
		/// <java-name>
		/// getUrl
		/// </java-name>
		protected virtual unsafe string? Url {
			[global::Android.Runtime.Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler")]
			get {
				if (id_getUrl == IntPtr.Zero)
					id_getUrl = JNIEnv.GetMethodID (class_ref, "getUrl", "()Ljava/lang/String;");
				// The returned Java string's local reference is released by GetString once it has
				// been converted.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUrl), JniHandleOwnership.TransferLocalRef)!;
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUrl", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getVersion;
#pragma warning disable 0169
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVersion);
			return cb_getVersion;
		}

		static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java-to-C# entry for getVersion, handing Java a new string reference built from the
			// abstract Version property.
			return JNIEnv.NewString (__this.Version);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so the value always comes from a concrete subclass.
		/// </summary>
		public abstract string? Version {
			[global::Android.Runtime.Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
			get;
		}

		static Delegate? cb_cancelTimer;
#pragma warning disable 0169
		static Delegate GetCancelTimerHandler ()
		{
			if (cb_cancelTimer == null)
				cb_cancelTimer = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelTimer);
			return cb_cancelTimer;
		}

		/// <summary>
		/// Java-to-C# entry for cancelTimer. It takes no arguments and returns nothing, so it only
		/// resolves the instance and calls CancelTimer.
		/// </summary>
		static void n_CancelTimer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelTimer ();
		}
#pragma warning restore 0169

		static IntPtr id_cancelTimer;
		/// <remarks>
		///   <para>The SDK will call this method to cancel an ongoing timer </para>
		/// </remarks>
		/// <java-name>
		/// cancelTimer
		/// </java-name>
		[global::Android.Runtime.Register ("cancelTimer", "()V", "GetCancelTimerHandler")]
		protected virtual unsafe void CancelTimer ()
		{
			if (id_cancelTimer == IntPtr.Zero)
				id_cancelTimer = JNIEnv.GetMethodID (class_ref, "cancelTimer", "()V");
			// An override of CancelTimer that calls base reaches the Java implementation through
			// the nonvirtual branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_cancelTimer);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelTimer", "()V"));
		}

		static Delegate? cb_increaseNumberOfVideosPlayed;
#pragma warning disable 0169
		static Delegate GetIncreaseNumberOfVideosPlayedHandler ()
		{
			if (cb_increaseNumberOfVideosPlayed == null)
				cb_increaseNumberOfVideosPlayed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_IncreaseNumberOfVideosPlayed);
			return cb_increaseNumberOfVideosPlayed;
		}

		/// <summary>
		/// Java-to-C# entry for increaseNumberOfVideosPlayed, forwarding the call to the managed
		/// method.
		/// </summary>
		static void n_IncreaseNumberOfVideosPlayed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IncreaseNumberOfVideosPlayed ();
		}
#pragma warning restore 0169

		static IntPtr id_increaseNumberOfVideosPlayed;
		/// <remarks>
		///   <para>This method is called by AbstractSmash for increasing the number of ads played. </para>
		/// </remarks>
		/// <java-name>
		/// increaseNumberOfVideosPlayed
		/// </java-name>
		[global::Android.Runtime.Register ("increaseNumberOfVideosPlayed", "()V", "GetIncreaseNumberOfVideosPlayedHandler")]
		public virtual unsafe void IncreaseNumberOfVideosPlayed ()
		{
			// The method ID is resolved once. Each later call is a single JNI void invocation with
			// no arguments.
			if (id_increaseNumberOfVideosPlayed == IntPtr.Zero)
				id_increaseNumberOfVideosPlayed = JNIEnv.GetMethodID (class_ref, "increaseNumberOfVideosPlayed", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_increaseNumberOfVideosPlayed);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "increaseNumberOfVideosPlayed", "()V"));
		}

		static Delegate? cb_isVersionSupported_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetIsVersionSupported_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_isVersionSupported_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_isVersionSupported_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_IsVersionSupported_Ljava_lang_String_Ljava_util_Map_);
			return cb_isVersionSupported_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Java-to-C# entry for isVersionSupported. It converts the Java version string and Java
		/// map into C# values, calls the managed method, then returns a new local reference to the
		/// result's Java object as Java's return value.
		/// </summary>
		static IntPtr n_IsVersionSupported_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves Java's argument references alone, because the caller still owns
			// them during the callback.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Java map is wrapped as a C# dictionary of string lists without taking over
			// Java's reference to it.
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>>? p1 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.IsVersionSupported (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isVersionSupported_Ljava_lang_String_Ljava_util_Map_;
		/// <summary>
		/// <para>For each ad unit type the SDK will call this method to check if the adapter supports the version of the provider SDK </para>
		/// </summary>
		/// <returns>
		///  If the version is supported (null if supported, non-null if not)
		/// </returns>
		/// <param name="p0">
		///   <para>The version of the provider SDK the adapter is ‘connected’ to </para>
		///  </param>
		/// <param name="p1">
		///   <para>The various versions that each ad unit type supports. </para>
		///  </param>
		/// <remarks>
		///   <para>For each ad unit type the SDK will call this method to check if the adapter supports the version of the provider SDK </para>
		/// </remarks>
		/// <java-name>
		/// isVersionSupported
		/// </java-name>
		[global::Android.Runtime.Register ("isVersionSupported", "(Ljava/lang/String;Ljava/util/Map;)Lcom/dravevia/mediationsdk/logger/DraveviaError;", "GetIsVersionSupported_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe global::Com.Dravevia.Mediationsdk.Logger.DraveviaError? IsVersionSupported (string? p0, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>>? p1)
		{
			// The lookup uses the full JNI signature, which includes the Java return type, so it
			// must match the Java method exactly.
			if (id_isVersionSupported_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_isVersionSupported_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "isVersionSupported", "(Ljava/lang/String;Ljava/util/Map;)Lcom/dravevia/mediationsdk/logger/DraveviaError;");
			// Both arguments become local references: the string through NewString and the
			// dictionary through a Java map handle. The finally block deletes them after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The Java result is wrapped with TransferLocalRef, so the wrapper takes over the
				// returned reference. Going by the documented contract, null means the version is
				// supported.
				global::Com.Dravevia.Mediationsdk.Logger.DraveviaError? __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaError> (JNIEnv.CallObjectMethod  (Handle, id_isVersionSupported_Ljava_lang_String_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaError> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isVersionSupported", "(Ljava/lang/String;Ljava/util/Map;)Lcom/dravevia/mediationsdk/logger/DraveviaError;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Deleting both argument references stops each check from leaving two local
				// references in the JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate? cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetLog_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_IHandler ()
		{
			if (cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I == null)
				cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_Log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I);
			return cb_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I;
		}

		/// <summary>
		/// Java-to-C# entry for log. It converts the tag object and message string and passes the
		/// int level through unchanged to the managed Log.
		/// </summary>
		static void n_Log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag? p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The message is copied into a C# string without taking over Java's reference, which
			// the Java caller still owns.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Log (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I;
		/// <java-name>
		/// log
		/// </java-name>
		[global::Android.Runtime.Register ("log", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;I)V", "GetLog_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_IHandler")]
		protected virtual unsafe void Log (global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag? p0, string? p1, int p2)
		{
			if (id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I == IntPtr.Zero)
				id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "log", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;I)V");
			// Only the message needs a new local reference. The tag is passed below through the
			// handle it already has.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				// The tag goes into the argument slot as its existing Java handle, so no extra
				// reference is created for it.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_log_Lcom_dravevia_mediationsdk_logger_DraveviaLogger_DraveviaTag_Ljava_lang_String_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "log", "(Lcom/dravevia/mediationsdk/logger/DraveviaLogger$DraveviaTag;Ljava/lang/String;I)V"), __args);
			} finally {
				// Only the string reference made above is deleted; the tag's handle is left to its
				// wrapper.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate? cb_resetNumberOfVideosPlayed;
#pragma warning disable 0169
		static Delegate GetResetNumberOfVideosPlayedHandler ()
		{
			if (cb_resetNumberOfVideosPlayed == null)
				cb_resetNumberOfVideosPlayed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetNumberOfVideosPlayed);
			return cb_resetNumberOfVideosPlayed;
		}

		/// <summary>
		/// Java-to-C# entry for resetNumberOfVideosPlayed, forwarding the call to the managed
		/// method.
		/// </summary>
		static void n_ResetNumberOfVideosPlayed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ResetNumberOfVideosPlayed ();
		}
#pragma warning restore 0169

		static IntPtr id_resetNumberOfVideosPlayed;
		/// <remarks>
		///   <para>Reset the number of video played </para>
		/// </remarks>
		/// <java-name>
		/// resetNumberOfVideosPlayed
		/// </java-name>
		[global::Android.Runtime.Register ("resetNumberOfVideosPlayed", "()V", "GetResetNumberOfVideosPlayedHandler")]
		public virtual unsafe void ResetNumberOfVideosPlayed ()
		{
			if (id_resetNumberOfVideosPlayed == IntPtr.Zero)
				id_resetNumberOfVideosPlayed = JNIEnv.GetMethodID (class_ref, "resetNumberOfVideosPlayed", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_resetNumberOfVideosPlayed);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resetNumberOfVideosPlayed", "()V"));
		}

		static Delegate? cb_setInterstitialSupport_Z;
#pragma warning disable 0169
		static Delegate GetSetInterstitialSupport_ZHandler ()
		{
			if (cb_setInterstitialSupport_Z == null)
				cb_setInterstitialSupport_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetInterstitialSupport_Z);
			return cb_setInterstitialSupport_Z;
		}

		/// <summary>
		/// Java-to-C# entry for setInterstitialSupport. The JNI boolean is passed to the managed
		/// method as is.
		/// </summary>
		static void n_SetInterstitialSupport_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetInterstitialSupport (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setInterstitialSupport_Z;
		/// <remarks>
		///   <para>Setter for “isInterstitialSupported” </para>
		/// </remarks>
		/// <java-name>
		/// setInterstitialSupport
		/// </java-name>
		[global::Android.Runtime.Register ("setInterstitialSupport", "(Z)V", "GetSetInterstitialSupport_ZHandler")]
		protected virtual unsafe void SetInterstitialSupport (bool p0)
		{
			if (id_setInterstitialSupport_Z == IntPtr.Zero)
				id_setInterstitialSupport_Z = JNIEnv.GetMethodID (class_ref, "setInterstitialSupport", "(Z)V");
			// The boolean is packed into a one-slot stack array, which is the form the JNI call
			// needs.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setInterstitialSupport_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInterstitialSupport", "(Z)V"), __args);
		}

		static Delegate? cb_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_;
#pragma warning disable 0169
		static Delegate GetSetLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_Handler ()
		{
			if (cb_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_ == null)
				cb_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_);
			return cb_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_;
		}

		/// <summary>
		/// Java-to-C# entry for setLogListener. The Java listener is wrapped as an ILogListener,
		/// leaving Java's reference with the caller.
		/// </summary>
		static void n_SetLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dravevia.Mediationsdk.Logger.ILogListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Logger.ILogListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLogListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_;
		/// <remarks>
		///   <para>This adapter will need to accept LogListener interface The adapter should route the reported message upon which the adapter receives the log message based on the level using either: adaptersDebug(), adaptersInfo , adaptersVerbose() </para>
		/// </remarks>
		/// <java-name>
		/// setLogListener
		/// </java-name>
		[global::Android.Runtime.Register ("setLogListener", "(Lcom/dravevia/mediationsdk/logger/LogListener;)V", "GetSetLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_Handler")]
		public virtual unsafe void SetLogListener (global::Com.Dravevia.Mediationsdk.Logger.ILogListener? p0)
		{
			// Both the LogEvent add and remove accessors call this method, so the listener Java
			// holds can change as handlers come and go.
			if (id_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_ == IntPtr.Zero)
				id_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_ = JNIEnv.GetMethodID (class_ref, "setLogListener", "(Lcom/dravevia/mediationsdk/logger/LogListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The listener is passed through the handle it already has, so nothing is allocated or
			// released here.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setLogListener_Lcom_dravevia_mediationsdk_logger_LogListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLogListener", "(Lcom/dravevia/mediationsdk/logger/LogListener;)V"), __args);
		}

		static Delegate? cb_setOfferwallSupport_Z;
#pragma warning disable 0169
		static Delegate GetSetOfferwallSupport_ZHandler ()
		{
			if (cb_setOfferwallSupport_Z == null)
				cb_setOfferwallSupport_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetOfferwallSupport_Z);
			return cb_setOfferwallSupport_Z;
		}

		/// <summary>
		/// Java-to-C# entry for setOfferwallSupport, forwarding the boolean to the managed method.
		/// </summary>
		static void n_SetOfferwallSupport_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetOfferwallSupport (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setOfferwallSupport_Z;
		/// <remarks>
		///   <para>Setter for “isOfferwallSupported” </para>
		/// </remarks>
		/// <java-name>
		/// setOfferwallSupport
		/// </java-name>
		[global::Android.Runtime.Register ("setOfferwallSupport", "(Z)V", "GetSetOfferwallSupport_ZHandler")]
		protected virtual unsafe void SetOfferwallSupport (bool p0)
		{
			if (id_setOfferwallSupport_Z == IntPtr.Zero)
				id_setOfferwallSupport_Z = JNIEnv.GetMethodID (class_ref, "setOfferwallSupport", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOfferwallSupport_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOfferwallSupport", "(Z)V"), __args);
		}

		static Delegate? cb_setPlacementsHolder_Lcom_dravevia_mediationsdk_model_PlacementsHolder_;
#pragma warning disable 0169
		static Delegate GetSetPlacementsHolder_Lcom_dravevia_mediationsdk_model_PlacementsHolder_Handler ()
		{
			if (cb_setPlacementsHolder_Lcom_dravevia_mediationsdk_model_PlacementsHolder_ == null)
				cb_setPlacementsHolder_Lcom_dravevia_mediationsdk_model_PlacementsHolder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPlacementsHolder_Lcom_dravevia_mediationsdk_model_PlacementsHolder_);
			return cb_setPlacementsHolder_Lcom_dravevia_mediationsdk_model_PlacementsHolder_;
		}

		/// <summary>
		/// Java-to-C# entry for setPlacementsHolder, wrapping the Java placements object before
		/// calling the managed method.
		/// </summary>
		static void n_SetPlacementsHolder_Lcom_dravevia_mediationsdk_model_PlacementsHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dravevia.Mediationsdk.Model.PlacementsHolder? p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Model.PlacementsHolder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPlacementsHolder (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setPlacementsHolder_Lcom_dravevia_mediationsdk_model_PlacementsHolder_;
		/// <remarks>
		///   <para>Setter for the PlacementsHolder </para>
		/// </remarks>
		/// <java-name>
		/// setPlacementsHolder
		/// </java-name>
		[global::Android.Runtime.Register ("setPlacementsHolder", "(Lcom/dravevia/mediationsdk/model/PlacementsHolder;)V", "GetSetPlacementsHolder_Lcom_dravevia_mediationsdk_model_PlacementsHolder_Handler")]
		public virtual unsafe void SetPlacementsHolder (global::Com.Dravevia.Mediationsdk.Model.PlacementsHolder? p0)
		{
			if (id_setPlacementsHolder_Lcom_dravevia_mediationsdk_model_PlacementsHolder_ == IntPtr.Zero)
				id_setPlacementsHolder_Lcom_dravevia_mediationsdk_model_PlacementsHolder_ = JNIEnv.GetMethodID (class_ref, "setPlacementsHolder", "(Lcom/dravevia/mediationsdk/model/PlacementsHolder;)V");
			JValue* __args = stackalloc JValue [1];
			// The placements object is passed through its existing handle, so the call creates no
			// local reference to clean up.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setPlacementsHolder_Lcom_dravevia_mediationsdk_model_PlacementsHolder_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPlacementsHolder", "(Lcom/dravevia/mediationsdk/model/PlacementsHolder;)V"), __args);
		}

		/// <summary>
		/// <para>Called by the Adapter Base to fill the class member mPlacementHolder</para><para> </para>
		/// </summary>
		/// <remarks>
		///   <para>Called by the Adapter Base to fill the class member mPlacementHolder</para><para> </para>
		/// </remarks>
		/// <java-name>
		/// mPlacementHolder
		/// </java-name>
		[global::Android.Runtime.Register ("mPlacementHolder")]
		protected global::Com.Dravevia.Mediationsdk.Model.PlacementsHolder? MPlacementHolder {
			// Reads the Java field directly rather than calling a Java getter, so a subclass
			// cannot intercept the read by overriding a method.
			get {
				if (mPlacementHolder_jfieldId == IntPtr.Zero)
					mPlacementHolder_jfieldId = JNIEnv.GetFieldID (class_ref, "mPlacementHolder", "Lcom/dravevia/mediationsdk/model/PlacementsHolder;");
				// GetObjectField returns a new local reference. TransferLocalRef in the next step
				// makes the wrapper take it over.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mPlacementHolder_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Model.PlacementsHolder> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the Java field directly, bypassing SetPlacementsHolder and any override of
			// it.
			set {
				if (mPlacementHolder_jfieldId == IntPtr.Zero)
					mPlacementHolder_jfieldId = JNIEnv.GetFieldID (class_ref, "mPlacementHolder", "Lcom/dravevia/mediationsdk/model/PlacementsHolder;");

				// The value is turned into a local reference for the field write, and the finally
				// block deletes it once the field holds its own reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mPlacementHolder_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate? cb_setRVInitStatus_Z;
#pragma warning disable 0169
		static Delegate GetSetRVInitStatus_ZHandler ()
		{
			if (cb_setRVInitStatus_Z == null)
				cb_setRVInitStatus_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRVInitStatus_Z);
			return cb_setRVInitStatus_Z;
		}

		/// <summary>
		/// Java-to-C# entry for setRVInitStatus, forwarding the boolean to the managed method.
		/// </summary>
		static void n_SetRVInitStatus_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRVInitStatus (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setRVInitStatus_Z;
		/// <remarks>
		///   <para>Setter for the RV initialization state </para>
		/// </remarks>
		/// <java-name>
		/// setRVInitStatus
		/// </java-name>
		[global::Android.Runtime.Register ("setRVInitStatus", "(Z)V", "GetSetRVInitStatus_ZHandler")]
		protected virtual unsafe void SetRVInitStatus (bool p0)
		{
			// Once resolved, the ID is reused for every later status change on any instance.
			if (id_setRVInitStatus_Z == IntPtr.Zero)
				id_setRVInitStatus_Z = JNIEnv.GetMethodID (class_ref, "setRVInitStatus", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setRVInitStatus_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRVInitStatus", "(Z)V"), __args);
		}

		static Delegate? cb_setRewardedVideoSupport_Z;
#pragma warning disable 0169
		static Delegate GetSetRewardedVideoSupport_ZHandler ()
		{
			if (cb_setRewardedVideoSupport_Z == null)
				cb_setRewardedVideoSupport_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetRewardedVideoSupport_Z);
			return cb_setRewardedVideoSupport_Z;
		}

		/// <summary>
		/// Java-to-C# entry for setRewardedVideoSupport, forwarding the boolean to the managed
		/// method.
		/// </summary>
		static void n_SetRewardedVideoSupport_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRewardedVideoSupport (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setRewardedVideoSupport_Z;
		/// <remarks>
		///   <para>The SDK will call this method at the load time for setting the RV support (Optional parameter. A fallback implementation can set this) </para>
		/// </remarks>
		/// <java-name>
		/// setRewardedVideoSupport
		/// </java-name>
		[global::Android.Runtime.Register ("setRewardedVideoSupport", "(Z)V", "GetSetRewardedVideoSupport_ZHandler")]
		protected virtual unsafe void SetRewardedVideoSupport (bool p0)
		{
			if (id_setRewardedVideoSupport_Z == IntPtr.Zero)
				id_setRewardedVideoSupport_Z = JNIEnv.GetMethodID (class_ref, "setRewardedVideoSupport", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setRewardedVideoSupport_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRewardedVideoSupport", "(Z)V"), __args);
		}

		static Delegate? cb_setRewardedVideoTimeout_I;
#pragma warning disable 0169
		static Delegate GetSetRewardedVideoTimeout_IHandler ()
		{
			if (cb_setRewardedVideoTimeout_I == null)
				cb_setRewardedVideoTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRewardedVideoTimeout_I);
			return cb_setRewardedVideoTimeout_I;
		}

		/// <summary>
		/// Java-to-C# entry for setRewardedVideoTimeout. The int arrives from Java and is passed to
		/// the managed method unchanged.
		/// </summary>
		static void n_SetRewardedVideoTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRewardedVideoTimeout (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setRewardedVideoTimeout_I;
		/// <remarks>
		///   <para>Setter for the RV initialization timeout </para>
		/// </remarks>
		/// <java-name>
		/// setRewardedVideoTimeout
		/// </java-name>
		[global::Android.Runtime.Register ("setRewardedVideoTimeout", "(I)V", "GetSetRewardedVideoTimeout_IHandler")]
		public virtual unsafe void SetRewardedVideoTimeout (int p0)
		{
			if (id_setRewardedVideoTimeout_I == IntPtr.Zero)
				id_setRewardedVideoTimeout_I = JNIEnv.GetMethodID (class_ref, "setRewardedVideoTimeout", "(I)V");
			// The timeout int goes into a one-slot stack array for the JNI void call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setRewardedVideoTimeout_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRewardedVideoTimeout", "(I)V"), __args);
		}

		static Delegate? cb_startTimer_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_;
#pragma warning disable 0169
		static Delegate GetStartTimer_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_Handler ()
		{
			if (cb_startTimer_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_ == null)
				cb_startTimer_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartTimer_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_);
			return cb_startTimer_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_;
		}

		/// <summary>
		/// Java-to-C# entry for startTimer. It wraps the Java rewarded-video manager listener
		/// before calling the managed StartTimer.
		/// </summary>
		static void n_StartTimer_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartTimer (p0);
		}
#pragma warning restore 0169

		static IntPtr id_startTimer_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_;
		/// <remarks>
		///   <para>The SDK will call this method to start and stop an RV timer </para>
		/// </remarks>
		/// <java-name>
		/// startTimer
		/// </java-name>
		[global::Android.Runtime.Register ("startTimer", "(Lcom/dravevia/mediationsdk/sdk/RewardedVideoManagerListener;)V", "GetStartTimer_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_Handler")]
		protected virtual unsafe void StartTimer (global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener? p0)
		{
			if (id_startTimer_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_ == IntPtr.Zero)
				id_startTimer_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_ = JNIEnv.GetMethodID (class_ref, "startTimer", "(Lcom/dravevia/mediationsdk/sdk/RewardedVideoManagerListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The listener is passed through its existing handle, so no local reference is made or
			// deleted.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_startTimer_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startTimer", "(Lcom/dravevia/mediationsdk/sdk/RewardedVideoManagerListener;)V"), __args);
		}

		static Delegate? cb_validateConfigBeforeInitAndCallInitFailForInvalid_Lcom_dravevia_mediationsdk_config_AbstractAdapterConfig_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_;
#pragma warning disable 0169
		static Delegate GetValidateConfigBeforeInitAndCallInitFailForInvalid_Lcom_dravevia_mediationsdk_config_AbstractAdapterConfig_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_Handler ()
		{
			if (cb_validateConfigBeforeInitAndCallInitFailForInvalid_Lcom_dravevia_mediationsdk_config_AbstractAdapterConfig_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_ == null)
				cb_validateConfigBeforeInitAndCallInitFailForInvalid_Lcom_dravevia_mediationsdk_config_AbstractAdapterConfig_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ValidateConfigBeforeInitAndCallInitFailForInvalid_Lcom_dravevia_mediationsdk_config_AbstractAdapterConfig_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_);
			return cb_validateConfigBeforeInitAndCallInitFailForInvalid_Lcom_dravevia_mediationsdk_config_AbstractAdapterConfig_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_;
		}

		/// <summary>
		/// Java-to-C# entry for validateConfigBeforeInitAndCallInitFailForInvalid. It wraps the
		/// config and listener, calls the managed method, and returns a new local reference to the
		/// result's Java object.
		/// </summary>
		static IntPtr n_ValidateConfigBeforeInitAndCallInitFailForInvalid_Lcom_dravevia_mediationsdk_config_AbstractAdapterConfig_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dravevia.Mediationsdk.Config.AbstractAdapterConfig? p0 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Config.AbstractAdapterConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener? p1 = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The local reference made here becomes Java's return value, so it is not deleted in
			// this callback.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ValidateConfigBeforeInitAndCallInitFailForInvalid (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_validateConfigBeforeInitAndCallInitFailForInvalid_Lcom_dravevia_mediationsdk_config_AbstractAdapterConfig_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_;
		/// <param name="p0">
		///   <para>The adapterConfig </para>
		///  </param>
		/// <param name="p1">
		///   <para>The rvManager listener </para>
		///  </param>
		/// <java-name>
		/// validateConfigBeforeInitAndCallInitFailForInvalid
		/// </java-name>
		[global::Android.Runtime.Register ("validateConfigBeforeInitAndCallInitFailForInvalid", "(Lcom/dravevia/mediationsdk/config/AbstractAdapterConfig;Lcom/dravevia/mediationsdk/sdk/RewardedVideoManagerListener;)Lcom/dravevia/mediationsdk/config/ConfigValidationResult;", "GetValidateConfigBeforeInitAndCallInitFailForInvalid_Lcom_dravevia_mediationsdk_config_AbstractAdapterConfig_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_Handler")]
		protected virtual unsafe global::Com.Dravevia.Mediationsdk.Config.ConfigValidationResult? ValidateConfigBeforeInitAndCallInitFailForInvalid (global::Com.Dravevia.Mediationsdk.Config.AbstractAdapterConfig? p0, global::Com.Dravevia.Mediationsdk.Sdk.IRewardedVideoManagerListener? p1)
		{
			if (id_validateConfigBeforeInitAndCallInitFailForInvalid_Lcom_dravevia_mediationsdk_config_AbstractAdapterConfig_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_ == IntPtr.Zero)
				id_validateConfigBeforeInitAndCallInitFailForInvalid_Lcom_dravevia_mediationsdk_config_AbstractAdapterConfig_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_ = JNIEnv.GetMethodID (class_ref, "validateConfigBeforeInitAndCallInitFailForInvalid", "(Lcom/dravevia/mediationsdk/config/AbstractAdapterConfig;Lcom/dravevia/mediationsdk/sdk/RewardedVideoManagerListener;)Lcom/dravevia/mediationsdk/config/ConfigValidationResult;");
			// Both object arguments use their existing handles, so this method has no finally
			// block.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The Java result's reference is handed to the wrapper through TransferLocalRef in
			// either branch.
			global::Com.Dravevia.Mediationsdk.Config.ConfigValidationResult? __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Config.ConfigValidationResult> (JNIEnv.CallObjectMethod  (Handle, id_validateConfigBeforeInitAndCallInitFailForInvalid_Lcom_dravevia_mediationsdk_config_AbstractAdapterConfig_Lcom_dravevia_mediationsdk_sdk_RewardedVideoManagerListener_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.Config.ConfigValidationResult> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validateConfigBeforeInitAndCallInitFailForInvalid", "(Lcom/dravevia/mediationsdk/config/AbstractAdapterConfig;Lcom/dravevia/mediationsdk/sdk/RewardedVideoManagerListener;)Lcom/dravevia/mediationsdk/config/ConfigValidationResult;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

#pragma warning disable 0169, 0649
		/// <summary>
		/// Weak reference to the listener implementor behind LogEvent. Because it is weak, the
		/// event does not keep the implementor alive through this field.
		/// </summary>
		WeakReference? weak_implementor_SetLogListener;

		/// <summary>
		/// Exposes the log listener as a C# event. Handlers are gathered on one implementor object
		/// that is registered with Java through SetLogListener.
		/// </summary>
		public event EventHandler<global::Com.Dravevia.Mediationsdk.Logger.LogEventArgs> LogEvent {
			add {
				// When no live implementor exists, the helper creates one with the factory below,
				// registers it through SetLogListener and stores it in the weak field. The new
				// handler is then added to it.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Dravevia.Mediationsdk.Logger.ILogListener, global::Com.Dravevia.Mediationsdk.Logger.ILogListenerImplementor>(
						ref weak_implementor_SetLogListener,
						__CreateILogListenerImplementor,
						SetLogListener,
						__h => __h.Handler += value);
			}
			remove {
				// Removes the handler. When the implementor is left with no handlers, the listener
				// is cleared by calling SetLogListener with null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Dravevia.Mediationsdk.Logger.ILogListener, global::Com.Dravevia.Mediationsdk.Logger.ILogListenerImplementor>(
						ref weak_implementor_SetLogListener,
						global::Com.Dravevia.Mediationsdk.Logger.ILogListenerImplementor.__IsEmpty,
						__v => SetLogListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory that the event helper calls when it needs a new implementor. Passing this ties
		/// the implementor to this adapter.
		/// </summary>
		global::Com.Dravevia.Mediationsdk.Logger.ILogListenerImplementor __CreateILogListenerImplementor ()
		{
			return new global::Com.Dravevia.Mediationsdk.Logger.ILogListenerImplementor (this);
		}
#pragma warning restore 0169, 0649

		static Delegate? cb_onPause_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetOnPause_Landroid_app_Activity_Handler ()
		{
			if (cb_onPause_Landroid_app_Activity_ == null)
				cb_onPause_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPause_Landroid_app_Activity_);
			return cb_onPause_Landroid_app_Activity_;
		}

		/// <summary>
		/// Java-to-C# entry for onPause. It wraps the Java activity and calls the abstract OnPause
		/// of the concrete adapter.
		/// </summary>
		static void n_OnPause_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPause (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so every concrete adapter handles pause itself. Java reaches the override only
		/// through n_OnPause_Landroid_app_Activity_.
		/// </summary>
		[global::Android.Runtime.Register ("onPause", "(Landroid/app/Activity;)V", "GetOnPause_Landroid_app_Activity_Handler")]
		public abstract void OnPause (global::Android.App.Activity? p0);

		static Delegate? cb_onResume_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetOnResume_Landroid_app_Activity_Handler ()
		{
			if (cb_onResume_Landroid_app_Activity_ == null)
				cb_onResume_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResume_Landroid_app_Activity_);
			return cb_onResume_Landroid_app_Activity_;
		}

		/// <summary>
		/// Java-to-C# entry for onResume. It wraps the activity without taking over Java's
		/// reference.
		/// </summary>
		static void n_OnResume_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResume (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so resume handling is supplied by each concrete adapter.
		/// </summary>
		[global::Android.Runtime.Register ("onResume", "(Landroid/app/Activity;)V", "GetOnResume_Landroid_app_Activity_Handler")]
		public abstract void OnResume (global::Android.App.Activity? p0);

		static Delegate? cb_release_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetRelease_Landroid_app_Activity_Handler ()
		{
			if (cb_release_Landroid_app_Activity_ == null)
				cb_release_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Release_Landroid_app_Activity_);
			return cb_release_Landroid_app_Activity_;
		}

		/// <summary>
		/// Java-to-C# entry for release. It wraps the activity and forwards the call to the
		/// abstract Release.
		/// </summary>
		static void n_Release_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.App.Activity? p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Release (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so each concrete adapter decides what Release frees.
		/// </summary>
		[global::Android.Runtime.Register ("release", "(Landroid/app/Activity;)V", "GetRelease_Landroid_app_Activity_Handler")]
		public abstract void Release (global::Android.App.Activity? p0);

		static Delegate? cb_setAge_I;
#pragma warning disable 0169
		static Delegate GetSetAge_IHandler ()
		{
			if (cb_setAge_I == null)
				cb_setAge_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAge_I);
			return cb_setAge_I;
		}

		/// <summary>
		/// Java-to-C# entry for setAge. The int passes through unchanged.
		/// </summary>
		static void n_SetAge_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAge (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so each adapter handles the age value in its own way.
		/// </summary>
		[global::Android.Runtime.Register ("setAge", "(I)V", "GetSetAge_IHandler")]
		public abstract void SetAge (int p0);

		static Delegate? cb_setGender_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetGender_Ljava_lang_String_Handler ()
		{
			if (cb_setGender_Ljava_lang_String_ == null)
				cb_setGender_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGender_Ljava_lang_String_);
			return cb_setGender_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-C# entry for setGender. It converts the Java string argument and forwards it.
		/// </summary>
		static void n_SetGender_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dravevia.Mediationsdk.AbstractAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Dravevia.Mediationsdk.AbstractAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java's string reference stays with the caller; only its characters are copied into a
			// C# string.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGender (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so each adapter handles the gender value in its own way.
		/// </summary>
		[global::Android.Runtime.Register ("setGender", "(Ljava/lang/String;)V", "GetSetGender_Ljava_lang_String_Handler")]
		public abstract void SetGender (string? p0);

	}
}
