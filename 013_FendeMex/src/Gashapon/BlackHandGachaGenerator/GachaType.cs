/*
 * Internal enum of gacha reward kinds, valued 0 to 13 by position with Gold first; it has no None
 * or Count member.
 */
namespace FendeMex.Gashapon.BlackHandGachaGenerator
{
   internal enum GACHATYPE
    {
        Gold,
        Resource,
        Hero,
        Weapon,
        WeaponOrHero,
        RareWeapon,
        Recruits,
        PremiumCurrency,
        PotionMinor,  
        PotionMajor,
        PotionSuperior,
        PotionAmbrosia,
        PetToken,
        Pet
    }
}
