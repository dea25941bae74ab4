/*
 * Holds the fixed price tables for the boat ladder: what unlocking each boat type costs, what one
 * seat on it costs, and how many seats each can hold. Callers pick the row with a BoatType, or
 * with a PlayerBoatData whose ThisBoatType is read. Each cost lookup fills a fresh CostInfo
 * through SetCosts, whose argument order is gold, wood, ropes, cloth, nails. PriceCheck combines
 * the seat limit with both cost tables to decide what the player can buy next.
 */
using FendeMex.LootUsage;
using FendeMex.Boats;

namespace FendeMex.Economy
{
    class BoatCosts
    {
        //called to get cost for NEXT boat.
        internal static CostInfo GetNextBoatCosts(PlayerBoatData currentplayerboatdata, out BoatType nextboattype)
        {
            // The next type comes from BoatData.GetNextBoatUnlocked on the player's current boat
            // and goes back through the out parameter, so the caller knows which boat the returned
            // price belongs to. PriceCheck compares it with BoatType.Count before indexing with
            // it.
            nextboattype = BoatData.GetNextBoatUnlocked(currentplayerboatdata.ThisBoatType);

            return GetBoatCostByBoat(nextboattype);
            
        }
        internal static CostInfo GetBoatCostByBoat(BoatType boattype)
        {
            // A new CostInfo starts with every field at zero. Any type without a case here, and
            // the explicit BasicStartingBoat and Count rows, therefore come back free, and
            // GetAsLootList turns such a cost into an empty list.
            CostInfo costinfo = new CostInfo();

            switch (boattype)
            {
                case BoatType.BasicStartingBoat: costinfo.SetCosts(0, 0, 0, 0, 0); break;
                // Arguments are gold, wood, ropes, cloth, nails, so unlocking SecondBoat costs 150
                // gold, 3 wood, 2 ropes, 2 cloth and 2 nails.
                case BoatType.SecondBoat: costinfo.SetCosts(150, 3, 2, 2, 2); break;
                case BoatType.ThirdBoat: costinfo.SetCosts(4000, 20, 10, 14, 35); break;
                case BoatType.FourthBoat: costinfo.SetCosts(10000, 30, 15, 22, 50); break;
                case BoatType.FifthBoat: costinfo.SetCosts(18000, 40, 20, 30, 65); break;
                case BoatType.SixthBoat: costinfo.SetCosts(32000, 50, 25, 40, 80); break;
                case BoatType.SeventhBoat: costinfo.SetCosts(50000, 60, 35, 52, 95); break;
                case BoatType.EightBoat: costinfo.SetCosts(70000, 70, 45, 65, 110); break;
                case BoatType.NinthBoat: costinfo.SetCosts(95000, 90, 60, 70, 125); break;
                case BoatType.TenthBoat: costinfo.SetCosts(120000, 110, 75, 85, 140); break;
                case BoatType.EleventhBoat: costinfo.SetCosts(145000, 130, 90, 100, 160); break;
                case BoatType.TwelfthBoat: costinfo.SetCosts(175000, 150, 110, 120, 180); break;
                case BoatType.ThirteenthBoat_Hydra: costinfo.SetCosts(210000, 180, 130, 150, 210); break;
                case BoatType.FourteenthBoat_Griffin: costinfo.SetCosts(250000, 210, 150, 180, 240); break;
                case BoatType.Count: costinfo.SetCosts(0, 0, 0, 0, 0); break;
                //rare boat
                    case BoatType.BlackHand: costinfo.SetCosts(100, 100, 50, 60, 35); break;

            }
            
            return costinfo;
        }
 

        
        /// <summary>
        /// Prices a seat on the boat the player already owns, so unlike GetNextBoatCosts no
        /// next-type lookup is needed.
        /// </summary>
        internal static CostInfo GetCurrentBoatCosts(PlayerBoatData currentplayerboatdata)
        {
            return GetCostForSeat(currentplayerboatdata.ThisBoatType);       
        }

        internal static CostInfo GetCostForSeat(BoatType boattype)
        {
            // Count has no seat row here, so it and any other unlisted type yield all-zero costs.
            // Example: a seat on ThirdBoat costs 450 gold, 6 wood, 5 ropes, 5 cloth and 5 nails.
            CostInfo costinfo = new CostInfo();
            switch (boattype)
            {
                case BoatType.BasicStartingBoat: costinfo.SetCosts(50, 2, 1, 1, 1); break;
                case BoatType.SecondBoat: costinfo.SetCosts(200, 2, 2, 2, 2); break;
                case BoatType.ThirdBoat: costinfo.SetCosts(450, 6, 5, 5, 5); break;
                case BoatType.FourthBoat: costinfo.SetCosts(800, 10, 9, 7, 7); break;
                case BoatType.FifthBoat: costinfo.SetCosts(1200, 15, 12, 9, 9); break;
                case BoatType.SixthBoat: costinfo.SetCosts(1500, 20, 15, 12, 12); break;
                case BoatType.SeventhBoat: costinfo.SetCosts(1850, 25, 20, 15, 16); break;
                case BoatType.EightBoat: costinfo.SetCosts(2500, 30, 24, 18, 20); break;
                case BoatType.NinthBoat: costinfo.SetCosts(3000, 34, 27, 21, 23); break;
                case BoatType.TenthBoat: costinfo.SetCosts(3400, 37, 30, 24, 26); break;
                case BoatType.EleventhBoat: costinfo.SetCosts(3800, 41, 33, 26, 28); break;
                case BoatType.TwelfthBoat: costinfo.SetCosts(4300, 45, 36, 28, 30); break;
                case BoatType.ThirteenthBoat_Hydra: costinfo.SetCosts(4900, 48, 38, 29, 33); break;
                case BoatType.FourteenthBoat_Griffin: costinfo.SetCosts(5500, 50, 40, 30, 35); break;

               //rare boat
                case BoatType.BlackHand: costinfo.SetCosts(15, 10, 5, 5, 5); break;              


            }
            
            return costinfo;
        }

        internal static int GetMaximumSeatsForThisBoat(BoatType boattype)
        {
            // Capacity rises by one per ladder step, from 2 on BasicStartingBoat to 15 on
            // FourteenthBoat_Griffin. BlackHand, Count and any other unlisted type keep the
            // starting value of 0 seats.
            int Max = 0;
            switch(boattype)
            {
                case BoatType.BasicStartingBoat: Max = 2; break;
                case BoatType.SecondBoat: Max = 3; break;
                case BoatType.ThirdBoat: Max = 4; break;
                case BoatType.FourthBoat: Max = 5; break;
                case BoatType.FifthBoat: Max = 6; break;
                case BoatType.SixthBoat: Max = 7; break;
                case BoatType.SeventhBoat: Max = 8; break;
                case BoatType.EightBoat: Max = 9; break;
                case BoatType.NinthBoat: Max = 10; break;
                case BoatType.TenthBoat: Max = 11; break;
                case BoatType.EleventhBoat: Max = 12; break;
                case BoatType.TwelfthBoat: Max = 13; break;
                case BoatType.ThirteenthBoat_Hydra: Max = 14; break;
                case BoatType.FourteenthBoat_Griffin: Max = 15; break;
            
            }
            return Max;
        
        
        
        }



    }
}
