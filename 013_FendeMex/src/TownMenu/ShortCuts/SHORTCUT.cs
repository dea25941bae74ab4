/*
 * Names the town shortcut targets, valued from 0 in declaration order.
 */
namespace FendeMex.TownMenu.ShortCuts
{
    enum SHORTCUT
    {
        BuySeat,
        BuyBoat,
        NewWeapon,
        UpgradeWeapon,
        NewHero,
        UpgradeHero,
        WeaponFix,
        IAP_Sale,
        TunnelOfTime,
        UpgradeRecruits,
        NoMoreRecruits,
        LootVault,
        Pier,
        DaldaniaGhostShipGacha,
        Merchant,
        Nomad_IAP,
        Nomad_MonsterBox,
        Nomad_Gift,
        DailyCheckIn,
        /// <summary>
        /// None is last, at 19, so every real shortcut has a value below it and inserting one above
        /// it shifts None.
        /// </summary>
        None
    }
}
