/*
 * Packs a single-player level result into three metric pairs returned through an out parameter:
 * start point, end point, then whether the player died.
 */
using System.Collections.Generic;
using FendeMex.Annalytics.MetricsPairsPC;

namespace FendeMex.Annalytics
{
    class SPLevelEnd
    {
        internal static void SetSinglePlayerLevelEnd(Player playerinstance, out List<MetricsPair> metricspairs, int StartingPoint, int EndingPoint, bool PlayerDied)
        {
            metricspairs = new List<MetricsPair>();

            // All three pairs use the key lvl_sp, so readers can tell them apart only by list
            // position.
            MetricsPair metricspairtoadd = new MetricsPair("lvl_sp", StartingPoint);
            metricspairs.Add(metricspairtoadd);

            metricspairtoadd = new MetricsPair("lvl_sp", EndingPoint);
            metricspairs.Add(metricspairtoadd);

            metricspairtoadd = new MetricsPair("lvl_sp", PlayerDied);
            metricspairs.Add(metricspairtoadd);
        }
    }
}
