/*
 * Records a premium currency spend as metric pairs: a tag for where the spend began, read from
 * static state, then the amount. Callers set SpendWasInitiatedHere before calling SpendPremium,
 * which reads the field but never clears it.
 */
using System.Collections.Generic;
using FendeMex.Annalytics.MetricsPairsPC;

namespace FendeMex.Annalytics
{
    /// <summary>
    /// here the GA client is passed a list of string,value arguments as the payload for the SPEND Premium
    /// </summary>
    class Spend
    {
        /// <summary>
        /// Shared across all calls and starts at None. SpendPremium does not reset it, so a spend
        /// made without setting it again reports the previous location.
        /// </summary>
        internal static LOCATION_PREMIUMSPEND SpendWasInitiatedHere = LOCATION_PREMIUMSPEND.None;

        /// <summary>
        /// Always returns exactly two pairs, splc then cnt_pc. Example: with the field set to
        /// BLACKHAND_SELECTEDFROM_PIER and a count of 50, the list holds splc=selected_from_pier
        /// and cnt_pc=50.
        /// </summary>
        internal static void SpendPremium(Player playerinstance,out List<MetricsPair> metricspairs,int CountOfSpend)
        {
            metricspairs = new List<MetricsPair>();
            MetricsPair metricspairtobeadded;

            switch (SpendWasInitiatedHere)
            {
                //CASE TOWN
                case LOCATION_PREMIUMSPEND.BLACKHAND_SELECTEDFROM_PIER:
                    metricspairtobeadded = new MetricsPair("splc", "selected_from_pier");
                    metricspairs.Add(metricspairtobeadded);
                    break;
                case LOCATION_PREMIUMSPEND.BLACKHAND_SELECTEDFROM_BOATSHOPFORSEAT:
                    metricspairtobeadded = new MetricsPair("splc", "selected_fromboatshop_seat");
                    metricspairs.Add(metricspairtobeadded);
                    break;
                case LOCATION_PREMIUMSPEND.BLACKHAND_SELECTEDFROM_BOATSHOPFORBOAT:
                    metricspairtobeadded = new MetricsPair("splc", "selected_fromboatshop_boat");
                    metricspairs.Add(metricspairtobeadded);
                    break;
                case LOCATION_PREMIUMSPEND.BLACKHAND_SELECTEDFROM_BOATWEAPONSSHOP:
                    metricspairtobeadded = new MetricsPair("splc", "selected_from_weaponsshop");
                    metricspairs.Add(metricspairtobeadded);
                    break;
                case LOCATION_PREMIUMSPEND.BLACKHAND_SELECTEDFROM_TAVERN_NECTAR:
                    metricspairtobeadded = new MetricsPair("splc", "selected_from_tavern_xpjuice");
                    metricspairs.Add(metricspairtobeadded);
                    break;

                // None, and every location without a case, land here and report
                // unknown_spen_origin.
                default:
                    metricspairtobeadded = new MetricsPair("splc", "unknown_spen_origin");
                    metricspairs.Add(metricspairtobeadded);
                    break;
            }

            // The count is stored as an int pair without checks, so zero or negative spends are
            // recorded unchanged.
            metricspairtobeadded = new MetricsPair("cnt_pc", CountOfSpend);
            metricspairs.Add(metricspairtobeadded);
        }
    }
}
