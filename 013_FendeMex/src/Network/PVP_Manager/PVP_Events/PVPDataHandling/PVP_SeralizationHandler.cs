/*
 * Static helpers that convert PVP data for the local player and the current opponent: maps between
 * PVP_INVENTORYORDER, LootType and gacha drops, a visible-loot snapshot, and a text codec for
 * armies. SetArmyString writes the local player's boat, heroes, weapons, unit stats, rivals,
 * avatar and hero evolutions as ',' and '!' separated text; SetOpponentFromString parses that
 * layout into the shared OponentManager.currentoponent, then loads the opponent's loot from a
 * ten-slot array of five amounts and five battles-lost counts. Battles lost shrink each loot
 * amount and the opponent's unit count.
 */
using System;
using System.Collections.Generic;
using SEngine;
using FendeMex.Boats;
using FendeMex.Gashapon;
using GashaponCalculator = FendeMex.Gashapon.GashaponCalculator;
using FendeMex.LootUsage;
using FendeMex.PVPRaid.Oponent;

namespace FendeMex.Network.PVP_Manager.PVP_Events.PVPDataHandling
{
	internal class PVP_SeralizationHandler
	{
		/// <summary>
		/// Plain and _BattlesLost members of Rope, Nails, Cloth and Wood map to that LootType;
		/// Gold, Gold_BattlesLost and any other member keep the Gold default. The tests never
		/// overlap, so their order does not matter.
		/// </summary>
		internal static LootType GetPVP_INVENTORYORDERToLootType(PVP_INVENTORYORDER _PVP_INVENTORYORDER)
		{
			LootType result = LootType.Gold;
			if (_PVP_INVENTORYORDER == PVP_INVENTORYORDER.Rope_BattlesLost || _PVP_INVENTORYORDER == PVP_INVENTORYORDER.Rope)
			{
				result = LootType.Rope;
			}
			if (_PVP_INVENTORYORDER == PVP_INVENTORYORDER.Nails || _PVP_INVENTORYORDER == PVP_INVENTORYORDER.Nails_BattlesLost)
			{
				result = LootType.Nails;
			}
			if (_PVP_INVENTORYORDER == PVP_INVENTORYORDER.Cloth_BattlesLost || _PVP_INVENTORYORDER == PVP_INVENTORYORDER.Cloth)
			{
				result = LootType.Cloth;
			}
			if (_PVP_INVENTORYORDER == PVP_INVENTORYORDER.Wood_BattlesLost || _PVP_INVENTORYORDER == PVP_INVENTORYORDER.Wood)
			{
				result = LootType.Wood;
			}
			return result;
		}

		/// <summary>
		/// Returns only plain members, never a _BattlesLost one; any LootType other than Wood,
		/// Cloth, Nails or Rope yields Gold.
		/// </summary>
		internal static PVP_INVENTORYORDER GetLootTypeToPVP_INVENTORYORDER(LootType loottype)
		{
			PVP_INVENTORYORDER result = PVP_INVENTORYORDER.Gold;
			if (loottype == LootType.Wood)
			{
				result = PVP_INVENTORYORDER.Wood;
			}
			if (loottype == LootType.Cloth)
			{
				result = PVP_INVENTORYORDER.Cloth;
			}
			if (loottype == LootType.Nails)
			{
				result = PVP_INVENTORYORDER.Nails;
			}
			if (loottype == LootType.Rope)
			{
				result = PVP_INVENTORYORDER.Rope;
			}
			return result;
		}

