/*
 * Turns one in-app purchase into an ordered list of metric pairs: product identifier, receipt ID,
 * location tag and sale saving. The list is returned through an out parameter for the caller to
 * send.
 */
using System.Collections.Generic;
using FendeMex.Annalytics.MetricsPairsPC;

namespace FendeMex.Annalytics
{
    class Purchase
    {
        /// <summary>
        /// Always produces exactly four pairs in the fixed order puid, reci, loc, salebonus. The
        /// identifier and receipt strings are stored as given, null or empty included.
        /// </summary>
        internal static void SetIAPPurchase(Player playerinstance, out List<MetricsPair> metricspairs, string Indentifier, string RecieptID, int SalePercentSaving, PURCHASELOCATION purchaselocation)
        {
            metricspairs = new List<MetricsPair>();
            MetricsPair metricspairtoadd = new MetricsPair("puid", Indentifier);
            metricspairs.Add(metricspairtoadd);
            metricspairtoadd = new MetricsPair("reci", RecieptID);
            metricspairs.Add(metricspairtoadd);

            // Example: POTIONSHOP gives loc=potionshop. Any PURCHASELOCATION value not listed in
            // this chain gives unkown_originfor_iap.
            if (purchaselocation == PURCHASELOCATION.BLACKHAND_PIER)
            { metricspairtoadd = new MetricsPair("loc", "blackhand_pier"); metricspairs.Add(metricspairtoadd); }
            else if (purchaselocation == PURCHASELOCATION.BLACKHAND_WEAPONSHOP)
            { metricspairtoadd = new MetricsPair("loc", "blackhand_weaponshop"); metricspairs.Add(metricspairtoadd); }
            else if (purchaselocation == PURCHASELOCATION.BLACKHAND_WEAPONMERGE)
            { metricspairtoadd = new MetricsPair("loc", "blackhand_weaponmerge"); metricspairs.Add(metricspairtoadd); }
            else if (purchaselocation == PURCHASELOCATION.BLACKHAND_HEROUPGRADE)
            { metricspairtoadd = new MetricsPair("loc", "blackhand_heroupgrade"); metricspairs.Add(metricspairtoadd); }
            else if (purchaselocation == PURCHASELOCATION.POTIONSHOP)
            { metricspairtoadd = new MetricsPair("loc", "potionshop"); metricspairs.Add(metricspairtoadd); }
            else
            { metricspairtoadd = new MetricsPair("loc", "unkown_originfor_iap"); metricspairs.Add(metricspairtoadd); }

            // The percentage goes in as an int with no range check, so 0 and values above 100 are
            // recorded as they are.
            metricspairtoadd = new MetricsPair("salebonus", SalePercentSaving);
            metricspairs.Add(metricspairtoadd);
        }
    }
}
