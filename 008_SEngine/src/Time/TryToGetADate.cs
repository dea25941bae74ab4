using System;
using System.Threading.Tasks;

namespace SEngine
{
    /// <summary>
    /// Asks the online date service for the current date and hands the answer to the callback,
    /// after the constructor has returned. No date service address is held in this code base, so
    /// the machine's clock answers in its place.
    /// </summary>
    public class TryToGetADate
    {
        public delegate void DateRetrieved(string ErrorString, DateTime Date);

        static string LastRawOutput = "";

        public TryToGetADate(DateRetrieved OnRetrieved, bool UseUTC)
        {
            Task.Run(() =>
            {
                LastRawOutput = "";
                OnRetrieved(LastRawOutput, UseUTC ? DateTime.UtcNow : DateTime.Now);
            });
        }

        public static string GetLastLamdaRawStringOutput()
        {
            return LastRawOutput;
        }
    }
}
