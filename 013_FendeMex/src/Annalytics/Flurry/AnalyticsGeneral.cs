/*
 * Turns a bool into the lowercase strings "true" or "false", unlike bool.ToString, which
 * capitalises them.
 */
namespace FendeMex.Annalytics.Flurry
{
    using FendeMex.Boats;

    class AnalyticsGeneral
    {
        static internal string GetBoolToString(bool ThisBool)
        {
            if (ThisBool == true)
            { return "true"; }
            else
            { return "false"; }
        }
    }
}
