/*
 * Decides whether the pier shows a boat info tab by comparing the most recently selected boat's
 * built seats with the units in base camp, and leaves the counts in static fields.
 */
using Microsoft.Xna.Framework;
using SEngine.Localization;

namespace FendeMex.TownMenu.Pier.BoatInfoBox
{
    class BoatInfoData
    {

        /// <summary>
        /// Written only when the tab is needed. Otherwise it keeps the value from an earlier call.
        /// </summary>
        internal static int NumberOfUnitsShortThePlayerIs;
        internal static int NumberOfSeatsInThisBoat;

        internal static bool DoesBoatHaveInfoTab(Player player)
        {
            bool DoesIt = false;

            PlayerBoatData boatdata = player.GetMostRecentlySelectedBoatData();
            BoatInfoData.NumberOfSeatsInThisBoat = boatdata.SeatsBuilt;
            // With 8 seats and 5 units, the tab shows and the shortfall is 3. With 5 seats and 8
            // units, it returns false.
            if (boatdata.SeatsBuilt > player.playerarmy.getCurrentTotalUnitsInBaseCamp())
            {
                DoesIt = true;
                BoatInfoData.NumberOfUnitsShortThePlayerIs = boatdata.SeatsBuilt - player.playerarmy.getCurrentTotalUnitsInBaseCamp();
            }

            return DoesIt;
        }

    }
}
