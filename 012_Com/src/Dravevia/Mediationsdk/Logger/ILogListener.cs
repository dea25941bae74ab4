/*
 * Adapts managed event handlers to the Java LogListener interface. When Java calls the
 * implementor's OnLog, it packs the three arguments into a LogEventArgs and raises Handler with
 * the sender captured at construction. __IsEmpty reports when no handlers remain, so the owner can
 * drop the listener.
 */
using Android.Runtime;
using System;

namespace Com.Dravevia.Mediationsdk.Logger
{
    public class LogEventArgs : EventArgs
	{
		DraveviaLogger.DraveviaTag p0;
		string p1;
		int p2;

		public LogEventArgs (DraveviaLogger.DraveviaTag p0, string p1, int p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		public DraveviaLogger.DraveviaTag P0 {
			get { return p0; }
		}
		public string P1 {
			get { return p1; }
		}
		public int P2 {
			get { return p2; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/dravevia/mediationsdk/logger/LogListenerImplementor")]
	internal sealed class ILogListenerImplementor : global::Java.Lang.Object, global::Com.Dravevia.Mediationsdk.Logger.ILogListener {

		object sender;

		public ILogListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dravevia/mediationsdk/logger/LogListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java-side construction of the peer created by StartCreateInstance in
			// the base call.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<LogEventArgs> Handler;

		public void OnLog (global::Com.Dravevia.Mediationsdk.Logger.DraveviaLogger.DraveviaTag p0, string p1, int p2)
		{
			// Copying Handler to a local first means a handler removed between the check and the
			// call cannot lead to a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new LogEventArgs (p0, p1, p2));
		}

		internal static bool __IsEmpty (ILogListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
