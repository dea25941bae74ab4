using System;
using System.Threading.Tasks;

namespace SEngine
{
    /// <summary>
    /// Asks the online date service for the current date and hands the answer to the callback,
    /// after the constructor has returned. No date service address is held in this code base, so
    /// every request answers with an error and the game keeps to the device clock.
    /// </summary>
    public class TryToGetADate
    {
        public delegate void DateRetrieved(string ErrorString, DateTime Date);

        static string LastRawOutput = "";

        public TryToGetADate(DateRetrieved OnRetrieved, bool UseUTC)
        {
            Task.Run(() =>
            {
                LastRawOutput = "no date service";
                OnRetrieved(LastRawOutput, UseUTC ? DateTime.UtcNow : DateTime.Now);
            });
        }

        public static string GetLastLamdaRawStringOutput()
        {
            return LastRawOutput;
        }
    }
}
