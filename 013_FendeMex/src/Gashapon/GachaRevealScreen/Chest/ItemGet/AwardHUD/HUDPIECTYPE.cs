/*
 * Names the pieces of the award HUD, numbered by position from WepoanHeading = 0 to PetToken = 19;
 * the region directive and trailing blank lines add no values.
 */
#region Using Statements
#endregion
namespace FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet.AwardHUD
{
    enum HUDPIECTYPE
    {
        WepoanHeading,
        HeroHeading,
        ResourceHeading,
        GoldHeading,
        GoldCount,
        WoodCount,
        ClothCount,
        NailsCount,
        RopeCount,
        HeroName,
        WeaponName,
        Stat_Damage,
        Stat_Crit,
        Stat_Eva,
        PremiumHeading,
        PremiumCount,
        HeroSoulsHeading,
        HeroSouls,
        HeroDuplicate,
        PetToken
    }




}
