// Stands in for the ANR watchdog (Xamarin.ANRWatchDog): logs that it was started; with no Android main looper to watch it never reports a freeze.
using System;

namespace Xamarin.ANRWatchDog
{
	public class ANRError : Java.Lang.Throwable { }

	public class ANRWatchDog : Java.Lang.Object
	{
		public interface IANRListener { }

		readonly int timeoutInterval;

		public ANRWatchDog(int timeoutInterval) { this.timeoutInterval = timeoutInterval; }

		public ANRWatchDog SetANRListener(IANRListener listener) { return this; }
		public ANRWatchDog SetReportAllThreads() { return this; }
		public ANRWatchDog SetIgnoreDebugger(bool ignoreDebugger) { return this; }
		public void Start() { Console.WriteLine("[ANRWatchDog] started, timeout " + timeoutInterval + " ms"); }
	}
}