		/// <summary>
		/// Returns the plain order and writes its _BattlesLost counterpart to
		/// inventoryorder_Atomic, e.g. PVPDrop.Nails gives Nails and Nails_BattlesLost; a drop
		/// outside the switch leaves Gold and Gold_BattlesLost.
		/// </summary>
		internal static PVP_INVENTORYORDER GetGachaGenToInventoryOrder(GashaponCalculator.GachaGen gachagen, out PVP_INVENTORYORDER inventoryorder_Atomic)
		{
			PVP_INVENTORYORDER result = PVP_INVENTORYORDER.Gold;
			inventoryorder_Atomic = PVP_INVENTORYORDER.Gold_BattlesLost;
			switch (gachagen.pvpdrop)
			{
			case PVPDrop.Cloth:
				inventoryorder_Atomic = PVP_INVENTORYORDER.Cloth_BattlesLost;
				result = PVP_INVENTORYORDER.Cloth;
				break;
			case PVPDrop.Gold:
				inventoryorder_Atomic = PVP_INVENTORYORDER.Gold_BattlesLost;
				result = PVP_INVENTORYORDER.Gold;
				break;
			case PVPDrop.Nails:
				inventoryorder_Atomic = PVP_INVENTORYORDER.Nails_BattlesLost;
				result = PVP_INVENTORYORDER.Nails;
				break;
			case PVPDrop.Rope:
				inventoryorder_Atomic = PVP_INVENTORYORDER.Rope_BattlesLost;
				result = PVP_INVENTORYORDER.Rope;
				break;
			case PVPDrop.Wood:
				inventoryorder_Atomic = PVP_INVENTORYORDER.Wood_BattlesLost;
				result = PVP_INVENTORYORDER.Wood;
				break;
			}
			return result;
		}

		/// <summary>
		/// Each slot is the inventory count minus the same type in InvisibleLootlist, in Gold,
		/// Rope, Wood, Cloth, Nails order, the order in which SetOpponentFromString reads slots 0
		/// to 4. The difference is not clamped at zero.
		/// </summary>
		internal static int[] ConvertPlayerIventory(Player player)
		{
			int[] lootCounts = new int[5];
			lootCounts[0] = player.inventory.GetItemCount(LootType.Gold) - player.inventory.InvisibleLootlist.GetItemCount(LootType.Gold);
			lootCounts[1] = player.inventory.GetItemCount(LootType.Rope) - player.inventory.InvisibleLootlist.GetItemCount(LootType.Rope);
			lootCounts[2] = player.inventory.GetItemCount(LootType.Wood) - player.inventory.InvisibleLootlist.GetItemCount(LootType.Wood);
			lootCounts[3] = player.inventory.GetItemCount(LootType.Cloth) - player.inventory.InvisibleLootlist.GetItemCount(LootType.Cloth);
			lootCounts[4] = player.inventory.GetItemCount(LootType.Nails) - player.inventory.InvisibleLootlist.GetItemCount(LootType.Nails);
			return lootCounts;
		}

