/*
 * Picks the sprite-sheet source rectangle for a reward chest from the pair's gacha type. Flags
 * choose the white overlay version, a 16x16 icon or the floating-chest art. Every branch only
 * assigns the result, and because the type is a single value at most one type block matches. A
 * type or loot type with no block keeps the Game1.WHitePixelRect fallback.
 */
using Microsoft.Xna.Framework;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex;
using FendeMex.LootUsage;
namespace FendeMex.Gashapon.GachaRevealScreen.Chest
{
	internal class ChestData
	{
		/// <summary>
		/// IsSmallRect is honoured only for non-floating Gold and the Wood, Cloth, Nails and Rope
		/// resources, and it overrides IsWhite. For example, Gold with both flags set returns the
		/// 16x16 rectangle at (745, 321).
		/// </summary>
		internal static Rectangle GetChectRectangle(GachaPair gachapair, bool IsWhite = false, bool IsSmallRect = false, bool IsFloatingChest = false)
		{
			Rectangle result = Game1.WHitePixelRect;
			GACHATYPE gachaType = gachapair.GetGachaType();
			if (IsFloatingChest)
			{
				// In the floating art, the potion types share the Gold chest, and Hero and
				// WeaponOrHero share the weapon chest.
				if (gachaType == GACHATYPE.Gold || gachaType == GACHATYPE.PotionSuperior || gachaType == GACHATYPE.PotionMinor || gachaType == GACHATYPE.PotionMajor || gachaType == GACHATYPE.PotionAmbrosia)
				{
					if (IsWhite)
					{
						result = new Rectangle(894, 724, 50, 34);
					}
					else
					{
						result = new Rectangle(894, 759, 50, 34);
					}
				}
				if (gachaType == GACHATYPE.Weapon || gachaType == GACHATYPE.RareWeapon || gachaType == GACHATYPE.WeaponOrHero || gachaType == GACHATYPE.Hero)
				{
					if (IsWhite)
					{
						result = new Rectangle(894, 644, 66, 39);
					}
					else
					{
						result = new Rectangle(894, 684, 66, 39);
					}
				}
				if (gachaType == GACHATYPE.Resource)
				{
					if (IsWhite)
					{
						result = new Rectangle(961, 644, 50, 34);
					}
					else
					{
						result = new Rectangle(961, 679, 50, 34);
					}
				}
			}
			else
			{
				if (gachaType == GACHATYPE.Gold)
				{
					if (IsWhite)
					{
						result = new Rectangle(901, 574, 50, 34);
					}
					else
					{
						result = new Rectangle(901, 609, 50, 34);
					}
					if (IsSmallRect)
					{
						result = new Rectangle(745, 321, 16, 16);
					}
				}
				if (gachaType == GACHATYPE.PotionSuperior || gachaType == GACHATYPE.PotionMinor || gachaType == GACHATYPE.PotionMajor || gachaType == GACHATYPE.PotionAmbrosia)
				{
					if (IsWhite)
					{
						result = new Rectangle(843, 707, 50, 34);
					}
					else
					{
						result = new Rectangle(843, 742, 50, 34);
					}
				}
				// Resources are split by loot type. A resource whose loot type is none of these
				// four keeps the fallback rectangle.
				if (gachaType == GACHATYPE.Resource)
				{
					if (gachapair.loottype == LootType.Wood)
					{
						if (IsWhite)
						{
							result = new Rectangle(843, 637, 50, 34);
						}
						else
						{
							result = new Rectangle(843, 672, 50, 34);
						}
						if (IsSmallRect)
						{
							result = new Rectangle(711, 321, 16, 16);
						}
					}
					if (gachapair.loottype == LootType.Cloth)
					{
						if (IsWhite)
						{
							result = new Rectangle(952, 574, 50, 34);
						}
						else
						{
							result = new Rectangle(952, 609, 50, 34);
						}
						if (IsSmallRect)
						{
							result = new Rectangle(728, 321, 16, 16);
						}
					}
					if (gachapair.loottype == LootType.Nails)
					{
						if (IsWhite)
						{
							result = new Rectangle(961, 714, 50, 34);
						}
						else
						{
							result = new Rectangle(961, 749, 50, 34);
						}
						if (IsSmallRect)
						{
							result = new Rectangle(694, 321, 16, 16);
						}
					}
					if (gachapair.loottype == LootType.Rope)
					{
						if (IsWhite)
						{
							result = new Rectangle(790, 721, 52, 34);
						}
						else
						{
							result = new Rectangle(790, 756, 52, 34);
						}
						if (IsSmallRect)
						{
							result = new Rectangle(677, 321, 16, 16);
						}
					}
				}
				// WeaponOrHero ignores IsWhite and returns the rectangle that Weapon uses for its
				// non-white version.
				if (gachaType == GACHATYPE.WeaponOrHero)
				{
					result = new Rectangle(737, 761, 52, 39);
				}
				if (gachaType == GACHATYPE.Weapon || gachaType == GACHATYPE.RareWeapon)
				{
					if (IsWhite)
					{
						result = new Rectangle(737, 721, 52, 39);
					}
					else
					{
						result = new Rectangle(737, 761, 52, 39);
					}
				}
				if (gachaType == GACHATYPE.Hero)
				{
					if (IsWhite)
					{
						result = new Rectangle(958, 784, 66, 39);
					}
					else
					{
						result = new Rectangle(958, 824, 66, 39);
					}
				}
				// PremiumCurrency and PetToken return identical rectangles.
				if (gachaType == GACHATYPE.PremiumCurrency)
				{
					if (IsWhite)
					{
						result = new Rectangle(907, 794, 50, 34);
					}
					else
					{
						result = new Rectangle(907, 829, 50, 34);
					}
				}
				if (gachaType == GACHATYPE.PetToken)
				{
					if (IsWhite)
					{
						result = new Rectangle(907, 794, 50, 34);
					}
					else
					{
						result = new Rectangle(907, 829, 50, 34);
					}
				}
			}
			return result;
		}
	}
}
