using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Jirbo.Adcolony {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jirbo.adcolony']/interface[@name='AdColonyV4VCListener']"
	[Register ("com/jirbo/adcolony/AdColonyV4VCListener", "", "Com.Jirbo.Adcolony.IAdColonyV4VCListenerInvoker")]
	public interface IAdColonyV4VCListener : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/interface[@name='AdColonyV4VCListener']/method[@name='onAdColonyV4VCReward' and count(parameter)=1 and parameter[1][@type='com.jirbo.adcolony.AdColonyV4VCReward']]"
		[Register ("onAdColonyV4VCReward", "(Lcom/jirbo/adcolony/AdColonyV4VCReward;)V", "GetOnAdColonyV4VCReward_Lcom_jirbo_adcolony_AdColonyV4VCReward_Handler:Com.Jirbo.Adcolony.IAdColonyV4VCListenerInvoker, BelverixBindingLibrary")]
		void OnAdColonyV4VCReward (AdColonyV4VCReward p0);

	}
}
