/*
 * Declares TargetZone, an int-backed enum numbered by declaration order, so Miss is 0 and is the
 * value of any TargetZone field left unset.
 */
namespace FendeMex.Game.RowBar.Balancing
{
    enum TargetZone
    {
        Miss,
        EasyRow,
        NormalRow,
        PerfectRow,
        Arrows,
        UpgradedEasyRow_NowMedium,
        UpgradedNormalRow_NowPerfect,
        HeroSpecial_TeleportToNextCity,
        heroSpecial_MerchantSUpport_Daldania__SWEEP,
        Shield,
        Money,
        Health,
        Special_ValkyrieShield__SHIELD,
        /// <summary>
        /// Count is 13, the number of members above it; None and every member after it lie beyond
        /// Count, so a loop bounded by Count skips them.
        /// </summary>
        Count,
        None,
        HeroSpecialUnnasigned,
        LandBattle_ExtraAttack,
        LandBattle_ExtraCritical,
        LandBattle_ExtraEvade,
        LandBattle_ExtraBarSpeed,
        LandBattle_ReplenishATroop,
        LandBattle_Special,
        Special_ThorLightning
    }
}
