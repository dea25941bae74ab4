/*
 * Four rarity tiers in declaration order, Normal = 0 to UltraRare = 3.
 */
namespace FendeMex.Gashapon.BlackHandGachaGenerator
{
   internal enum RarityDropType
    {
       Normal,
       Rare,
       VeryRare,
       UltraRare
    }
}
