namespace AnalyticsWrapper.ANRWatchdog
{
    class ANRWatchDogManager
    {
        /// <summary>
        /// Static, so the watchdog and listener stay referenced for the life of the process.
        /// </summary>
        static Xamarin.ANRWatchDog.ANRWatchDog watchdog;
        static MyANRListener listener;

        /// <summary>
        /// Each call builds and starts a new watchdog; the fields only hold the latest one.
        /// </summary>
        public static void Init()
        {
            // the 5000 means after how many milliseconds to start recording if the app freezes
            ANRWatchDogManager.watchdog = new Xamarin.ANRWatchDog.ANRWatchDog(5000);
            ANRWatchDogManager.listener = new MyANRListener();
            // Assign the listener, or the watchdog will be useless
            watchdog.SetANRListener(listener);
            // report all the threads in the log, not just the main thread
            watchdog.SetReportAllThreads();
            // ignore debugger
            watchdog.SetIgnoreDebugger(true);
            // start the watchdog
            watchdog.Start();
        }
    }
}
