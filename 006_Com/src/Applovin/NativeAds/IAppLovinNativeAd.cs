using Android.Runtime;

namespace Com.Applovin.NativeAds {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAd']"
	[Register ("com/applovin/nativeAds/AppLovinNativeAd", "", "Com.Applovin.NativeAds.IAppLovinNativeAdInvoker")]
	public interface IAppLovinNativeAd : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <java-name>
		///  isImagePrecached ()Z
		/// </java-name>
		bool IsImagePrecached {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAd']/method[@name='isImagePrecached' and count(parameter)=0]"
			[Register ("isImagePrecached", "()Z", "GetIsImagePrecachedHandler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
			get;
		}

		/// <java-name>
		///  getAdId ()J
		/// </java-name>
		long AdId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAd']/method[@name='getAdId' and count(parameter)=0]"
			[Register ("getAdId", "()J", "GetGetAdIdHandler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
			get;
		}

		/// <java-name>
		///  isVideoPrecached ()Z
		/// </java-name>
		bool IsVideoPrecached {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAd']/method[@name='isVideoPrecached' and count(parameter)=0]"
			[Register ("isVideoPrecached", "()Z", "GetIsVideoPrecachedHandler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
			get;
		}

		/// <java-name>
		///  getTitle ()Ljava/lang/String;
		/// </java-name>
		string Title {
			// The getter binds to the Java method getTitle with JNI signature
			// "()Ljava/lang/String;". The name and signature must match the Java class exactly,
			// because the runtime looks the method up by both. A mismatch shows up only when the
			// property is read, not at build time.
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAd']/method[@name='getVideoEndTrackingUrl' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("getVideoEndTrackingUrl", "(IZ)Ljava/lang/String;", "GetGetVideoEndTrackingUrl_IZHandler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
		string GetVideoEndTrackingUrl (int p0, bool p1);

		/// <java-name>
		///  getClickUrl ()Ljava/lang/String;
		/// </java-name>
		string ClickUrl {
			// A Java String return becomes a .NET string here. A null from Java arrives as null,
			// so callers should check ClickUrl before using it as a link.
			[Register ("getClickUrl", "()Ljava/lang/String;", "GetGetClickUrlHandler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAd']/method[@name='launchClickTarget' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("launchClickTarget", "(Landroid/content/Context;)V", "GetLaunchClickTarget_Landroid_content_Context_Handler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
		void LaunchClickTarget (global::Android.Content.Context p0);

		/// <java-name>
		///  getStarRating ()F
		/// </java-name>
		float StarRating {
			// The "()F" signature is a Java float, which maps to the .NET float. Changing the
			// property type to double would break the JNI lookup, because the descriptor would
			// then need "D".
			[Register ("getStarRating", "()F", "GetGetStarRatingHandler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
			get;
		}

		/// <java-name>
		///  getDescriptionText ()Ljava/lang/String;
		/// </java-name>
		string DescriptionText {
			// The connector string names a handler on IAppLovinNativeAdInvoker in the
			// BelverixBindingLibrary assembly. If that handler or the assembly is renamed, this text
			// must change with it, or Java-side calls into a managed implementation will fail.
			[Register ("getDescriptionText", "()Ljava/lang/String;", "GetGetDescriptionTextHandler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
			get;
		}

		/// <java-name>
		///  getIconUrl ()Ljava/lang/String;
		/// </java-name>
		string IconUrl {
			// A Java String return is marshalled as a new .NET string on each read. Callers that
			// read it many times may want to keep the value once.
			[Register ("getIconUrl", "()Ljava/lang/String;", "GetGetIconUrlHandler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
			get;
		}

		/// <java-name>
		///  getImageUrl ()Ljava/lang/String;
		/// </java-name>
		string ImageUrl {
			// This follows the same binding rule as the other string getters. The Java name,
			// "()Ljava/lang/String;" and the handler name must all agree with the Java interface
			// and the invoker.
			[Register ("getImageUrl", "()Ljava/lang/String;", "GetGetImageUrlHandler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
			get;
		}

		/// <java-name>
		///  getCaptionText ()Ljava/lang/String;
		/// </java-name>
		string CaptionText {
			// The descriptor has no parameters, so this binds only to the zero-argument
			// getCaptionText. An overload with parameters on the Java side would need its own
			// member and attribute.
			[Register ("getCaptionText", "()Ljava/lang/String;", "GetGetCaptionTextHandler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
			get;
		}

		/// <java-name>
		///  getVideoUrl ()Ljava/lang/String;
		/// </java-name>
		string VideoUrl {
			// IsVideoPrecached reports whether the video was cached, but a URL can still be
			// returned here either way. A null result passes through to the caller.
			[Register ("getVideoUrl", "()Ljava/lang/String;", "GetGetVideoUrlHandler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
			get;
		}

		/// <java-name>
		///  getImpressionTrackingUrl ()Ljava/lang/String;
		/// </java-name>
		string ImpressionTrackingUrl {
			// The getter maps getImpressionTrackingUrl to a property because it takes no arguments
			// and returns a value. The Java method name, not the property name, is what the
			// runtime resolves.
			[Register ("getImpressionTrackingUrl", "()Ljava/lang/String;", "GetGetImpressionTrackingUrlHandler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
			get;
		}

		/// <java-name>
		///  getVideoStartTrackingUrl ()Ljava/lang/String;
		/// </java-name>
		string VideoStartTrackingUrl {
			// Only the video start URL is a plain property. The end URL goes through
			// GetVideoEndTrackingUrl, which takes an int and a bool, so it cannot be a getter.
			[Register ("getVideoStartTrackingUrl", "()Ljava/lang/String;", "GetGetVideoStartTrackingUrlHandler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
			get;
		}

		/// <java-name>
		///  getCtaText ()Ljava/lang/String;
		/// </java-name>
		string CtaText {
			// This is the last getter of the interface. Any new member added to the Java interface
			// needs a matching Register attribute and a handler on the invoker, or a managed
			// implementation will not receive that call.
			[Register ("getCtaText", "()Ljava/lang/String;", "GetGetCtaTextHandler:Com.Applovin.NativeAds.IAppLovinNativeAdInvoker, BelverixBindingLibrary")]
			get;
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAdLoadListener']"
	[Register ("com/applovin/nativeAds/AppLovinNativeAdLoadListener", "", "Com.Applovin.NativeAds.IAppLovinNativeAdLoadListenerInvoker")]
	public interface IAppLovinNativeAdLoadListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAdLoadListener']/method[@name='onNativeAdsFailedToLoad' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onNativeAdsFailedToLoad", "(I)V", "GetOnNativeAdsFailedToLoad_IHandler:Com.Applovin.NativeAds.IAppLovinNativeAdLoadListenerInvoker, BelverixBindingLibrary")]
		void OnNativeAdsFailedToLoad (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAdLoadListener']/method[@name='onNativeAdsLoaded' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("onNativeAdsLoaded", "(Ljava/util/List;)V", "GetOnNativeAdsLoaded_Ljava_util_List_Handler:Com.Applovin.NativeAds.IAppLovinNativeAdLoadListenerInvoker, BelverixBindingLibrary")]
		void OnNativeAdsLoaded (global::System.Collections.IList p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAdPrecacheListener']"
	[Register ("com/applovin/nativeAds/AppLovinNativeAdPrecacheListener", "", "Com.Applovin.NativeAds.IAppLovinNativeAdPrecacheListenerInvoker")]
	public interface IAppLovinNativeAdPrecacheListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAdPrecacheListener']/method[@name='onNativeAdImagePrecachingFailed' and count(parameter)=2 and parameter[1][@type='com.applovin.nativeAds.AppLovinNativeAd'] and parameter[2][@type='int']]"
		[Register ("onNativeAdImagePrecachingFailed", "(Lcom/applovin/nativeAds/AppLovinNativeAd;I)V", "GetOnNativeAdImagePrecachingFailed_Lcom_applovin_nativeAds_AppLovinNativeAd_IHandler:Com.Applovin.NativeAds.IAppLovinNativeAdPrecacheListenerInvoker, BelverixBindingLibrary")]
		void OnNativeAdImagePrecachingFailed (global::Com.Applovin.NativeAds.IAppLovinNativeAd p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAdPrecacheListener']/method[@name='onNativeAdImagesPrecached' and count(parameter)=1 and parameter[1][@type='com.applovin.nativeAds.AppLovinNativeAd']]"
		[Register ("onNativeAdImagesPrecached", "(Lcom/applovin/nativeAds/AppLovinNativeAd;)V", "GetOnNativeAdImagesPrecached_Lcom_applovin_nativeAds_AppLovinNativeAd_Handler:Com.Applovin.NativeAds.IAppLovinNativeAdPrecacheListenerInvoker, BelverixBindingLibrary")]
		void OnNativeAdImagesPrecached (global::Com.Applovin.NativeAds.IAppLovinNativeAd p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAdPrecacheListener']/method[@name='onNativeAdVideoPrecachingFailed' and count(parameter)=2 and parameter[1][@type='com.applovin.nativeAds.AppLovinNativeAd'] and parameter[2][@type='int']]"
		[Register ("onNativeAdVideoPrecachingFailed", "(Lcom/applovin/nativeAds/AppLovinNativeAd;I)V", "GetOnNativeAdVideoPrecachingFailed_Lcom_applovin_nativeAds_AppLovinNativeAd_IHandler:Com.Applovin.NativeAds.IAppLovinNativeAdPrecacheListenerInvoker, BelverixBindingLibrary")]
		void OnNativeAdVideoPrecachingFailed (global::Com.Applovin.NativeAds.IAppLovinNativeAd p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAdPrecacheListener']/method[@name='onNativeAdVideoPreceached' and count(parameter)=1 and parameter[1][@type='com.applovin.nativeAds.AppLovinNativeAd']]"
		[Register ("onNativeAdVideoPreceached", "(Lcom/applovin/nativeAds/AppLovinNativeAd;)V", "GetOnNativeAdVideoPreceached_Lcom_applovin_nativeAds_AppLovinNativeAd_Handler:Com.Applovin.NativeAds.IAppLovinNativeAdPrecacheListenerInvoker, BelverixBindingLibrary")]
		void OnNativeAdVideoPreceached (global::Com.Applovin.NativeAds.IAppLovinNativeAd p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAdService']"
	[Register ("com/applovin/nativeAds/AppLovinNativeAdService", "", "Com.Applovin.NativeAds.IAppLovinNativeAdServiceInvoker")]
	public interface IAppLovinNativeAdService : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAdService']/method[@name='loadNativeAds' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.applovin.nativeAds.AppLovinNativeAdLoadListener']]"
		[Register ("loadNativeAds", "(ILcom/applovin/nativeAds/AppLovinNativeAdLoadListener;)V", "GetLoadNativeAds_ILcom_applovin_nativeAds_AppLovinNativeAdLoadListener_Handler:Com.Applovin.NativeAds.IAppLovinNativeAdServiceInvoker, BelverixBindingLibrary")]
		void LoadNativeAds (int p0, global::Com.Applovin.NativeAds.IAppLovinNativeAdLoadListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.nativeAds']/interface[@name='AppLovinNativeAdService']/method[@name='precacheResources' and count(parameter)=2 and parameter[1][@type='com.applovin.nativeAds.AppLovinNativeAd'] and parameter[2][@type='com.applovin.nativeAds.AppLovinNativeAdPrecacheListener']]"
		[Register ("precacheResources", "(Lcom/applovin/nativeAds/AppLovinNativeAd;Lcom/applovin/nativeAds/AppLovinNativeAdPrecacheListener;)V", "GetPrecacheResources_Lcom_applovin_nativeAds_AppLovinNativeAd_Lcom_applovin_nativeAds_AppLovinNativeAdPrecacheListener_Handler:Com.Applovin.NativeAds.IAppLovinNativeAdServiceInvoker, BelverixBindingLibrary")]
		void PrecacheResources (global::Com.Applovin.NativeAds.IAppLovinNativeAd p0, global::Com.Applovin.NativeAds.IAppLovinNativeAdPrecacheListener p1);

	}
}