		/// <summary>
		/// Sections end in '!': boat type and built seats, then heroes as index.ascension, then
		/// equipped weapons as index.upgrade, then three unit stats, the base-camp unit count and
		/// rival UIDs, then the avatar index, then evolution levels. Apart from the avatar and
		/// possibly the last evolution level, each value is followed by ','. Boat 3 with 2 seats
		/// and heroes 4 (ascension 1) and 7 (ascension 2) starts "3,2,4.1,7.2,!".
		/// </summary>
		internal static string SetArmyString(Player player)
		{
			string armyString = "";
			PlayerBoatData mostRecentlySelectedBoatData = player.GetMostRecentlySelectedBoatData();
			armyString += ((int)mostRecentlySelectedBoatData.ThisBoatType).ToString();
			armyString += ",";
			armyString += mostRecentlySelectedBoatData.SeatsBuilt.ToString();
			armyString += ",";
			for (int i = 0; i < player.herostatusinfo.HeroesForPVP.Count; i++)
			{
				// Only heroes within SeatsBuilt are written; the evolution loop uses the same
				// test, so the parser can match levels to these heroes by position.
				if (i < mostRecentlySelectedBoatData.SeatsBuilt)
				{
					armyString += player.herostatusinfo.HeroesForPVP[i].ToString();
					armyString += ".";
					armyString += player.herostatusinfo.herostatuses[player.herostatusinfo.HeroesForPVP[i]].GetAsscensionLevel().ToString();
					armyString += ",";
				}
			}
			armyString += "!";
			for (int j = 0; j < player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes.Count; j++)
			{
				if (player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[j].X > -1)
				{
					armyString += player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[j].X.ToString();
					armyString += ".";
					armyString += player.inventory.weaponsInventory.WeaponInventoryStatus[player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[j].X].CurrentUpgradeLevel.ToString();
					armyString += ",";
				}
			}
			armyString += "!";
			// Both branches use Math.Round, which rounds halves to even: in the older branch a
			// component of 1.25 becomes 12.5 and is written as 12.
			if (FlagSettings.UseNewRoundingForAttackUnits)
			{
				armyString += System.Math.Round(player.playerarmy.BasicUnitStrength.Critical).ToString();
				armyString += ",";
				armyString += System.Math.Round(player.playerarmy.BasicUnitStrength.AttackDmg).ToString();
				armyString += ",";
				armyString += System.Math.Round(player.playerarmy.BasicUnitStrength.Evade).ToString();
			}
			else
			{
				armyString += System.Math.Round(player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.X * 10f).ToString();
				armyString += ",";
				armyString += System.Math.Round(player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Y * 10f).ToString();
				armyString += ",";
				armyString += System.Math.Round(player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Z * 10f).ToString();
			}
			armyString += ",";
			armyString += player.playerarmy.getCurrentTotalUnitsInBaseCamp().ToString();
			armyString += ",";
			// A missing rival ("?" or empty) becomes a bare ',', which the parser reads back as a
			// "?" entry in first place.
			if (player.playerpvpinfo.SelectedNemesisUID == "?" || string.IsNullOrEmpty(player.playerpvpinfo.SelectedNemesisUID))
			{
				armyString += ",";
			}
			else
			{
				armyString += player.playerpvpinfo.SelectedNemesisUID;
				armyString += ",";
			}
			if (player.playerpvpinfo.SecondaryNemesisIDs.Count > 0)
			{
				for (int k = 0; k < player.playerpvpinfo.SecondaryNemesisIDs.Count; k++)
				{
					armyString += player.playerpvpinfo.SecondaryNemesisIDs[k];
					armyString += ",";
				}
			}
			armyString += "!";
			armyString += player.playerpvpinfo.NemesisAvatarIndex.ToString();
			armyString += "!";
			for (int l = 0; l < player.herostatusinfo.HeroesForPVP.Count; l++)
			{
				if (l < mostRecentlySelectedBoatData.SeatsBuilt)
				{
					armyString += player.herostatusinfo.herostatuses[player.herostatusinfo.HeroesForPVP[l]].GetEvolutionLevel().ToString();
					// The '!' follows only the last entry of HeroesForPVP, not the last seat:
					// three PVP heroes on two seats with levels 0 and 1 give "0,1," with no '!'.
					// The parser applies levels at ',' as well.
					if (l < player.herostatusinfo.HeroesForPVP.Count - 1)
					{
						armyString += ",";
					}
					else
					{
						armyString += "!";
					}
				}
			}
			return armyString;
		}

