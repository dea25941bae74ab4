/*
 * Quick link buttons; Pier is 0 and the default, and None is 8.
 */
namespace FendeMex.TownMenu.QuickLinkMenu
{
    enum ButtonTypeForSubMeny
    {
        Pier, BoatShop, RecruitShop, getLoot_LootCave,GhostVault,Merchant,Daldania,HackSilver, None
    }
}
