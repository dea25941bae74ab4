using System;

namespace SEngine
{
    public class TimeUtils
    {
        /// <summary>
        /// Later minus Earlier in the TimeSpan format given; with ClampAtZero a time already passed
        /// shows as zero instead of negative.
        /// </summary>
        public static string GetDifferenceInTimeAsString(DateTime Later, DateTime Earlier, string Format, bool ClampAtZero)
        {
            TimeSpan difference = Later - Earlier;
            if (ClampAtZero && difference < TimeSpan.Zero)
                difference = TimeSpan.Zero;
            return (difference < TimeSpan.Zero ? "-" : "") + difference.Duration().ToString(Format);
        }

        /// <summary>
        /// The two largest units of the time left, as TextFunctions.GetTimeRemainingStatusString gives them.
        /// </summary>
        public static string GetDifferenceInTimeAsString_TwoPrimeDigitOnly(DateTime Later, DateTime Earlier)
        {
            return TextFunctions.GetTimeRemainingStatusString(new TimeSpan(Earlier.Ticks), new TimeSpan(Later.Ticks));
        }
    }
}
