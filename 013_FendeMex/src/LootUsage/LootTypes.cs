/*
 * Maps loot and PVP drop types to display data: a Rectangle per material, a LootType per PVP drop,
 * a name per loot type, and a result sentence after a PVP fight. The names and sentences come from
 * Localization text IDs, except for several materials that use fixed uppercase strings. Any type
 * not handled falls back to a default value: Game1.WHitePixelRect, Gold or "NOTHING".
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using FendeMex.PVPRaid;
using FendeMex.Weapons;

namespace FendeMex.LootUsage
{
	class LootTypes
	{
		/// <summary>
		/// Only Wood, Nails, Cloth, Rope and Gold have their own Rectangle; every other type
		/// returns Game1.WHitePixelRect.
		/// </summary>
		internal static Rectangle GetLootTypeToRectangle(LootType loottype)
		{
			Rectangle result = Game1.WHitePixelRect;
			switch (loottype)
			{
				case LootType.Wood:
					{
						result = new Rectangle(234, 52, 20, 10);
						break;
					}

				case LootType.Nails:
					{
						result = new Rectangle(200, 51, 12, 12);
						break;
					}
				case LootType.Cloth:
					{
						result = new Rectangle(213, 52, 20, 12);
						break;
					}
				case LootType.Rope:
					{
						result = new Rectangle(197, 66, 15, 13);
						break;
					}
				case LootType.Gold:
					{
						result = new Rectangle(310, 0, 17, 14);
						break;
					}
			}

			return result;
		}

		internal static LootType GetPVPDropToLootType(PVPDrop pvpdrop)
		{
			// Gold is the starting value, so any PVPDrop not listed below also maps to Gold.
			LootType drop = LootType.Gold;

			switch (pvpdrop)
			{
				case PVPDrop.Cloth: { drop = LootType.Cloth; break; }
				case PVPDrop.Nails: { drop = LootType.Nails; break; }
				case PVPDrop.Rope: { drop = LootType.Rope; break; }
				case PVPDrop.Wood: { drop = LootType.Wood; break; }
				case PVPDrop.Gold: { drop = LootType.Gold; break; }
			}
			return drop;
		}
		/// <summary>
		/// Each drop type has its own three text IDs, chosen by piece count. With zero pieces the
		/// text is appended to EnemyName. With one piece EnemyName fills the only format slot. With
		/// more pieces, slot 0 takes the count and slot 1 takes the name. Example: Wood with 3
		/// pieces formats text 1224 with 3 and the enemy's name. A drop not listed leaves the
		/// result empty, apart from any tax text.
		/// </summary>
		internal static string GetPVPDropToPVPResultsString(PVPDrop pvpDrop, int NumberOfPieces, string EnemyName)
		{
			string result = "";

			string loottypeString = "";
			switch (pvpDrop)
			{
				case PVPDrop.Cloth:
					{
						loottypeString = GetLootTypeToString(LootType.Cloth);

						if (NumberOfPieces == 0)
						{
							result = EnemyName + Localization.GetText(1205);
						}
						else if(NumberOfPieces == 1)
						{
							result = string.Format(Localization.GetText(1206), EnemyName);
						}
						else
						{
							result = string.Format(Localization.GetText(1208), NumberOfPieces, EnemyName);
						}
						break;
					}
				case PVPDrop.Gold:
					{
						loottypeString = GetLootTypeToString(LootType.Gold);

						if (NumberOfPieces == 0)
						{
							result = EnemyName + Localization.GetText(1210);
						}
						else if (NumberOfPieces == 1)
						{
							result = string.Format(Localization.GetText(1211), EnemyName);
						}
						else
						{
							result = string.Format(Localization.GetText(1212), NumberOfPieces, EnemyName);
						}
						break;
					}
				case PVPDrop.Nails:
					{
						loottypeString = GetLootTypeToString(LootType.Nails);

						if (NumberOfPieces == 0)
						{
							result = EnemyName + Localization.GetText(1214);
						}
						else if (NumberOfPieces == 1)
						{
							result = string.Format(Localization.GetText(1215), EnemyName);
						}
						else
						{
							result = string.Format(Localization.GetText(1216), NumberOfPieces, EnemyName);
						}
						break;
					}
				case PVPDrop.Rope:
					{
						loottypeString = GetLootTypeToString(LootType.Rope);

						if (NumberOfPieces == 0)
						{
							result = EnemyName + Localization.GetText(1218);
						}
						else if (NumberOfPieces == 1)
						{
							result = string.Format(Localization.GetText(1219), EnemyName);
						}
						else
						{
							result = string.Format(Localization.GetText(1220), NumberOfPieces, EnemyName);
						}
						break;
					}
				case PVPDrop.Wood:
					{
						loottypeString = GetLootTypeToString(LootType.Wood);

						if (NumberOfPieces == 0)
						{
							result = EnemyName + Localization.GetText(1222);
						}
						else if (NumberOfPieces == 1)
						{
							result = string.Format(Localization.GetText(1223), EnemyName);
						}
						else
						{
							result = string.Format(Localization.GetText(1224), NumberOfPieces, EnemyName);
						}
						break;
					}
			}

			// Appends text 1225, formatted with Game1.PVP_AllyRed as a whole percentage and the
			// pieces left after tax. Example: with an AllyRed of 0.25, 10 pieces and a tax of 3,
			// the values are 25 and 7.
			if (PVPRaidManager.PVP_AllyTax > 0)
			{
				result += string.Format(Localization.GetText(1225), (int)(Game1.PVP_AllyRed * 100f), NumberOfPieces - PVPRaidManager.PVP_AllyTax);
			}
			return result;
		}
		/// <summary>
		/// Nothing has its own text ID, while values with no case fall to the default "NOTHING".
		/// </summary>
		internal static string GetLootTypeToString(LootType loottype)
		{
			string result = "";
			switch (loottype)
			{
				case LootType.Wood:
					{
						result = Localization.GetText(1221);
						break;
					}

				case LootType.Nails:
					{
						result = Localization.GetText(1213);
						break;
					}
				case LootType.Cloth:
					{
						result = Localization.GetText(1204);
						break;
					}
				case LootType.Rope:
					{
						result = Localization.GetText(1217);
						break;
					}
				case LootType.BoatPlans:
					{
						result = Localization.GetText(1231);
						break;
					}
				case LootType.WeaponPlans:
					{
						// These types use fixed uppercase strings rather than Localization text
						// IDs.
						result = "WEAPON PLANS";
						break;
					}
				case LootType.Iron:
					{
						result = "IRON";
						break;
					}
				case LootType.Steel:
					{
						result = "STEEL";
						break;
					}
				case LootType.Copper:
					{
						result = "COPPER";
						break;
					}
				case LootType.Tin:
					{
						result = "TIN";
						break;
					}
				case LootType.Mithryil:
					{
						result = "MITHRYIL";
						break;
					}
				case LootType.Flint:
					{
						result = "FLINT";
						break;
					}
				case LootType.Stone:
					{
						result = "STONE";
						break;
					}
				case LootType.Leather:
					{
						result = "LEATHER";
						break;
					}
				case LootType.Wool_HackSilverInIdleGame:
					{
						result = "WOOL";
						break;
					}
				case LootType.WeaponsBox:
					{
						result = Localization.GetText(409);
						break;
					}

				case LootType.Nothing:
					{
						result = Localization.GetText(1242);
						break;
					}
				case LootType.Gold:
					{
						result = Localization.GetText(1209);
						break;
					}
				case LootType.Pet:
					{
						result = Localization.GetText(418);
						break;
					}
				case LootType.heroSoul:
					{
						result = Localization.GetText(421);
						break;
					}

				default:
					{
						result = "NOTHING";
						break;
					}
			}

			return result;
		}
	}
}
