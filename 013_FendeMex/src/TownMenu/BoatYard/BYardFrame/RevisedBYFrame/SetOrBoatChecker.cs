using FendeMex.Boats;
using FendeMex.Economy;
using FendeMex.LootUsage;

namespace FendeMex.TownMenu.BoatYard.BYardFrame.RevisedBYFrame
{
    /// <summary>
    /// Checks if we have a button for a boat seat or a new boat and what the price is.
    /// </summary>
    class SetOrBoatChecker
    {
        public bool CurrentBoatAtMaxSeats;

        public bool NextBoatIsAvailableForPurchase;
        public bool NextBoatHasBeenUnlcokedThroughtGuardian;

        public LootList costforThing;

        public bool AllBoatsPurchased;// this is if for instance we already have all of the boats
        public BoatType nextboattype;

        public void CheckSeatOrBoatAvailabilityAndCost(Player player)
        {
            //get hte boat in question and its seat limit
            PlayerBoatData pd = player.GetMostRecentlySelectedBoatData();
            // Defaults to the seat price. It is swapped for the boat price below only when a new
            // boat can be bought.
            costforThing = EconomyData.GetCostForBoatSeat(pd.ThisBoatType);
            int seatlimit = BoatCosts.GetMaximumSeatsForThisBoat(pd.ThisBoatType);

            //whats the current limit
            if (pd.SeatsBuilt >= seatlimit)//is the seat currently at the limit?
            {
                CurrentBoatAtMaxSeats = true;
            }
            else
            {
                CurrentBoatAtMaxSeats = false;
            }

            //can the use buy a new boat?
            pd = player.GetMostRecentlySelectedBoatData();
            CostInfo nextboat = BoatCosts.GetNextBoatCosts(pd, out nextboattype);
            LootList newboat = nextboat.GetAsLootList();

            // Index 13 is the last boat. The guard keeps the index + 1 lookup inside the array.
            if ((int)pd.ThisBoatType < 13)
            {
                // Both flags are true only if the next boat is available and the current boat is
                // full. Otherwise both are false.
                if (player.boatdatamanager.playerboatdata[(int)pd.ThisBoatType + 1].IsAvailableForPurchase
                    && CurrentBoatAtMaxSeats)
                {
                    NextBoatHasBeenUnlcokedThroughtGuardian = true;
                    NextBoatIsAvailableForPurchase = true;
                }
                else //next boat is not available.
                {
                    NextBoatHasBeenUnlcokedThroughtGuardian = false;
                    NextBoatIsAvailableForPurchase = false;
                }
            }//Not boat number 13(14or index 13) the last boat.
            else
            {//all boats have been purchased.
                AllBoatsPurchased = true;
            }

            //we need to check these here.
            if(CurrentBoatAtMaxSeats)
            {
                if(!AllBoatsPurchased)
                {
                    if(NextBoatHasBeenUnlcokedThroughtGuardian && NextBoatIsAvailableForPurchase)
                    {
                        costforThing = newboat;
                    }
                }
            }
        }
    }//new
}
