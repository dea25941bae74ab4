/*
 * Identifies analytics backends; None is -1 and Count equals 3.
 */
namespace AnalyticsWrapper
{
    public enum ServiceType
    {
        None = -1,

        HockeyApp,
        FireBase,
        AppCenter,


        Count
    }
}
