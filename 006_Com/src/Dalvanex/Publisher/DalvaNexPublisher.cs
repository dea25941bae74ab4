/*
 * Exposes a Java class and its nested Java enum to C# by forwarding each call through JNI. Each
 * static method looks up its JNI method ID on first use, keeps it in a static field tied to one
 * Java name and signature, packs its arguments into a stack-allocated JValue array and calls the
 * Java method on the class reference from class_ref. C# strings and dictionaries become Java local
 * references before the call and are released in a finally block. Returned Java objects and
 * strings are taken over with TransferLocalRef, so the wrapper owns the returned reference. The
 * nested UIStringIdentifier wraps the enum constants the same way, and those constants are the
 * keys passed to GetUIString and the SetCustomUIString overloads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Dalvanex.Publisher
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']"
	[global::Android.Runtime.Register ("com/dalvanex/publisher/DalvaNexPublisher", DoNotGenerateAcw=true)]
	public class DalvaNexPublisher : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class reference once class_ref has resolved it. The new modifier hides
		/// the same-named member of Java.Lang.Object, so this type keeps its own handle and does
		/// not share the base class's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by its JNI name and passes java_class_handle by reference so the
		/// lookup result is kept there. Every method ID in this class is looked up against this
		/// reference, and every static call is made on it, so a wrong class name here would break
		/// all members at once.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dalvanex/publisher/DalvaNexPublisher", ref java_class_handle);
			}
		}

		/// <summary>
		/// Paired with ThresholdType, this tells the Java.Lang.Object base which Java class and
		/// managed type this wrapper stands for. The base uses the pair to tell an instance of
		/// exactly this type from an instance of a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Stays typeof(DalvaNexPublisher) even in a subclass, so for a subclass instance GetType()
		/// and this value differ.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DalvaNexPublisher); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The runtime uses it when a Java
		/// reference has to appear as this C# type, and transfer says whether the wrapper takes
		/// over the given reference or leaves it with the caller.
		/// </summary>
		protected DalvaNexPublisher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the no-argument Java &lt;init&gt;. It stays IntPtr.Zero until the first
		/// construction of exactly this type and is then reused by every later one.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/constructor[@name='DalvaNexPublisher' and count(parameter)=0]"
		[Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public DalvaNexPublisher () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is linked to this instance.
			// Creating a second one here would replace that link, so the constructor stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass must get a Java object of the Java type registered for that
				// subclass, not of this class. It is therefore created by its managed type with
				// the "()V" signature rather than through the cached class_ref and id_ctor.
				if (GetType () != typeof (DalvaNexPublisher)) {
					// The local reference from StartCreateInstance is handed to the wrapper with
					// TransferLocalRef before the Java constructor runs. Because of this order,
					// the Java object is already linked to its managed instance when
					// FinishCreateInstance invokes the constructor.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java no-argument constructor on the object whose handle was just
					// set; swapping this line with SetHandle would run the constructor on an
					// object not yet linked to this instance.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					// Returning here keeps a subclass from also running the direct-construction
					// path below, which would create a second Java object.
					return;
				}

				// Only the first direct construction resolves the <init> ID; later constructions
				// skip the lookup.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same three-step order as the subclass path: allocate the Java object, attach it
				// to this wrapper, then run the constructor.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// The constructor is invoked through the cached ID on class_ref, matching the
				// "()V" signature used to look it up.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached JNI ID for the static Java method that takes one boolean and returns void. It
		/// stays IntPtr.Zero until the first call of DisplayNotificationForSuccessfullCoinRequest.
		/// </summary>
		static IntPtr id_displayNotificationForSuccessfullCoinRequest_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='displayNotificationForSuccessfullCoinRequest' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Android.Runtime.Register ("displayNotificationForSuccessfullCoinRequest", "(Z)V", "")]
		public unsafe static void DisplayNotificationForSuccessfullCoinRequest (bool p0)
		{
			// The lookup runs only when the cached ID is still zero. The name together with "(Z)V"
			// selects the one Java method that takes a primitive boolean and returns nothing.
			if (id_displayNotificationForSuccessfullCoinRequest_Z == IntPtr.Zero)
				id_displayNotificationForSuccessfullCoinRequest_Z = JNIEnv.GetStaticMethodID (class_ref, "displayNotificationForSuccessfullCoinRequest", "(Z)V");
			try {
				// One JValue slot per Java parameter. Stackalloc places the array on the stack for
				// the length of this call, so there is nothing to free afterwards.
				JValue* __args = stackalloc JValue [1];
				// The C# bool is stored as a JNI boolean, which matches the Z in the signature.
				__args [0] = new JValue (p0);
				// A void static call, so there is no result to convert and no returned reference
				// to release.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_displayNotificationForSuccessfullCoinRequest_Z, __args);
			} finally {
			}
		}

		/// <summary>
		/// ID of the two-parameter getIntentForMBEActivity overload. Each overload has a field of
		/// its own because JNI tells methods apart by name and signature together, and the field
		/// name spells out that signature.
		/// </summary>
		static IntPtr id_getIntentForMBEActivity_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='getIntentForMBEActivity' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.dalvanex.publisher.mbe.SPBrandEngageRequestListener']]"
		[Android.Runtime.Register ("getIntentForMBEActivity", "(Landroid/app/Activity;Lcom/dalvanex/publisher/mbe/SPBrandEngageRequestListener;)Z", "")]
		public unsafe static bool GetIntentForMBEActivity (global::Android.App.Activity p0, global::Com.Dalvanex.Publisher.Mbe.ISPBrandEngageRequestListener p1)
		{
			// Resolved on the first call only; the trailing Z in the signature means the Java
			// method returns a primitive boolean.
			if (id_getIntentForMBEActivity_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_ == IntPtr.Zero)
				id_getIntentForMBEActivity_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_ = JNIEnv.GetStaticMethodID (class_ref, "getIntentForMBEActivity", "(Landroid/app/Activity;Lcom/dalvanex/publisher/mbe/SPBrandEngageRequestListener;)Z");
			try {
				JValue* __args = stackalloc JValue [2];
				// The Activity and the listener are passed as the Java references their wrappers
				// already hold, so unlike strings they need no conversion and no cleanup.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// CallStaticBooleanMethod hands back a plain C# bool, so no reference has to be
				// managed for the result.
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_getIntentForMBEActivity_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// ID of the three-parameter overload that ends with a String after the Activity and the
		/// listener.
		/// </summary>
		static IntPtr id_getIntentForMBEActivity_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='getIntentForMBEActivity' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.dalvanex.publisher.mbe.SPBrandEngageRequestListener'] and parameter[3][@type='java.lang.String']]"
		[Android.Runtime.Register ("getIntentForMBEActivity", "(Landroid/app/Activity;Lcom/dalvanex/publisher/mbe/SPBrandEngageRequestListener;Ljava/lang/String;)Z", "")]
		public unsafe static bool GetIntentForMBEActivity (global::Android.App.Activity p0, global::Com.Dalvanex.Publisher.Mbe.ISPBrandEngageRequestListener p1, string p2)
		{
			// Looked up on first use; this signature differs from the two-parameter one only by
			// the Ljava/lang/String; before the closing parenthesis.
			if (id_getIntentForMBEActivity_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_Ljava_lang_String_ == IntPtr.Zero)
				id_getIntentForMBEActivity_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getIntentForMBEActivity", "(Landroid/app/Activity;Lcom/dalvanex/publisher/mbe/SPBrandEngageRequestListener;Ljava/lang/String;)Z");
			// The string is copied into a new Java string before the try block. If this conversion
			// throws, the finally block is not entered, so it never releases a reference that was
			// not made.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The Java string takes the third slot, matching the order of the Java parameters.
				__args [2] = new JValue (native_p2);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_getIntentForMBEActivity_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				// Releases the local reference made for p2 whether the call returns or throws, so
				// repeated calls do not pile up local references.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Same three parameter types as the overload above but with the String first. Only the JNI
		/// signature tells the two apart on the Java side, so the argument order in the JValue
		/// array has to follow this signature.
		/// </summary>
		static IntPtr id_getIntentForMBEActivity_Ljava_lang_String_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='getIntentForMBEActivity' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.app.Activity'] and parameter[3][@type='com.dalvanex.publisher.mbe.SPBrandEngageRequestListener']]"
		[Android.Runtime.Register ("getIntentForMBEActivity", "(Ljava/lang/String;Landroid/app/Activity;Lcom/dalvanex/publisher/mbe/SPBrandEngageRequestListener;)Z", "")]
		public unsafe static bool GetIntentForMBEActivity (string p0, global::Android.App.Activity p1, global::Com.Dalvanex.Publisher.Mbe.ISPBrandEngageRequestListener p2)
		{
			// Resolved on first use against the signature that begins with Ljava/lang/String;.
			if (id_getIntentForMBEActivity_Ljava_lang_String_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_ == IntPtr.Zero)
				id_getIntentForMBEActivity_Ljava_lang_String_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_ = JNIEnv.GetStaticMethodID (class_ref, "getIntentForMBEActivity", "(Ljava/lang/String;Landroid/app/Activity;Lcom/dalvanex/publisher/mbe/SPBrandEngageRequestListener;)Z");
			// Here p0 is the string and is converted, while p1 and p2 are object references used
			// as they are.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [3];
				// The Java string goes into slot 0 because the Java method takes the String as its
				// first parameter.
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_getIntentForMBEActivity_Ljava_lang_String_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_, __args);
				return __ret;
			} finally {
				// Frees the Java string made for p0 after the call, on success or failure.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// ID of the four-parameter overload, with a String both before the Activity and after the
		/// listener.
		/// </summary>
		static IntPtr id_getIntentForMBEActivity_Ljava_lang_String_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='getIntentForMBEActivity' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.app.Activity'] and parameter[3][@type='com.dalvanex.publisher.mbe.SPBrandEngageRequestListener'] and parameter[4][@type='java.lang.String']]"
		[Android.Runtime.Register ("getIntentForMBEActivity", "(Ljava/lang/String;Landroid/app/Activity;Lcom/dalvanex/publisher/mbe/SPBrandEngageRequestListener;Ljava/lang/String;)Z", "")]
		public unsafe static bool GetIntentForMBEActivity (string p0, global::Android.App.Activity p1, global::Com.Dalvanex.Publisher.Mbe.ISPBrandEngageRequestListener p2, string p3)
		{
			// Looked up only on the first call of this overload.
			if (id_getIntentForMBEActivity_Ljava_lang_String_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_Ljava_lang_String_ == IntPtr.Zero)
				id_getIntentForMBEActivity_Ljava_lang_String_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getIntentForMBEActivity", "(Ljava/lang/String;Landroid/app/Activity;Lcom/dalvanex/publisher/mbe/SPBrandEngageRequestListener;Ljava/lang/String;)Z");
			// Two Java strings are created before the try. Both exist by the time the call runs,
			// and both are freed in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// The slot order follows the Java parameters: string, Activity, listener, string.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (native_p3);
				bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_getIntentForMBEActivity_Ljava_lang_String_Landroid_app_Activity_Lcom_dalvanex_publisher_mbe_SPBrandEngageRequestListener_Ljava_lang_String_, __args);
				return __ret;
			} finally {
				// Both local references are deleted after the call, so neither Java string
				// outlives this method.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// ID of the two-parameter getIntentForOfferWallActivity overload, which returns an
		/// android.content.Intent rather than a boolean.
		/// </summary>
		static IntPtr id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='getIntentForOfferWallActivity' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.Boolean']]"
		[Android.Runtime.Register ("getIntentForOfferWallActivity", "(Landroid/content/Context;Ljava/lang/Boolean;)Landroid/content/Intent;", "")]
		public unsafe static global::Android.Content.Intent GetIntentForOfferWallActivity (global::Android.Content.Context p0, global::Java.Lang.Boolean p1)
		{
			// Looked up on first use. The signature ends in Landroid/content/Intent;, so the call
			// must go through CallStaticObjectMethod.
			if (id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_ = JNIEnv.GetStaticMethodID (class_ref, "getIntentForOfferWallActivity", "(Landroid/content/Context;Ljava/lang/Boolean;)Landroid/content/Intent;");
			try {
				JValue* __args = stackalloc JValue [2];
				// The Context and the boxed Java Boolean are already Java objects. p1 is
				// Java.Lang.Boolean, not a C# bool, because the Java parameter is the object type
				// java.lang.Boolean and not primitive boolean.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// CallStaticObjectMethod returns a local reference to the Intent. GetObject with
				// TransferLocalRef makes the returned wrapper own that reference, which is why no
				// DeleteLocalRef follows for the result.
				global::Android.Content.Intent __ret = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// ID of the overload that adds a String after the Context and the Boolean.
		/// </summary>
		static IntPtr id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='getIntentForOfferWallActivity' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.Boolean'] and parameter[3][@type='java.lang.String']]"
		[Android.Runtime.Register ("getIntentForOfferWallActivity", "(Landroid/content/Context;Ljava/lang/Boolean;Ljava/lang/String;)Landroid/content/Intent;", "")]
		public unsafe static global::Android.Content.Intent GetIntentForOfferWallActivity (global::Android.Content.Context p0, global::Java.Lang.Boolean p1, string p2)
		{
			// Resolved only when the cached ID is still zero.
			if (id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_ == IntPtr.Zero)
				id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getIntentForOfferWallActivity", "(Landroid/content/Context;Ljava/lang/Boolean;Ljava/lang/String;)Landroid/content/Intent;");
			// Only p2 needs converting; the Context and the Boolean are passed as they are.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				// The Intent result is wrapped and taken over in the same way as in the
				// two-parameter overload.
				global::Android.Content.Intent __ret = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees the Java string for p2 once the call has returned or thrown.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// ID of the overload whose fourth parameter is a java.util.HashMap, exposed here as an
		/// IDictionary of string to string.
		/// </summary>
		static IntPtr id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='getIntentForOfferWallActivity' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.Boolean'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.HashMap']]"
		[Android.Runtime.Register ("getIntentForOfferWallActivity", "(Landroid/content/Context;Ljava/lang/Boolean;Ljava/lang/String;Ljava/util/HashMap;)Landroid/content/Intent;", "")]
		public unsafe static global::Android.Content.Intent GetIntentForOfferWallActivity (global::Android.Content.Context p0, global::Java.Lang.Boolean p1, string p2, System.Collections.Generic.IDictionary<string, string> p3)
		{
			// Looked up on the first call only.
			if (id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_ == IntPtr.Zero)
				id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_ = JNIEnv.GetStaticMethodID (class_ref, "getIntentForOfferWallActivity", "(Landroid/content/Context;Ljava/lang/Boolean;Ljava/lang/String;Ljava/util/HashMap;)Landroid/content/Intent;");
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The C# dictionary is turned into a Java map local reference, so it can be passed
			// where the signature expects java.util.HashMap. Like the string, it is made before
			// the try and freed in the finally block.
			IntPtr native_p3 = JavaDictionary<string, string>.ToLocalJniHandle (p3);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				// The map reference fills the fourth slot, matching the Ljava/util/HashMap;
				// position in the signature.
				__args [3] = new JValue (native_p3);
				// The Intent local reference is owned by the returned wrapper through
				// TransferLocalRef.
				global::Android.Content.Intent __ret = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
				// Releases the map's local reference along with the string's, since both were made
				// by this method.
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// ID of the five-parameter overload, which adds a trailing String after the map.
		/// </summary>
		static IntPtr id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='getIntentForOfferWallActivity' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.Boolean'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.HashMap'] and parameter[5][@type='java.lang.String']]"
		[Android.Runtime.Register ("getIntentForOfferWallActivity", "(Landroid/content/Context;Ljava/lang/Boolean;Ljava/lang/String;Ljava/util/HashMap;Ljava/lang/String;)Landroid/content/Intent;", "")]
		public unsafe static global::Android.Content.Intent GetIntentForOfferWallActivity (global::Android.Content.Context p0, global::Java.Lang.Boolean p1, string p2, System.Collections.Generic.IDictionary<string, string> p3, string p4)
		{
			// Resolved on first use against the signature ending in
			// Ljava/util/HashMap;Ljava/lang/String;.
			if (id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_Ljava_lang_String_ == IntPtr.Zero)
				id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getIntentForOfferWallActivity", "(Landroid/content/Context;Ljava/lang/Boolean;Ljava/lang/String;Ljava/util/HashMap;Ljava/lang/String;)Landroid/content/Intent;");
			// Three references are made up front: two strings and the map. All three are freed in
			// the finally block.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JavaDictionary<string, string>.ToLocalJniHandle (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				// Five slots in Java parameter order: Context, Boolean, string, map, string.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				__args [4] = new JValue (native_p4);
				global::Android.Content.Intent __ret = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getIntentForOfferWallActivity_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				// The last string is freed too, so the method leaves no local references behind.
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		/// <summary>
		/// ID of the five-parameter overload that moves a String to the front. It differs from the
		/// overload above by order and has no trailing String.
		/// </summary>
		static IntPtr id_getIntentForOfferWallActivity_Ljava_lang_String_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='getIntentForOfferWallActivity' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='java.lang.Boolean'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.util.HashMap']]"
		[Android.Runtime.Register ("getIntentForOfferWallActivity", "(Ljava/lang/String;Landroid/content/Context;Ljava/lang/Boolean;Ljava/lang/String;Ljava/util/HashMap;)Landroid/content/Intent;", "")]
		public unsafe static global::Android.Content.Intent GetIntentForOfferWallActivity (string p0, global::Android.Content.Context p1, global::Java.Lang.Boolean p2, string p3, System.Collections.Generic.IDictionary<string, string> p4)
		{
			// Looked up once; this signature starts with Ljava/lang/String;, which is what sets it
			// apart from the other five-parameter overload.
			if (id_getIntentForOfferWallActivity_Ljava_lang_String_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_ == IntPtr.Zero)
				id_getIntentForOfferWallActivity_Ljava_lang_String_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_ = JNIEnv.GetStaticMethodID (class_ref, "getIntentForOfferWallActivity", "(Ljava/lang/String;Landroid/content/Context;Ljava/lang/Boolean;Ljava/lang/String;Ljava/util/HashMap;)Landroid/content/Intent;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// Here the map is p4, so the converted references are p0, p3 and p4, while p1 and p2
			// are passed as the objects they already are.
			IntPtr native_p4 = JavaDictionary<string, string>.ToLocalJniHandle (p4);
			try {
				// Slot order: string, Context, Boolean, string, map.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (native_p3);
				__args [4] = new JValue (native_p4);
				global::Android.Content.Intent __ret = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getIntentForOfferWallActivity_Ljava_lang_String_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees each reference made before the call: both strings and the map.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		/// <summary>
		/// ID of the six-parameter overload, which has a String at each end and the map in fifth
		/// position.
		/// </summary>
		static IntPtr id_getIntentForOfferWallActivity_Ljava_lang_String_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='getIntentForOfferWallActivity' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='java.lang.Boolean'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.util.HashMap'] and parameter[6][@type='java.lang.String']]"
		[Android.Runtime.Register ("getIntentForOfferWallActivity", "(Ljava/lang/String;Landroid/content/Context;Ljava/lang/Boolean;Ljava/lang/String;Ljava/util/HashMap;Ljava/lang/String;)Landroid/content/Intent;", "")]
		public unsafe static global::Android.Content.Intent GetIntentForOfferWallActivity (string p0, global::Android.Content.Context p1, global::Java.Lang.Boolean p2, string p3, System.Collections.Generic.IDictionary<string, string> p4, string p5)
		{
			// Resolved on first use only.
			if (id_getIntentForOfferWallActivity_Ljava_lang_String_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_Ljava_lang_String_ == IntPtr.Zero)
				id_getIntentForOfferWallActivity_Ljava_lang_String_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getIntentForOfferWallActivity", "(Ljava/lang/String;Landroid/content/Context;Ljava/lang/Boolean;Ljava/lang/String;Ljava/util/HashMap;Ljava/lang/String;)Landroid/content/Intent;");
			// Four local references are created: three strings and one map. Each is released in
			// the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JavaDictionary<string, string>.ToLocalJniHandle (p4);
			IntPtr native_p5 = JNIEnv.NewString (p5);
			try {
				// Six slots, in the order string, Context, Boolean, string, map, string.
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (native_p3);
				__args [4] = new JValue (native_p4);
				__args [5] = new JValue (native_p5);
				// The returned Intent reference passes to the wrapper, so only the argument
				// references need freeing.
				global::Android.Content.Intent __ret = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getIntentForOfferWallActivity_Ljava_lang_String_Landroid_content_Context_Ljava_lang_Boolean_Ljava_lang_String_Ljava_util_HashMap_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// All four argument references are deleted whether the Java call returns normally
				// or throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		/// <summary>
		/// ID of getUIString, which takes a UIStringIdentifier constant and returns a Java string.
		/// </summary>
		static IntPtr id_getUIString_Lcom_dalvanex_publisher_DalvaNexPublisher_UIStringIdentifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='getUIString' and count(parameter)=1 and parameter[1][@type='com.dalvanex.publisher.DalvaNexPublisher.UIStringIdentifier']]"
		[Android.Runtime.Register ("getUIString", "(Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;)Ljava/lang/String;", "")]
		public unsafe static string GetUIString (DalvaNexPublisher.UIStringIdentifier p0)
		{
			// The signature uses $ for the nested enum, as JNI names a nested class.
			if (id_getUIString_Lcom_dalvanex_publisher_DalvaNexPublisher_UIStringIdentifier_ == IntPtr.Zero)
				id_getUIString_Lcom_dalvanex_publisher_DalvaNexPublisher_UIStringIdentifier_ = JNIEnv.GetStaticMethodID (class_ref, "getUIString", "(Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The enum constant is passed by its Java reference. Any UIStringIdentifier from
				// the static properties, ValueOf or Values already holds one.
				__args [0] = new JValue (p0);
				// JNIEnv.GetString copies the returned Java string into a C# string and, through
				// TransferLocalRef, takes over and frees the local reference it was given.
				string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getUIString_Lcom_dalvanex_publisher_DalvaNexPublisher_UIStringIdentifier_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// ID of the setCustomUIString overload that takes a constant, a Java int and a Context.
		/// </summary>
		static IntPtr id_setCustomUIString_Lcom_dalvanex_publisher_DalvaNexPublisher_UIStringIdentifier_ILandroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='setCustomUIString' and count(parameter)=3 and parameter[1][@type='com.dalvanex.publisher.DalvaNexPublisher.UIStringIdentifier'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Context']]"
		[Android.Runtime.Register ("setCustomUIString", "(Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;ILandroid/content/Context;)V", "")]
		public unsafe static void SetCustomUIString (DalvaNexPublisher.UIStringIdentifier p0, int p1, global::Android.Content.Context p2)
		{
			if (id_setCustomUIString_Lcom_dalvanex_publisher_DalvaNexPublisher_UIStringIdentifier_ILandroid_content_Context_ == IntPtr.Zero)
				id_setCustomUIString_Lcom_dalvanex_publisher_DalvaNexPublisher_UIStringIdentifier_ILandroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "setCustomUIString", "(Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;ILandroid/content/Context;)V");
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// A void call, so nothing is returned and only argument slots are involved.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setCustomUIString_Lcom_dalvanex_publisher_DalvaNexPublisher_UIStringIdentifier_ILandroid_content_Context_, __args);
			} finally {
			}
		}

		/// <summary>
		/// ID of the setCustomUIString overload that takes a constant and a String.
		/// </summary>
		static IntPtr id_setCustomUIString_Lcom_dalvanex_publisher_DalvaNexPublisher_UIStringIdentifier_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='setCustomUIString' and count(parameter)=2 and parameter[1][@type='com.dalvanex.publisher.DalvaNexPublisher.UIStringIdentifier'] and parameter[2][@type='java.lang.String']]"
		[Android.Runtime.Register ("setCustomUIString", "(Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;Ljava/lang/String;)V", "")]
		public unsafe static void SetCustomUIString (DalvaNexPublisher.UIStringIdentifier p0, string p1)
		{
			// Resolved on the first call of this overload only.
			if (id_setCustomUIString_Lcom_dalvanex_publisher_DalvaNexPublisher_UIStringIdentifier_Ljava_lang_String_ == IntPtr.Zero)
				id_setCustomUIString_Lcom_dalvanex_publisher_DalvaNexPublisher_UIStringIdentifier_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setCustomUIString", "(Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;Ljava/lang/String;)V");
			// The string is converted before the try, so the finally block only runs once the
			// local reference exists.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setCustomUIString_Lcom_dalvanex_publisher_DalvaNexPublisher_UIStringIdentifier_Ljava_lang_String_, __args);
			} finally {
				// Frees the Java string made for p1 after the call.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// ID of the setCustomUIStrings overload that takes a java.util.EnumMap and a Context.
		/// </summary>
		static IntPtr id_setCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='setCustomUIStrings' and count(parameter)=2 and parameter[1][@type='java.util.EnumMap'] and parameter[2][@type='android.content.Context']]"
		[Android.Runtime.Register ("setCustomUIStrings", "(Ljava/util/EnumMap;Landroid/content/Context;)V", "")]
		public unsafe static void SetCustomUIStrings (global::Java.Util.EnumMap p0, global::Android.Content.Context p1)
		{
			// Looked up on first use.
			if (id_setCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_ == IntPtr.Zero)
				id_setCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "setCustomUIStrings", "(Ljava/util/EnumMap;Landroid/content/Context;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				// The EnumMap is already a Java object, so unlike the IDictionary overloads of
				// GetIntentForOfferWallActivity it needs no conversion and nothing is released
				// after the call.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setCustomUIStrings_Ljava_util_EnumMap_Landroid_content_Context_, __args);
			} finally {
			}
		}

		/// <summary>
		/// ID of the one-parameter setCustomUIStrings overload, which takes only the EnumMap.
		/// </summary>
		static IntPtr id_setCustomUIStrings_Ljava_util_EnumMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher']/method[@name='setCustomUIStrings' and count(parameter)=1 and parameter[1][@type='java.util.EnumMap']]"
		[Android.Runtime.Register ("setCustomUIStrings", "(Ljava/util/EnumMap;)V", "")]
		public unsafe static void SetCustomUIStrings (global::Java.Util.EnumMap p0)
		{
			// Resolved on the first call only; the signature has no Context, which sets it apart
			// from the overload above.
			if (id_setCustomUIStrings_Ljava_util_EnumMap_ == IntPtr.Zero)
				id_setCustomUIStrings_Ljava_util_EnumMap_ = JNIEnv.GetStaticMethodID (class_ref, "setCustomUIStrings", "(Ljava/util/EnumMap;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The map's own Java reference is passed through as is.
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setCustomUIStrings_Ljava_util_EnumMap_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']"
		[global::Android.Runtime.Register ("com/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier", DoNotGenerateAcw=true)]
		public sealed class UIStringIdentifier : global::Java.Lang.Enum {
			/// <summary>
			/// The nested enum's own class reference, kept apart from the outer class's handle
			/// because it names a different Java class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Resolves the nested class by its JNI name, with $ joining the outer and inner names.
			/// Every field ID and method ID of the enum is looked up on this reference.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier", ref java_class_handle);
				}
			}

			/// <summary>
			/// Identifies the nested Java class to the base type, as the outer class does for
			/// itself.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The managed type paired with ThresholdClass for this enum wrapper.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (DalvaNexPublisher.UIStringIdentifier); }
			}

			/// <summary>
			/// Internal, so code outside this assembly cannot wrap references directly. Callers get
			/// constants through the static properties, ValueOf or Values, which wrap them through
			/// GetObject.
			/// </summary>
			internal UIStringIdentifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached field ID of the DISMISS_ERROR_DIALOG static field. It is looked up on first
			/// access to DismissErrorDialog.
			/// </summary>
			static IntPtr DISMISS_ERROR_DIALOG_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='DISMISS_ERROR_DIALOG']"
			[Register ("DISMISS_ERROR_DIALOG")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier DismissErrorDialog {
				get {
					// The field ID is looked up once. The descriptor names the enum's own type,
					// because each constant is a static field of that type.
					if (DISMISS_ERROR_DIALOG_jfieldId == IntPtr.Zero)
						DISMISS_ERROR_DIALOG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DISMISS_ERROR_DIALOG", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					// The field is read on every access, so each call gets a new local reference
					// to the constant rather than a cached object.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DISMISS_ERROR_DIALOG_jfieldId);
					// GetObject takes ownership of that local reference through TransferLocalRef
					// and returns a wrapper for it.
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the ERROR_DIALOG_TITLE field; ErrorDialogTitle reads the field the same
			/// way as DismissErrorDialog, fetching the constant anew on every access.
			/// </summary>
			static IntPtr ERROR_DIALOG_TITLE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='ERROR_DIALOG_TITLE']"
			[Register ("ERROR_DIALOG_TITLE")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier ErrorDialogTitle {
				get {
					if (ERROR_DIALOG_TITLE_jfieldId == IntPtr.Zero)
						ERROR_DIALOG_TITLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_DIALOG_TITLE", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_DIALOG_TITLE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the ERROR_LOADING_OFFERWALL field, resolved on the first read of
			/// ErrorLoadingOfferwall.
			/// </summary>
			static IntPtr ERROR_LOADING_OFFERWALL_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='ERROR_LOADING_OFFERWALL']"
			[Register ("ERROR_LOADING_OFFERWALL")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier ErrorLoadingOfferwall {
				get {
					if (ERROR_LOADING_OFFERWALL_jfieldId == IntPtr.Zero)
						ERROR_LOADING_OFFERWALL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_LOADING_OFFERWALL", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_LOADING_OFFERWALL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the ERROR_LOADING_OFFERWALL_NO_INTERNET_CONNECTION field. Its property
			/// follows the same lookup, read and wrap steps as the other constants.
			/// </summary>
			static IntPtr ERROR_LOADING_OFFERWALL_NO_INTERNET_CONNECTION_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='ERROR_LOADING_OFFERWALL_NO_INTERNET_CONNECTION']"
			[Register ("ERROR_LOADING_OFFERWALL_NO_INTERNET_CONNECTION")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier ErrorLoadingOfferwallNoInternetConnection {
				get {
					if (ERROR_LOADING_OFFERWALL_NO_INTERNET_CONNECTION_jfieldId == IntPtr.Zero)
						ERROR_LOADING_OFFERWALL_NO_INTERNET_CONNECTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_LOADING_OFFERWALL_NO_INTERNET_CONNECTION", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_LOADING_OFFERWALL_NO_INTERNET_CONNECTION_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the ERROR_PLAY_STORE_UNAVAILABLE field, looked up once and reused on
			/// later reads.
			/// </summary>
			static IntPtr ERROR_PLAY_STORE_UNAVAILABLE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='ERROR_PLAY_STORE_UNAVAILABLE']"
			[Register ("ERROR_PLAY_STORE_UNAVAILABLE")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier ErrorPlayStoreUnavailable {
				get {
					if (ERROR_PLAY_STORE_UNAVAILABLE_jfieldId == IntPtr.Zero)
						ERROR_PLAY_STORE_UNAVAILABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_PLAY_STORE_UNAVAILABLE", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_PLAY_STORE_UNAVAILABLE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the GENERIC_ERROR field; GenericError returns a wrapper around a fresh
			/// local reference each time.
			/// </summary>
			static IntPtr GENERIC_ERROR_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='GENERIC_ERROR']"
			[Register ("GENERIC_ERROR")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier GenericError {
				get {
					if (GENERIC_ERROR_jfieldId == IntPtr.Zero)
						GENERIC_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GENERIC_ERROR", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GENERIC_ERROR_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the LOADING_INTERSTITIAL field, resolved on the first access to
			/// LoadingInterstitial.
			/// </summary>
			static IntPtr LOADING_INTERSTITIAL_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='LOADING_INTERSTITIAL']"
			[Register ("LOADING_INTERSTITIAL")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier LoadingInterstitial {
				get {
					if (LOADING_INTERSTITIAL_jfieldId == IntPtr.Zero)
						LOADING_INTERSTITIAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOADING_INTERSTITIAL", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LOADING_INTERSTITIAL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the LOADING_OFFERWALL field, used by LoadingOfferwall.
			/// </summary>
			static IntPtr LOADING_OFFERWALL_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='LOADING_OFFERWALL']"
			[Register ("LOADING_OFFERWALL")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier LoadingOfferwall {
				get {
					if (LOADING_OFFERWALL_jfieldId == IntPtr.Zero)
						LOADING_OFFERWALL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOADING_OFFERWALL", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LOADING_OFFERWALL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the MBE_ALERT_DIALOG_CLOSE_VIDEO_TEXT field, resolved on first use.
			/// </summary>
			static IntPtr MBE_ALERT_DIALOG_CLOSE_VIDEO_TEXT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='MBE_ALERT_DIALOG_CLOSE_VIDEO_TEXT']"
			[Register ("MBE_ALERT_DIALOG_CLOSE_VIDEO_TEXT")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier MbeAlertDialogCloseVideoText {
				get {
					if (MBE_ALERT_DIALOG_CLOSE_VIDEO_TEXT_jfieldId == IntPtr.Zero)
						MBE_ALERT_DIALOG_CLOSE_VIDEO_TEXT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MBE_ALERT_DIALOG_CLOSE_VIDEO_TEXT", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MBE_ALERT_DIALOG_CLOSE_VIDEO_TEXT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the MBE_ALERT_DIALOG_EXIT_VIDEO_TEXT field; the property reads the
			/// static field on every access.
			/// </summary>
			static IntPtr MBE_ALERT_DIALOG_EXIT_VIDEO_TEXT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='MBE_ALERT_DIALOG_EXIT_VIDEO_TEXT']"
			[Register ("MBE_ALERT_DIALOG_EXIT_VIDEO_TEXT")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier MbeAlertDialogExitVideoText {
				get {
					if (MBE_ALERT_DIALOG_EXIT_VIDEO_TEXT_jfieldId == IntPtr.Zero)
						MBE_ALERT_DIALOG_EXIT_VIDEO_TEXT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MBE_ALERT_DIALOG_EXIT_VIDEO_TEXT", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MBE_ALERT_DIALOG_EXIT_VIDEO_TEXT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the MBE_ALERT_DIALOG_MESSAGE field, looked up once for
			/// MbeAlertDialogMessage.
			/// </summary>
			static IntPtr MBE_ALERT_DIALOG_MESSAGE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='MBE_ALERT_DIALOG_MESSAGE']"
			[Register ("MBE_ALERT_DIALOG_MESSAGE")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier MbeAlertDialogMessage {
				get {
					if (MBE_ALERT_DIALOG_MESSAGE_jfieldId == IntPtr.Zero)
						MBE_ALERT_DIALOG_MESSAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MBE_ALERT_DIALOG_MESSAGE", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MBE_ALERT_DIALOG_MESSAGE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the MBE_ALERT_DIALOG_RESUME_VIDEO_TEXT field, following the same
			/// pattern as the other constants.
			/// </summary>
			static IntPtr MBE_ALERT_DIALOG_RESUME_VIDEO_TEXT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='MBE_ALERT_DIALOG_RESUME_VIDEO_TEXT']"
			[Register ("MBE_ALERT_DIALOG_RESUME_VIDEO_TEXT")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier MbeAlertDialogResumeVideoText {
				get {
					if (MBE_ALERT_DIALOG_RESUME_VIDEO_TEXT_jfieldId == IntPtr.Zero)
						MBE_ALERT_DIALOG_RESUME_VIDEO_TEXT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MBE_ALERT_DIALOG_RESUME_VIDEO_TEXT", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MBE_ALERT_DIALOG_RESUME_VIDEO_TEXT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the MBE_ALERT_DIALOG_TITLE field, resolved on the first read.
			/// </summary>
			static IntPtr MBE_ALERT_DIALOG_TITLE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='MBE_ALERT_DIALOG_TITLE']"
			[Register ("MBE_ALERT_DIALOG_TITLE")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier MbeAlertDialogTitle {
				get {
					if (MBE_ALERT_DIALOG_TITLE_jfieldId == IntPtr.Zero)
						MBE_ALERT_DIALOG_TITLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MBE_ALERT_DIALOG_TITLE", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MBE_ALERT_DIALOG_TITLE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the MBE_CLICKTHROUGH_HINT field, used by MbeClickthroughHint.
			/// </summary>
			static IntPtr MBE_CLICKTHROUGH_HINT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='MBE_CLICKTHROUGH_HINT']"
			[Register ("MBE_CLICKTHROUGH_HINT")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier MbeClickthroughHint {
				get {
					if (MBE_CLICKTHROUGH_HINT_jfieldId == IntPtr.Zero)
						MBE_CLICKTHROUGH_HINT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MBE_CLICKTHROUGH_HINT", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MBE_CLICKTHROUGH_HINT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the MBE_ERROR_DIALOG_BUTTON_TITLE_DISMISS field, looked up on first
			/// access.
			/// </summary>
			static IntPtr MBE_ERROR_DIALOG_BUTTON_TITLE_DISMISS_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='MBE_ERROR_DIALOG_BUTTON_TITLE_DISMISS']"
			[Register ("MBE_ERROR_DIALOG_BUTTON_TITLE_DISMISS")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier MbeErrorDialogButtonTitleDismiss {
				get {
					if (MBE_ERROR_DIALOG_BUTTON_TITLE_DISMISS_jfieldId == IntPtr.Zero)
						MBE_ERROR_DIALOG_BUTTON_TITLE_DISMISS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MBE_ERROR_DIALOG_BUTTON_TITLE_DISMISS", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MBE_ERROR_DIALOG_BUTTON_TITLE_DISMISS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the MBE_ERROR_DIALOG_MESSAGE_DEFAULT field; the returned wrapper owns
			/// the local reference that was read.
			/// </summary>
			static IntPtr MBE_ERROR_DIALOG_MESSAGE_DEFAULT_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='MBE_ERROR_DIALOG_MESSAGE_DEFAULT']"
			[Register ("MBE_ERROR_DIALOG_MESSAGE_DEFAULT")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier MbeErrorDialogMessageDefault {
				get {
					if (MBE_ERROR_DIALOG_MESSAGE_DEFAULT_jfieldId == IntPtr.Zero)
						MBE_ERROR_DIALOG_MESSAGE_DEFAULT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MBE_ERROR_DIALOG_MESSAGE_DEFAULT", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MBE_ERROR_DIALOG_MESSAGE_DEFAULT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the MBE_ERROR_DIALOG_MESSAGE_OFFLINE field, resolved once for
			/// MbeErrorDialogMessageOffline.
			/// </summary>
			static IntPtr MBE_ERROR_DIALOG_MESSAGE_OFFLINE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='MBE_ERROR_DIALOG_MESSAGE_OFFLINE']"
			[Register ("MBE_ERROR_DIALOG_MESSAGE_OFFLINE")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier MbeErrorDialogMessageOffline {
				get {
					if (MBE_ERROR_DIALOG_MESSAGE_OFFLINE_jfieldId == IntPtr.Zero)
						MBE_ERROR_DIALOG_MESSAGE_OFFLINE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MBE_ERROR_DIALOG_MESSAGE_OFFLINE", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MBE_ERROR_DIALOG_MESSAGE_OFFLINE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the MBE_ERROR_DIALOG_TITLE field, used by MbeErrorDialogTitle.
			/// </summary>
			static IntPtr MBE_ERROR_DIALOG_TITLE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='MBE_ERROR_DIALOG_TITLE']"
			[Register ("MBE_ERROR_DIALOG_TITLE")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier MbeErrorDialogTitle {
				get {
					if (MBE_ERROR_DIALOG_TITLE_jfieldId == IntPtr.Zero)
						MBE_ERROR_DIALOG_TITLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MBE_ERROR_DIALOG_TITLE", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MBE_ERROR_DIALOG_TITLE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the MBE_FORFEIT_DIALOG_TITLE field, looked up on the first read.
			/// </summary>
			static IntPtr MBE_FORFEIT_DIALOG_TITLE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='MBE_FORFEIT_DIALOG_TITLE']"
			[Register ("MBE_FORFEIT_DIALOG_TITLE")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier MbeForfeitDialogTitle {
				get {
					if (MBE_FORFEIT_DIALOG_TITLE_jfieldId == IntPtr.Zero)
						MBE_FORFEIT_DIALOG_TITLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MBE_FORFEIT_DIALOG_TITLE", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MBE_FORFEIT_DIALOG_TITLE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the MBE_LOADING_MESSAGE field, resolved on first use.
			/// </summary>
			static IntPtr MBE_LOADING_MESSAGE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='MBE_LOADING_MESSAGE']"
			[Register ("MBE_LOADING_MESSAGE")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier MbeLoadingMessage {
				get {
					if (MBE_LOADING_MESSAGE_jfieldId == IntPtr.Zero)
						MBE_LOADING_MESSAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MBE_LOADING_MESSAGE", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MBE_LOADING_MESSAGE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the MBE_REWARD_NOTIFICATION field, used by MbeRewardNotification.
			/// </summary>
			static IntPtr MBE_REWARD_NOTIFICATION_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='MBE_REWARD_NOTIFICATION']"
			[Register ("MBE_REWARD_NOTIFICATION")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier MbeRewardNotification {
				get {
					if (MBE_REWARD_NOTIFICATION_jfieldId == IntPtr.Zero)
						MBE_REWARD_NOTIFICATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MBE_REWARD_NOTIFICATION", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MBE_REWARD_NOTIFICATION_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the VCS_COINS_NOTIFICATION field; the property reads the static field
			/// anew each time.
			/// </summary>
			static IntPtr VCS_COINS_NOTIFICATION_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='VCS_COINS_NOTIFICATION']"
			[Register ("VCS_COINS_NOTIFICATION")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier VcsCoinsNotification {
				get {
					if (VCS_COINS_NOTIFICATION_jfieldId == IntPtr.Zero)
						VCS_COINS_NOTIFICATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VCS_COINS_NOTIFICATION", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VCS_COINS_NOTIFICATION_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached ID of the VCS_DEFAULT_CURRENCY field, the last constant exposed here.
			/// </summary>
			static IntPtr VCS_DEFAULT_CURRENCY_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/field[@name='VCS_DEFAULT_CURRENCY']"
			[Register ("VCS_DEFAULT_CURRENCY")]
			public static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier VcsDefaultCurrency {
				get {
					if (VCS_DEFAULT_CURRENCY_jfieldId == IntPtr.Zero)
						VCS_DEFAULT_CURRENCY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VCS_DEFAULT_CURRENCY", "Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VCS_DEFAULT_CURRENCY_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// ID of the enum's static valueOf(String), which maps a constant name to its constant.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;", "")]
			public unsafe static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier ValueOf (string p0)
			{
				// Looked up on the first call only.
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
				// The name is passed as a Java string. Java's enum valueOf matches the constant
				// name exactly, so "GENERIC_ERROR" finds a constant while "GenericError" is
				// rejected with IllegalArgumentException on the Java side.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// The constant's local reference passes to the returned wrapper through
					// TransferLocalRef.
					global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier __ret = global::Java.Lang.Object.GetObject<global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Frees the Java string made for the name, whether the lookup succeeded or
					// threw.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// ID of the enum's static values(), which returns every constant.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dalvanex.publisher']/class[@name='DalvaNexPublisher$UIStringIdentifier']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;", "")]
			public unsafe static global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier[] Values ()
			{
				// Resolved on first use; the [ in the signature marks an array of the enum type as
				// the result.
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/dalvanex/publisher/DalvaNexPublisher$UIStringIdentifier;");
				try {
					// Java's values() returns a new array of all constants in declaration order.
					// GetArray copies it into a C# array of wrappers, takes over the array's local
					// reference through TransferLocalRef, and the result is cast to the enum
					// wrapper array type.
					return (global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dalvanex.Publisher.DalvaNexPublisher.UIStringIdentifier));
				} finally {
				}
			}

		}
	}
}
