/*
 * Turns a tapped shortcut into static requests that other town code picks up later.
 * ShortCutWasTapped sets which page to force and, for the nomad and daily check-in shortcuts,
 * which sub-menu to open. MenuPositionHandler reads ForceToThisMenuState on its next update, moves
 * the camera and resets the field to None. Shortcuts with no case leave every flag unchanged, and
 * the IAP sale shortcut opens the premium prompt without changing page.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.TownMenu
{
    class TownShortcut_OverrideManager
    {
        /// <summary>
        /// None means no page is forced; any other value is applied once by MenuPositionHandler and
        /// then reset.
        /// </summary>
        internal static MenuState ForceToThisMenuState = MenuState.None;
        internal static SHOPTYPE ForceOpenThisSubMenu = SHOPTYPE.None;
        internal static bool ForceOpenNomad = false;
        /// <summary>
        /// Starts at Count, before any nomad shortcut picks a sub-menu.
        /// </summary>
        internal static FendeMex.MerchantShop.ShopIconType ForceThisNomadSubMenu = FendeMex.MerchantShop.ShopIconType.Count;

        internal static bool ForceToFaceBook = false;

        static FendeMex.TownMenu.ShortCuts.SHORTCUT LastTapped;

        /// <summary>
        /// Only assigns fields, and flags set by earlier taps are not cleared here; nothing moves
        /// until the next MenuPositionHandler update reads them.
        /// </summary>
        internal static void ShortCutWasTapped(FendeMex.TownMenu.ShortCuts.SHORTCUT shortcut, Player player)
        {
            LastTapped = shortcut;
            //just to chnage the screen the player is gonna be directed to
            switch (LastTapped)
            {

                // Buying a seat and buying a boat both lead to BoatYard.
                case ShortCuts.SHORTCUT.BuySeat:
                    ForceToThisMenuState = MenuState.BoatYard;
                    break;
                case ShortCuts.SHORTCUT.BuyBoat:
                    ForceToThisMenuState = MenuState.BoatYard;
                    break;
                case ShortCuts.SHORTCUT.NewWeapon:
                    ForceToThisMenuState = MenuState.TownHub;
                    break;
                case ShortCuts.SHORTCUT.UpgradeWeapon:
                    ForceToThisMenuState = MenuState.TownHub;
                    break;
                case ShortCuts.SHORTCUT.NewHero:
                    ForceToThisMenuState = MenuState.TownHub;
                    break;
                case ShortCuts.SHORTCUT.UpgradeHero:
                    ForceToThisMenuState = MenuState.TownHub;
                    break;
                case ShortCuts.SHORTCUT.WeaponFix:
                    ForceToThisMenuState = MenuState.TownHub;
                    break;


                // Opens the premium prompt in place and leaves ForceToThisMenuState as it was.
                case ShortCuts.SHORTCUT.IAP_Sale:
                    FendeMex.PremiumCurrency.PremiumCurrencyManager.ActivatePremiumCurrencyManager(PremiumCurrency.IAPType.IAPOnly);

                    break;

                //*****************
                //Features
                case ShortCuts.SHORTCUT.TunnelOfTime:

                    ForceToThisMenuState = MenuState.Options;
                    // Besides going to Options, this raises ForceActivateTunnelOfTume on
                    // OptionsManager.
                    Options.OptionsManager.ForceActivateTunnelOfTume = true;
                    break;
                case ShortCuts.SHORTCUT.LootVault:
                    ForceToThisMenuState = MenuState.Vault;
                    break;
                case ShortCuts.SHORTCUT.Pier:
                    ForceToThisMenuState = MenuState.Pier;
                    break;
                case ShortCuts.SHORTCUT.Merchant:
                    ForceToThisMenuState = MenuState.CampFire;
                    break;
                case ShortCuts.SHORTCUT.DaldaniaGhostShipGacha:
                    // Mercenaries is turned into MercenariesSetUp when MenuPositionHandler applies
                    // it.
                    ForceToThisMenuState = MenuState.Mercenaries;
                    break;


                //*********************
                //Features - nomad
                case ShortCuts.SHORTCUT.Nomad_Gift:
                    ForceToThisMenuState = MenuState.CampFire;
                    ForceOpenNomad = true;
                    TownShortcut_OverrideManager.ForceThisNomadSubMenu = FendeMex.MerchantShop.ShopIconType.FreeThing;
                    break;
                case ShortCuts.SHORTCUT.Nomad_IAP:
                    ForceToThisMenuState = MenuState.CampFire;
                    ForceOpenNomad = true;

                    // Chooses the FTBP01 offer until HasPurchasedFTBP0 is true, then FTBP02.
                    if (!player.travellingmerchentData.HasPurchasedFTBP0)
                    {
                        TownShortcut_OverrideManager.ForceThisNomadSubMenu = FendeMex.MerchantShop.ShopIconType.FTBP01;
                    }
                    else
                    {
                        TownShortcut_OverrideManager.ForceThisNomadSubMenu = FendeMex.MerchantShop.ShopIconType.FTBP02;
                    }
                    break;
                case ShortCuts.SHORTCUT.Nomad_MonsterBox:
                    ForceToThisMenuState = MenuState.CampFire;
                    ForceOpenNomad = true;
                    TownShortcut_OverrideManager.ForceThisNomadSubMenu = FendeMex.MerchantShop.ShopIconType.MonsterBox;
                    break;
                case ShortCuts.SHORTCUT.DailyCheckIn:
                    ForceToThisMenuState = MenuState.Pier;
                    // The only case here that sets ForceOpenThisSubMenu.
                    ForceOpenThisSubMenu = SHOPTYPE.DailyCheckIn;                    
                    break;

            }

        }




        /// <summary>
        /// Sets MercenariesSetUp directly; GetThisStateToSetUpState returns SetUp states unchanged,
        /// so this value is applied as it is. The method also exits the status bar, clears the two
        /// premium flags and selects the Mercenaries route.
        /// </summary>
        internal static void ForceToBlackHandGhostMerchentMercenary()
        {
            PremiumCurrency.StatusBar.ForceExit = true;
            ForceToThisMenuState = MenuState.MercenariesSetUp;
            FendeMex.PremiumCurrency.PremiumCurrencyManager.PremiumOverlayactive = false;
            FendeMex.PremiumCurrency.PremiumCurrencyManager.ActivatePremiumSpendNow = false;
            FendeMex.TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute = FendeMex.TownMenu.RoutePicker.Route.Mercenaries;
        }
    }
}
