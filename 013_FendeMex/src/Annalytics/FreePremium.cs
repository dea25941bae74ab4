/*
 * Builds the metric pairs for premium currency granted free: a pc_loc source tag, then the granted
 * count. The list comes back through an out parameter and is not sent anywhere here.
 */
using System.Collections.Generic;
using FendeMex.Annalytics.MetricsPairsPC;

namespace FendeMex.Annalytics
{
    /// <summary>
    /// Each member maps to one fixed pc_loc text in SetUpFreePremium. A member added without a
    /// matching branch there reports unkown_entry_point.
    /// </summary>
    enum FreePremiumLocation
    { 
        GACHA_AT_END_OF_BATTLE,
        LEVEL_UP_HERO    ,
        DELIVERED_BY_SERVER_AS_LEADERBOARDREWARD,
        DELIVERED_BY_CUSTOMERSUPPORT
    }
    class FreePremium
    {
        /// <summary>
        /// Always yields exactly two pairs, pc_loc then cnt. For example, LEVEL_UP_HERO with 3
        /// gives pc_loc=level_up_hero_reward and cnt=3.
        /// </summary>
        internal static void SetUpFreePremium(Player playerinstance, out List<MetricsPair> metricspairs,FreePremiumLocation premiumlocation,int CountOfFrees)
        {
            //list to fill up
            metricspairs = new List<MetricsPair>();
            MetricsPair metricspairtoadd;

            if (premiumlocation == FreePremiumLocation.GACHA_AT_END_OF_BATTLE)
            {
                metricspairtoadd = new MetricsPair("pc_loc", "end_of_singleplayerbattle");
                metricspairs.Add(metricspairtoadd);
            }
            else if (premiumlocation == FreePremiumLocation.LEVEL_UP_HERO)
            {
                metricspairtoadd = new MetricsPair("pc_loc", "level_up_hero_reward");
                metricspairs.Add(metricspairtoadd);
            }
            else if (premiumlocation == FreePremiumLocation.DELIVERED_BY_SERVER_AS_LEADERBOARDREWARD)
            {
                metricspairtoadd = new MetricsPair("pc_loc", "leaderboard_reward");
                metricspairs.Add(metricspairtoadd);
            }
            else if (premiumlocation == FreePremiumLocation.DELIVERED_BY_CUSTOMERSUPPORT)
            {
                metricspairtoadd = new MetricsPair("pc_loc", "customer_support");
                metricspairs.Add(metricspairtoadd);
            }
            else
            {
                // Reached only by a value outside the four named members, such as an integer cast
                // to the enum.
                metricspairtoadd = new MetricsPair("pc_loc", "unkown_entry_point");
                metricspairs.Add(metricspairtoadd);
            }


            // The int constructor is chosen, so the count is stored as an integer with no range
            // check. Zero and negative counts pass through unchanged.
            metricspairtoadd = new MetricsPair("cnt", CountOfFrees);
            metricspairs.Add(metricspairtoadd);
        }
    }
}