		/// <summary>
		/// Slots 0 to 4 of inventory are Gold, Rope, Wood, Cloth, Nails amounts and 5 to 9 the
		/// battles lost for the same types. An array of 10 or more is changed in place, so the
		/// caller sees the cleaned and reduced values; a shorter one is copied into a zero-padded
		/// array first, which means no battles lost and, unlike null, no fallback.
		/// </summary>
		internal static void SetOpponentFromString(string OpponentString, string DisplayName, int[] inventory, string UID)
		{
			// usedFallback marks fallback data. When inventory or the record is missing, each of
			// the five loot amounts is set to 10.
			bool usedFallback = false;
			if (inventory == null)
			{
				inventory = new int[10];
				usedFallback = true;
			}
			else if (inventory.Length < 10)
			{
				int[] paddedInventory = new int[10];
				Array.Copy(inventory, paddedInventory, inventory.Length);
				inventory = paddedInventory;
			}
			if (string.IsNullOrEmpty(OpponentString))
			{
				// Parsed like any record: boat type 6, 5 seats, four heroes and four weapons each
				// with 0 after the '.', unit stats 1,1,1, 82 units, one "?" rival, avatar 0 and no
				// evolution levels.
				OpponentString = "6,5,17.0,15.0,16.0,23.0,!6.0,3.0,8.0,11.0,!1,1,1,82,,!0!";
				usedFallback = true;
			}
			if (usedFallback)
			{
				for (int i = 0; i < 5; i++)
				{
					inventory[i] = 10;
				}
			}
			if (string.IsNullOrEmpty(DisplayName))
			{
				DisplayName = "???";
			}
			OponentManager.currentoponent.Viking_UID = UID;
			OponentManager.currentoponent.DisplayName = DisplayName;
			// The hero and weapon lists are replaced here, but NemesisUID, BasicUnitStats and the
			// single values only when parsing reaches their sections, so a shorter string leaves
			// those from the previous opponent.
			OponentManager.currentoponent.HerosAndLevels = new List<Vector3Int>();
			OponentManager.currentoponent.WaeponsAndLevels = new List<Vector3Int>();
			bool readingBoatType = true;
			bool readingSeats = false;
			bool readingHeroes = false;
			bool readingWeapons = false;
			bool readingUnitStats = false;
			bool readingRivals = false;
			bool readingAvatar = false;
			bool readingEvolutions = false;
			string token = "";
			int fieldIndex = 0;
			Vector3Int item = new Vector3Int();
			// Single-pass parser. readingBoatType to readingEvolutions mark the section being read,
			// token collects the current token, and fieldIndex tracks the position inside a
			// section.
			for (int j = 0; j < OpponentString.Length; j++)
			{
				if (readingBoatType)
				{
					if (OpponentString[j] == ',')
					{
						// Convert.ToInt32 throws FormatException on an empty or non-numeric token,
						// here and in every numeric field, leaving currentoponent partly filled.
						OponentManager.currentoponent.boattype = (BoatType)Convert.ToInt32(token);
						readingBoatType = false;
						readingSeats = true;
						token = "";
					}
					else
					{
						token += OpponentString[j].ToString();
					}
				}
				else if (readingSeats)
				{
					if (OpponentString[j] == ',')
					{
						OponentManager.currentoponent.NumberOfSeatsInThisBoat = Convert.ToInt32(token);
						readingSeats = false;
						readingHeroes = true;
						fieldIndex = 0;
						token = "";
						item = new Vector3Int();
					}
					else
					{
						token += OpponentString[j].ToString();
					}
				}
				else if (readingHeroes)
				{
					if (OpponentString[j] == '!')
					{
						readingHeroes = false;
						readingWeapons = true;
						fieldIndex = 0;
						token = "";
						item = new Vector3Int();
					}
					else if (OpponentString[j] == ',')
					{
						// ',' ends a hero: Y takes the ascension level written by SetArmyString
						// and the entry is added. The list holds references (Z is set in place
						// later), so item must be a new object after each add or entries would
						// share one.
						item.Y = Convert.ToInt32(token);
						fieldIndex = 0;
						token = "";
						OponentManager.currentoponent.HerosAndLevels.Add(item);
						item = new Vector3Int();
					}
					else if (OpponentString[j] == '.')
					{
						item.X = Convert.ToInt32(token);
						fieldIndex = 1;
						token = "";
					}
					else if (fieldIndex == 0)
					{
						token += OpponentString[j].ToString();
					}
					else
					{
						token += OpponentString[j].ToString();
					}
				}
				else if (readingWeapons)
				{
					// Weapons use the same index.level pairs, X the index and Y the upgrade level;
					// '!' moves on to unit stats with a fresh BasicUnitStats.
					if (OpponentString[j] == ',')
					{
						item.Y = Convert.ToInt32(token);
						fieldIndex = 0;
						token = "";
						OponentManager.currentoponent.WaeponsAndLevels.Add(item);
						item = new Vector3Int();
					}
					else if (OpponentString[j] == '!')
					{
						readingUnitStats = true;
						fieldIndex = 0;
						readingWeapons = false;
						token = "";
						OponentManager.currentoponent.BasicUnitStats = new Vector3Int();
					}
					else if (OpponentString[j] == '.')
					{
						item.X = Convert.ToInt32(token);
						fieldIndex = 1;
						token = "";
					}
					else if (fieldIndex == 0)
					{
						token += OpponentString[j].ToString();
					}
					else
					{
						token += OpponentString[j].ToString();
					}
				}
				else if (readingUnitStats)
				{
					// Four ','-ended values fill BasicUnitStats X, Y, Z and then
					// TotalNormalVikingsLeft; the fourth also starts rivals with a new NemesisUID
					// list.
					if (OpponentString[j] == ',')
					{
						if (fieldIndex == 0)
						{
							OponentManager.currentoponent.BasicUnitStats.X = Convert.ToInt32(token);
							fieldIndex++;
							token = "";
						}
						else if (fieldIndex == 1)
						{
							OponentManager.currentoponent.BasicUnitStats.Y = Convert.ToInt32(token);
							fieldIndex++;
							token = "";
						}
						else if (fieldIndex == 2)
						{
							OponentManager.currentoponent.BasicUnitStats.Z = Convert.ToInt32(token);
							fieldIndex++;
							token = "";
						}
						else if (fieldIndex == 3)
						{
							OponentManager.currentoponent.TotalNormalVikingsLeft = Convert.ToInt32(token);
							readingRivals = true;
							OponentManager.currentoponent.NemesisUID = new List<string>();
							fieldIndex = 0;
							readingUnitStats = false;
							token = "";
						}
					}
					else
					{
						token += OpponentString[j].ToString();
					}
				}
				else if (readingRivals)
				{
					if (OpponentString[j] == ',')
					{
						// An empty rival field is stored as "?" and sets fieldIndex to 1, so rivals
						// stay in their written order.
						if (token.Length == 0)
						{
							OponentManager.currentoponent.NemesisUID.Add("?");
							fieldIndex = 1;
						}
						else
						{
							OponentManager.currentoponent.NemesisUID.Add(token);
							token = "";
						}
					}
					else if (OpponentString[j] == '!')
					{
						// '!' does not clear token; SetArmyString ends every rival with ',', so it
						// is already empty here.
						readingRivals = false;
						readingAvatar = true;
					}
					else
					{
						token += OpponentString[j].ToString();
					}
				}
				else if (readingAvatar)
				{
					if (OpponentString[j] == '!')
					{
						OponentManager.currentoponent.NemesisAvatarIndex = Convert.ToInt32(token);
						readingEvolutions = true;
						token = "";
						readingAvatar = false;
						fieldIndex = 0;
					}
					else
					{
						token += OpponentString[j].ToString();
					}
				}
				else if (readingEvolutions && (OpponentString[j] == ',' || OpponentString[j] == '!'))
				{
					// Evolution levels fill Z on the heroes parsed earlier, matched by position.
					// Any extra values are ignored. A final level with no ',' or '!' after it
					// stays in token and is never applied.
					if (fieldIndex < OponentManager.currentoponent.HerosAndLevels.Count)
					{
						OponentManager.currentoponent.HerosAndLevels[fieldIndex].Z = Convert.ToInt32(token);
					}
					token = "";
					fieldIndex++;
				}
				else
				{
					// Evolution digits; readingEvolutions is never cleared, so this branch
					// collects every remaining character that is not ',' or '!'.
					token += OpponentString[j].ToString();
				}
			}
			// Rebuilt on every call so counts from an earlier opponent don't remain; only slots 5
			// to 9 are filled.
			OponentManager.currentoponent.ExtraValuesForServerScrewUpsWhereValueIsUnderZeroForBattleCount = new int[10];
			int totalBattlesLost = 0;
			if (inventory.Length >= 10)
			{
				for (int k = 5; k < 10; k++)
				{
					// With UseServerBattleCounterCleanUp a negative count is kept as its positive
					// value in the matching slot and treated as 0. With the flag off it stays
					// negative, cuts nothing in ReduceForBattlesLost and lowers totalBattlesLost.
					if (FlagSettings.UseServerBattleCounterCleanUp && inventory[k] < 0)
					{
						OponentManager.currentoponent.ExtraValuesForServerScrewUpsWhereValueIsUnderZeroForBattleCount[k] = -inventory[k];
						inventory[k] = 0;
					}
					// totalBattlesLost is the total battles lost across all five loot types, and it
					// is used to cut the unit count below.
					totalBattlesLost += inventory[k];
				}
			}
			// Game1.PVPPercentX4 divided by 4 and by 100: a value of 40 gives 10%, a cut of 0.1
			// per battle.
			float cutPerBattle = Game1.PVPPercentX4 / 4f * 0.01f;
			// A new inventory replaces the previous opponent's; each amount in slot k is cut by
			// the battles in slot k+5 before it is added.
			OponentManager.currentoponent.OpponentInventory = new PlayerInventory(true);
			inventory[0] = ReduceForBattlesLost(inventory[0], inventory[5], cutPerBattle);
			OponentManager.currentoponent.OpponentInventory.AddLootToOpponent(LootType.Gold, inventory[0]);
			inventory[1] = ReduceForBattlesLost(inventory[1], inventory[6], cutPerBattle);
			OponentManager.currentoponent.OpponentInventory.AddLootToOpponent(LootType.Rope, inventory[1]);
			inventory[2] = ReduceForBattlesLost(inventory[2], inventory[7], cutPerBattle);
			OponentManager.currentoponent.OpponentInventory.AddLootToOpponent(LootType.Wood, inventory[2]);
			inventory[3] = ReduceForBattlesLost(inventory[3], inventory[8], cutPerBattle);
			OponentManager.currentoponent.OpponentInventory.AddLootToOpponent(LootType.Cloth, inventory[3]);
			inventory[4] = ReduceForBattlesLost(inventory[4], inventory[9], cutPerBattle);
			OponentManager.currentoponent.OpponentInventory.AddLootToOpponent(LootType.Nails, inventory[4]);
			// Each seat with no hero costs totalBattlesLost units. With 6 seats, 4 heroes and 3
			// battles lost, 2*3 = 6 units are taken away, and the result never goes below 0.
			int emptySeats = OponentManager.currentoponent.NumberOfSeatsInThisBoat - OponentManager.currentoponent.HerosAndLevels.Count;
			OponentManager.currentoponent.TotalNormalVikingsLeft -= emptySeats * totalBattlesLost;
			if (OponentManager.currentoponent.TotalNormalVikingsLeft < 0)
			{
				OponentManager.currentoponent.TotalNormalVikingsLeft = 0;
			}
		}

		/// <summary>
		/// Compounds the cut: each battle removes ceil(amount * cut), at least 1 while both are
		/// positive. A cut of 0.1 over 3 battles takes 100 to 90, 81, then 72, since ceil(8.1) = 9.
		/// It stops at 0, never goes below it for a cut up to 1, and a zero or negative count or
		/// cut leaves amount unchanged.
		/// </summary>
		private static int ReduceForBattlesLost(int amount, int battlesLost, float cut)
		{
			for (int i = 0; i < battlesLost && amount > 0 && cut > 0f; i++)
			{
				amount -= (int)Math.Ceiling(amount * cut);
			}
			return amount;
		}
	}
}
