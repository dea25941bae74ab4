/*
 * Exposes a Java logging-listener interface to .NET through an Android binding, so Java calls to
 * its log method can reach C# implementations.
 */
using System;
using Android.Runtime;

namespace Com.Belverix.Utils
{
	/// <summary>
	/// Ties this interface to the Java type, and names the invoker class that wraps Java-side
	/// implementations.
	/// </summary>
	[global::Android.Runtime.Register ("com/belverix/utils/LoggerListener", "", "Com.Belverix.Utils.ILoggerListenerInvoker")]
	public interface ILoggerListener : IJavaObject, IDisposable {
		/// <summary>
		/// The JNI signature takes a BelverixLogger Level, two Strings and a Java Exception, and
		/// returns void.
		/// </summary>
		[global::Android.Runtime.Register ("log", "(Lcom/belverix/utils/BelverixLogger$Level;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Exception;)V", "GetLog_Lcom_belverix_utils_BelverixLogger_Level_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_Handler:Com.Belverix.Utils.ILoggerListenerInvoker, BelverixBindingLibrary")]
		void Log (BelverixLogger.Level p0, string p1, string p2, global::Java.Lang.Exception p3);
	}
}
