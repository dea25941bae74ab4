using Android.Runtime;

namespace Com.Jirbo.Adcolony {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jirbo.adcolony']/interface[@name='AdColonyAdAvailabilityListener']"
	[Register ("com/jirbo/adcolony/AdColonyAdAvailabilityListener", "", "Com.Jirbo.Adcolony.IAdColonyAdAvailabilityListenerInvoker")]
	public interface IAdColonyAdAvailabilityListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/interface[@name='AdColonyAdAvailabilityListener']/method[@name='onAdColonyAdAvailabilityChange' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[Register ("onAdColonyAdAvailabilityChange", "(ZLjava/lang/String;)V", "GetOnAdColonyAdAvailabilityChange_ZLjava_lang_String_Handler:Com.Jirbo.Adcolony.IAdColonyAdAvailabilityListenerInvoker, BelverixBindingLibrary")]
		void OnAdColonyAdAvailabilityChange (bool p0, string p1);

	}
}
