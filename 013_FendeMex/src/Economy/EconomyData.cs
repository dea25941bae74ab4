/*
 * Static tuning values and small price lookups used across the economy: battle bar limits, ticket
 * reset times, the seat price as a LootList, and fixed costs for town star recharge, Viking units
 * and each BlackHand gacha type. The pricecheck field holds a shared PriceCheck reference, which
 * is only declared here.
 */
using FendeMex.Boats;
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.LandBattles.LevlledButtons;
using FendeMex.LootUsage;

namespace FendeMex.Economy
{
    class EconomyData
    {//limits max amount of loot per battle.
        internal static int MaximumInAnyArmyBar = 100; //across all battles...initial test.
        internal static float MaximumInHeroBar = 40; //across all battles...initial test.
        internal static float MaximumInVikingRecruitBar = 20; //across all battles...initial test.


        //prices
        internal static PriceCheck pricecheck;

        /// <summary>
        /// Returns 60 when the player won and the bot got nothing, otherwise 120.
        /// </summary>
        internal static int GetTicketReset(bool PlayerWonButBotNothing, bool WasNemesisBattle)
        {
            if (PlayerWonButBotNothing)
            {
                return 60;
            }
            return 120;
        } 
        /// <summary>
        /// Wraps BoatCosts.GetCostForSeat so that only the non-zero amounts end up in the returned
        /// list.
        /// </summary>
        internal static LootList GetCostForBoatSeat(BoatType boattype)
        {
            CostInfo Info = BoatCosts.GetCostForSeat(boattype);
            LootList lootlist = Info.GetAsLootList();
            return lootlist;
        }

        internal static int GetHoursForEachStarRechargeOnTown()
        {
            return 1;
        }

        internal static int GetCostForAVikingUnit()
        {
            return 50;
        }

        internal static int GetCostForBlackHand(BlackHandGachaGenerator.GACHATYPE gachatype)
        {
            // The large starting value is returned unchanged for any gacha type without a case.
            // Weapon, Hero and WeaponOrHero each cost 175 × 2 = 350, Gold costs 15 × 2 = 30, and
            // Resource costs 25 × 4 = 100.
            int Cost = 1000000000;
            switch (gachatype)
            {
                case BlackHandGachaGenerator.GACHATYPE.WeaponOrHero: Cost = 175; Cost *= 2; break;
                case BlackHandGachaGenerator.GACHATYPE.Hero: Cost = 175; Cost *= 2; break;

                case BlackHandGachaGenerator.GACHATYPE.Weapon: Cost = 175; Cost *= 2; break;
                case BlackHandGachaGenerator.GACHATYPE.Gold: Cost = 15; Cost *= 2; break;
                case BlackHandGachaGenerator.GACHATYPE.Resource: Cost = 25; Cost *= 4; break;
            }
            return Cost;
        }
    }
}
