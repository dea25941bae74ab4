// Stands in for the ANR watchdog (Xamarin.ANRWatchDog): logs that it was started; with no Android main looper to watch it never reports a freeze.
using System;

namespace Xamarin.ANRWatchDog
{
	public class ANRError : Java.Lang.Throwable
	{
		public ANRError(string message) : base(message) { }
	}

	public class ANRWatchDog : Java.Lang.Object
	{
		public interface IANRListener
		{
			void OnAppNotResponding(ANRError error);
		}

		readonly int timeoutInterval;
		IANRListener listener;

		public ANRWatchDog(int timeoutInterval) { this.timeoutInterval = timeoutInterval; }

		public ANRWatchDog SetANRListener(IANRListener listener) { this.listener = listener; return this; }
		public ANRWatchDog SetReportAllThreads() { return this; }
		public ANRWatchDog SetIgnoreDebugger(bool ignoreDebugger) { return this; }
		public void Start() { Console.WriteLine("[ANRWatchDog] started, timeout " + timeoutInterval + " ms"); }
	}
}
