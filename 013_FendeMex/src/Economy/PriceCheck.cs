/*
 * Answers one of two questions about the player's most recently selected boat. While it has free
 * seats, it reports whether the player can afford another seat. Once its seats are full, it
 * reports whether the next boat is for sale and affordable. At most one out flag is set true.
 */
using System;
using System.Linq;
using FendeMex.Boats;
using FendeMex.LootUsage;

namespace FendeMex.Economy
{
    class PriceCheck
    {
        public void CanPlayerAffordNextBoatSeat_AndIsThereOneToBuy(Player player, out bool NewBoatCanBePurchased, out bool NewSeatCanBePurchased)
        {
            NewBoatCanBePurchased = false;
            NewSeatCanBePurchased = false;
            PlayerBoatData playerboatdata = player.GetMostRecentlySelectedBoatData();
            // The seat price is fetched even when all seats are built, but it is only used in the
            // first branch.
            CostInfo BoatCostInfo = BoatCosts.GetCostForSeat(playerboatdata.ThisBoatType);

            int Max = BoatCosts.GetMaximumSeatsForThisBoat(playerboatdata.ThisBoatType);
            if (playerboatdata.SeatsBuilt < Max)
            {
                LootList list = BoatCostInfo.GetAsLootList();
                NewSeatCanBePurchased = player.inventory.CanPlayerAffordThs(list);
                return;
            }
            else
            {

                BoatType nextboat;
                CostInfo newcostinfo= BoatCosts.GetNextBoatCosts(playerboatdata, out nextboat);
                LootList list = newcostinfo.GetAsLootList();
                // Count marks the end of the ladder. This check guards the index into
                // playerboatdata, which is addressed by the BoatType value.
                if (nextboat != BoatType.Count)
                {
                    if (player.boatdatamanager.playerboatdata[(int)nextboat].IsAvailableForPurchase)
                    {
                        NewBoatCanBePurchased = player.inventory.CanPlayerAffordThs(list);

                    }
                }
            }
        }
    }
}
