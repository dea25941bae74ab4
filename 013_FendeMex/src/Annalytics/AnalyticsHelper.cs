/*
 * Sends two kinds of analytics events through
 * AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent. Hacksilver spends pass both strings
 * through unchanged. Advert views turn the advert location into a text label and the result into
 * its enum name.
 */
using System.Runtime.Serialization.Json;

namespace FendeMex.Annalytics
{
    class AnalyticsHelper
    {
        public static void LogHacksilverSpend(string PurchaseType, string AmountSpent)
        {
            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent("HACKSILVER_SPEND", PurchaseType,AmountSpent);
        }

        public static void LogAdvertWatched(FendeMex.Annalytics.gpgs.ADVERTLOCATION advertsource, SpringAdvert.AdvertResult advertresult)
        {
            // Only LootCave and Stamina get a label; any other location is logged with an empty
            // string as the location.
            string adlocation = "";
            if (advertsource == FendeMex.Annalytics.gpgs.ADVERTLOCATION.LootCave)
            {
                adlocation = "LootCave";
            }
            else if (advertsource == FendeMex.Annalytics.gpgs.ADVERTLOCATION.Stamina)
            {
                adlocation = "Stamina";
            }

            AnalyticsWrapper.AnalyticsEventLog.TrackAnaylticsEvent("ADVERT_WATCH", adlocation, advertresult.ToString());
        }
    }
}
