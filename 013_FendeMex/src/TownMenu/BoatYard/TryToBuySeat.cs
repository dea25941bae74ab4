/*
 * Static helpers that try to buy a seat or a boat from the player's inventory. Each gets the cost
 * as a loot list, checks affordability, then spends, and returns true only when the spend
 * succeeds. A seat purchase also increments the seat stat, adds the seat to the boat type, flags
 * the army for upload, and ends the boat-shop hint tutorial if it is active. The boat method does
 * nothing beyond spending.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.LootUsage;
using FendeMex.GenericUI;
using FendeMex.Economy;
using FendeMex.Boats;
using FendeMex.Annalytics.gpgs;
using FendeMex.TutorialSystem;
using FendeMex.TutorialSystem.TownMenuTutorial;


namespace FendeMex.TownMenu.BoatYard
{
		class TryToBuySeat
		{
		internal static bool TryToBuySeatNow(Player player, BoatType boattype)
		{
			bool SeatBought = false;
			LootList seatcostLootList = EconomyData.GetCostForBoatSeat(boattype);
			// Checking affordability first means SpendLoot is only called when the full cost is
			// held.
			bool CanAffordSeat = player.inventory.CanPlayerAffordThs(seatcostLootList);
			if(CanAffordSeat == true)
			{
				// SpendLoot's own result is checked as well; stats and the new seat are applied
				// only after it reports success.
				bool BoughtSeat = player.inventory.SpendLoot(seatcostLootList, player.pvp_ticketsystem, LocationOfSpend.BoatSeat);
				if(BoughtSeat == true)
				{
				
					player.stats.BuyNewSeatIncreaseCount(1);
                
					Boats.BoatSeatAddSystem.AddSeat(player, boattype);
                    player.pvp_ticketsystem.SetUploadArmy();
					SeatBought = true;


                    // A seat purchase completes the boat-shop hint tutorial, which is turned off
                    // only if it is the active one.
                    if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowHintAboveBoatShop)
                    {
                        TownTutorialManager.DeactivateTutorial(player);
                    }

				}

			}
		
			return SeatBought;
		}
		
		
		internal static bool TryToBuyBoatNow(Player player, BoatType boattype)
		{
			bool BoatBought = false;
			// The boat cost comes from BoatCosts and is converted to a loot list, while the seat
			// cost comes straight from EconomyData.
			LootList boatcostLootList = BoatCosts.GetBoatCostByBoat(boattype).GetAsLootList();
			bool CanAffordBoat = player.inventory.CanPlayerAffordThs(boatcostLootList);
			if(CanAffordBoat == true)
			{
				bool BoughtBoat = player.inventory.SpendLoot(boatcostLootList, player.pvp_ticketsystem, LocationOfSpend.NewBoat);
				if(BoughtBoat == true)
				{
					BoatBought = true;
				}

			}
			return BoatBought;
		}


		}
}
