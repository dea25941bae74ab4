using Android.Runtime;

namespace Com.Applovin.Sdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAd']"
	[Register ("com/applovin/sdk/AppLovinAd", "", "Com.Applovin.Sdk.IAppLovinAdInvoker")]
	public interface IAppLovinAd : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <java-name>
		///  isVideoAd ()Z
		/// </java-name>
		bool IsVideoAd {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAd']/method[@name='isVideoAd' and count(parameter)=0]"
			[Register ("isVideoAd", "()Z", "GetIsVideoAdHandler:Com.Applovin.Sdk.IAppLovinAdInvoker, BelverixBindingLibrary")]
			get;
		}

		/// <java-name>
		///  getAdIdNumber ()J
		/// </java-name>
		long AdIdNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAd']/method[@name='getAdIdNumber' and count(parameter)=0]"
			[Register ("getAdIdNumber", "()J", "GetGetAdIdNumberHandler:Com.Applovin.Sdk.IAppLovinAdInvoker, BelverixBindingLibrary")]
			get;
		}

		/// <java-name>
		///  getSize ()Lcom/applovin/sdk/AppLovinAdSize;
		/// </java-name>
		global::Com.Applovin.Sdk.AppLovinAdSize Size {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAd']/method[@name='getSize' and count(parameter)=0]"
			[Register ("getSize", "()Lcom/applovin/sdk/AppLovinAdSize;", "GetGetSizeHandler:Com.Applovin.Sdk.IAppLovinAdInvoker, BelverixBindingLibrary")]
			get;
		}

		/// <java-name>
		///  getType ()Lcom/applovin/sdk/AppLovinAdType;
		/// </java-name>
		global::Com.Applovin.Sdk.AppLovinAdType Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAd']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Lcom/applovin/sdk/AppLovinAdType;", "GetGetTypeHandler:Com.Applovin.Sdk.IAppLovinAdInvoker, BelverixBindingLibrary")]
			get;
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAdClickListener']"
	[Register ("com/applovin/sdk/AppLovinAdClickListener", "", "Com.Applovin.Sdk.IAppLovinAdClickListenerInvoker")]
	public interface IAppLovinAdClickListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAdClickListener']/method[@name='adClicked' and count(parameter)=1 and parameter[1][@type='com.applovin.sdk.AppLovinAd']]"
		[Register ("adClicked", "(Lcom/applovin/sdk/AppLovinAd;)V", "GetAdClicked_Lcom_applovin_sdk_AppLovinAd_Handler:Com.Applovin.Sdk.IAppLovinAdClickListenerInvoker, BelverixBindingLibrary")]
		void AdClicked (global::Com.Applovin.Sdk.IAppLovinAd p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAdLoadListener']"
	[Register ("com/applovin/sdk/AppLovinAdLoadListener", "", "Com.Applovin.Sdk.IAppLovinAdLoadListenerInvoker")]
	public interface IAppLovinAdLoadListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAdLoadListener']/method[@name='adReceived' and count(parameter)=1 and parameter[1][@type='com.applovin.sdk.AppLovinAd']]"
		[Register ("adReceived", "(Lcom/applovin/sdk/AppLovinAd;)V", "GetAdReceived_Lcom_applovin_sdk_AppLovinAd_Handler:Com.Applovin.Sdk.IAppLovinAdLoadListenerInvoker, BelverixBindingLibrary")]
		void AdReceived (global::Com.Applovin.Sdk.IAppLovinAd p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAdLoadListener']/method[@name='failedToReceiveAd' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("failedToReceiveAd", "(I)V", "GetFailedToReceiveAd_IHandler:Com.Applovin.Sdk.IAppLovinAdLoadListenerInvoker, BelverixBindingLibrary")]
		void FailedToReceiveAd (int p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAdService']"
	[Register ("com/applovin/sdk/AppLovinAdService", "", "Com.Applovin.Sdk.IAppLovinAdServiceInvoker")]
	public interface IAppLovinAdService : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAdService']/method[@name='loadNextAd' and count(parameter)=2 and parameter[1][@type='com.applovin.sdk.AppLovinAdSize'] and parameter[2][@type='com.applovin.sdk.AppLovinAdLoadListener']]"
		[Register ("loadNextAd", "(Lcom/applovin/sdk/AppLovinAdSize;Lcom/applovin/sdk/AppLovinAdLoadListener;)V", "GetLoadNextAd_Lcom_applovin_sdk_AppLovinAdSize_Lcom_applovin_sdk_AppLovinAdLoadListener_Handler:Com.Applovin.Sdk.IAppLovinAdServiceInvoker, BelverixBindingLibrary")]
		void LoadNextAd (global::Com.Applovin.Sdk.AppLovinAdSize p0, global::Com.Applovin.Sdk.IAppLovinAdLoadListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAdService']/method[@name='hasPreloadedAd' and count(parameter)=1 and parameter[1][@type='com.applovin.sdk.AppLovinAdSize']]"
		[Register ("hasPreloadedAd", "(Lcom/applovin/sdk/AppLovinAdSize;)Z", "GetHasPreloadedAd_Lcom_applovin_sdk_AppLovinAdSize_Handler:Com.Applovin.Sdk.IAppLovinAdServiceInvoker, BelverixBindingLibrary")]
		bool HasPreloadedAd (global::Com.Applovin.Sdk.AppLovinAdSize p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAdService']/method[@name='removeAdUpdateListener' and count(parameter)=2 and parameter[1][@type='com.applovin.sdk.AppLovinAdUpdateListener'] and parameter[2][@type='com.applovin.sdk.AppLovinAdSize']]"
		[Register ("removeAdUpdateListener", "(Lcom/applovin/sdk/AppLovinAdUpdateListener;Lcom/applovin/sdk/AppLovinAdSize;)V", "GetRemoveAdUpdateListener_Lcom_applovin_sdk_AppLovinAdUpdateListener_Lcom_applovin_sdk_AppLovinAdSize_Handler:Com.Applovin.Sdk.IAppLovinAdServiceInvoker, BelverixBindingLibrary")]
		void RemoveAdUpdateListener (global::Com.Applovin.Sdk.IAppLovinAdUpdateListener p0, global::Com.Applovin.Sdk.AppLovinAdSize p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAdService']/method[@name='addAdUpdateListener' and count(parameter)=1 and parameter[1][@type='com.applovin.sdk.AppLovinAdUpdateListener']]"
		[Register ("addAdUpdateListener", "(Lcom/applovin/sdk/AppLovinAdUpdateListener;)V", "GetAddAdUpdateListener_Lcom_applovin_sdk_AppLovinAdUpdateListener_Handler:Com.Applovin.Sdk.IAppLovinAdServiceInvoker, BelverixBindingLibrary")]
		void AddAdUpdateListener (global::Com.Applovin.Sdk.IAppLovinAdUpdateListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAdService']/method[@name='preloadAd' and count(parameter)=1 and parameter[1][@type='com.applovin.sdk.AppLovinAdSize']]"
		[Register ("preloadAd", "(Lcom/applovin/sdk/AppLovinAdSize;)V", "GetPreloadAd_Lcom_applovin_sdk_AppLovinAdSize_Handler:Com.Applovin.Sdk.IAppLovinAdServiceInvoker, BelverixBindingLibrary")]
		void PreloadAd (global::Com.Applovin.Sdk.AppLovinAdSize p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAdService']/method[@name='addAdUpdateListener' and count(parameter)=2 and parameter[1][@type='com.applovin.sdk.AppLovinAdUpdateListener'] and parameter[2][@type='com.applovin.sdk.AppLovinAdSize']]"
		[Register ("addAdUpdateListener", "(Lcom/applovin/sdk/AppLovinAdUpdateListener;Lcom/applovin/sdk/AppLovinAdSize;)V", "GetAddAdUpdateListener_Lcom_applovin_sdk_AppLovinAdUpdateListener_Lcom_applovin_sdk_AppLovinAdSize_Handler:Com.Applovin.Sdk.IAppLovinAdServiceInvoker, BelverixBindingLibrary")]
		void AddAdUpdateListener (global::Com.Applovin.Sdk.IAppLovinAdUpdateListener p0, global::Com.Applovin.Sdk.AppLovinAdSize p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAdUpdateListener']"
	[Register ("com/applovin/sdk/AppLovinAdUpdateListener", "", "Com.Applovin.Sdk.IAppLovinAdUpdateListenerInvoker")]
	public interface IAppLovinAdUpdateListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinAdUpdateListener']/method[@name='adUpdated' and count(parameter)=1 and parameter[1][@type='com.applovin.sdk.AppLovinAd']]"
		[Register ("adUpdated", "(Lcom/applovin/sdk/AppLovinAd;)V", "GetAdUpdated_Lcom_applovin_sdk_AppLovinAd_Handler:Com.Applovin.Sdk.IAppLovinAdUpdateListenerInvoker, BelverixBindingLibrary")]
		void AdUpdated (global::Com.Applovin.Sdk.IAppLovinAd p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinLogger']"
	[Register ("com/applovin/sdk/AppLovinLogger", "", "Com.Applovin.Sdk.IAppLovinLoggerInvoker")]
	public interface IAppLovinLogger : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinLogger']/method[@name='userError' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("userError", "(Ljava/lang/String;Ljava/lang/String;)V", "GetUserError_Ljava_lang_String_Ljava_lang_String_Handler:Com.Applovin.Sdk.IAppLovinLoggerInvoker, BelverixBindingLibrary")]
		void UserError (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinLogger']/method[@name='e' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("e", "(Ljava/lang/String;Ljava/lang/String;)V", "GetE_Ljava_lang_String_Ljava_lang_String_Handler:Com.Applovin.Sdk.IAppLovinLoggerInvoker, BelverixBindingLibrary")]
		void E (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinLogger']/method[@name='i' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("i", "(Ljava/lang/String;Ljava/lang/String;)V", "GetI_Ljava_lang_String_Ljava_lang_String_Handler:Com.Applovin.Sdk.IAppLovinLoggerInvoker, BelverixBindingLibrary")]
		void I (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinLogger']/method[@name='d' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("d", "(Ljava/lang/String;Ljava/lang/String;)V", "GetD_Ljava_lang_String_Ljava_lang_String_Handler:Com.Applovin.Sdk.IAppLovinLoggerInvoker, BelverixBindingLibrary")]
		void D (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinLogger']/method[@name='e' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("e", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetE_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Applovin.Sdk.IAppLovinLoggerInvoker, BelverixBindingLibrary")]
		void E (string p0, string p1, global::Java.Lang.Throwable p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinLogger']/method[@name='w' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("w", "(Ljava/lang/String;Ljava/lang/String;)V", "GetW_Ljava_lang_String_Ljava_lang_String_Handler:Com.Applovin.Sdk.IAppLovinLoggerInvoker, BelverixBindingLibrary")]
		void W (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinLogger']/method[@name='userError' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("userError", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetUserError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Applovin.Sdk.IAppLovinLoggerInvoker, BelverixBindingLibrary")]
		void UserError (string p0, string p1, global::Java.Lang.Throwable p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinLogger']/method[@name='w' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("w", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetW_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Applovin.Sdk.IAppLovinLoggerInvoker, BelverixBindingLibrary")]
		void W (string p0, string p1, global::Java.Lang.Throwable p2);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinPostbackListener']"
	[Register ("com/applovin/sdk/AppLovinPostbackListener", "", "Com.Applovin.Sdk.IAppLovinPostbackListenerInvoker")]
	public interface IAppLovinPostbackListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinPostbackListener']/method[@name='onPostbackFailure' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("onPostbackFailure", "(Ljava/lang/String;I)V", "GetOnPostbackFailure_Ljava_lang_String_IHandler:Com.Applovin.Sdk.IAppLovinPostbackListenerInvoker, BelverixBindingLibrary")]
		void OnPostbackFailure (string p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinPostbackListener']/method[@name='onPostbackSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onPostbackSuccess", "(Ljava/lang/String;)V", "GetOnPostbackSuccess_Ljava_lang_String_Handler:Com.Applovin.Sdk.IAppLovinPostbackListenerInvoker, BelverixBindingLibrary")]
		void OnPostbackSuccess (string p0);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinTargetingData']"
	[Register ("com/applovin/sdk/AppLovinTargetingData", "", "Com.Applovin.Sdk.IAppLovinTargetingDataInvoker")]
	public interface IAppLovinTargetingData : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinTargetingData']/method[@name='setKeywords' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
		[Register ("setKeywords", "([Ljava/lang/String;)V", "GetSetKeywords_arrayLjava_lang_String_Handler:Com.Applovin.Sdk.IAppLovinTargetingDataInvoker, BelverixBindingLibrary")]
		void SetKeywords (params string[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinTargetingData']/method[@name='putExtra' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("putExtra", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPutExtra_Ljava_lang_String_Ljava_lang_String_Handler:Com.Applovin.Sdk.IAppLovinTargetingDataInvoker, BelverixBindingLibrary")]
		void PutExtra (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinTargetingData']/method[@name='setBirthYear' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setBirthYear", "(I)V", "GetSetBirthYear_IHandler:Com.Applovin.Sdk.IAppLovinTargetingDataInvoker, BelverixBindingLibrary")]
		void SetBirthYear (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinTargetingData']/method[@name='setCarrier' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCarrier", "(Ljava/lang/String;)V", "GetSetCarrier_Ljava_lang_String_Handler:Com.Applovin.Sdk.IAppLovinTargetingDataInvoker, BelverixBindingLibrary")]
		void SetCarrier (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinTargetingData']/method[@name='setCountry' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCountry", "(Ljava/lang/String;)V", "GetSetCountry_Ljava_lang_String_Handler:Com.Applovin.Sdk.IAppLovinTargetingDataInvoker, BelverixBindingLibrary")]
		void SetCountry (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinTargetingData']/method[@name='clearData' and count(parameter)=0]"
		[Register ("clearData", "()V", "GetClearDataHandler:Com.Applovin.Sdk.IAppLovinTargetingDataInvoker, BelverixBindingLibrary")]
		void ClearData ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinTargetingData']/method[@name='setInterests' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
		[Register ("setInterests", "([Ljava/lang/String;)V", "GetSetInterests_arrayLjava_lang_String_Handler:Com.Applovin.Sdk.IAppLovinTargetingDataInvoker, BelverixBindingLibrary")]
		void SetInterests (params string[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinTargetingData']/method[@name='setGender' and count(parameter)=1 and parameter[1][@type='char']]"
		[Register ("setGender", "(C)V", "GetSetGender_CHandler:Com.Applovin.Sdk.IAppLovinTargetingDataInvoker, BelverixBindingLibrary")]
		void SetGender (char p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinTargetingData']/method[@name='setLocation' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		[Register ("setLocation", "(Landroid/location/Location;)V", "GetSetLocation_Landroid_location_Location_Handler:Com.Applovin.Sdk.IAppLovinTargetingDataInvoker, BelverixBindingLibrary")]
		void SetLocation (global::Android.Locations.Location p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.applovin.sdk']/interface[@name='AppLovinTargetingData']/method[@name='setLanguage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler:Com.Applovin.Sdk.IAppLovinTargetingDataInvoker, BelverixBindingLibrary")]
		void SetLanguage (string p0);

	}
}
