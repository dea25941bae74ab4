using SyviBex;
using Android.Util;

namespace SEngine
{
    public static class Logger
    {
        /// <summary>
        /// Logs with an empty tag at verbose level.
        /// </summary>
        public static void Print(string _s)
        {
            //Log tag and verbose
            Android.Util.Log.Verbose("", _s);
        }

        public static void Log(string tag, string message)
        {
            //Outputs logs with Tag = tag and Message = message
            Android.Util.Log.Verbose(tag, message);
        }
    }
}
