/*
 * Formats a DateTime as a string by mapping each display-style enum value to a .NET standard
 * format specifier, so the output follows the current culture. An unmatched style, or an exception
 * while formatting, returns a single space instead of a date.
 */
using System;

namespace SEngine
{
	public class DateTimeToString
	{
        public static string GstDateToString(DateTime datetime, DateTimeDisplay DateTimeDisplayType, out bool Crashed)
        {
            // Cleared first so the out parameter is assigned on every path, including the normal
            // returns inside the switch.
            Crashed = false;
            try
            {
                switch (DateTimeDisplayType)
                {
                    case DateTimeDisplay.Numeric_6_15_2008:
                        return datetime.ToString("d");
                    case DateTimeDisplay.Day_Sunday_June_15_2008:
                        return datetime.ToString("D");
                    case DateTimeDisplay.Day2_Sunday_June_15_2008_hourmin_PM:
                        return datetime.ToString("f");
                    case DateTimeDisplay.Day2_Sunday_June_15_2008_hourminsec_PM:
                        return datetime.ToString("F");
                    case DateTimeDisplay.Numeric_PlusTime:
                        return datetime.ToString("g");
                    case DateTimeDisplay.Numneric_PlusTimeAndSeconds:
                        return datetime.ToString("G");
                    case DateTimeDisplay.June_15_hour_min_PM:
                        // Joins the month-day pattern and the short time pattern with one space
                        // between them.
                        return datetime.ToString("m") + " " + datetime.ToString("t");
                    default:
                        break;
                }
            }
            catch
            {
                Crashed = true;
            }
            // Reached only for an unmatched style or after the catch, so callers must check
            // Crashed to tell the two apart.
            return " ";
        }
	}
}
