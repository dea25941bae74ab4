/*
 * Runs the open quick-link menu: a background fade toward 0.7 alpha plus a column of sliding
 * buttons. Each update advances the fade and the buttons. It turns a pressed button into a
 * shortcut request or a direct state change, and it starts the exit on any tap. It then clears the
 * touch input and zeroes the caller's DeltaTime, so while the menu is open it takes the frame's
 * input and elapsed time. The update returns true once the exit fade has finished.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


using SEngine;
using FendeMex.TownMenu.LootVault.GhostBank;
using FendeMex.TownMenu.ShortCuts;
namespace FendeMex.TownMenu.QuickLinkMenu {
    class QuickLinkSubMenu {

        private ScreenFade screenfadeforBG;

        private bool Exiting;


        private SubMenuBtns submenubuttons;


        public QuickLinkSubMenu(Player player) {
            screenfadeforBG = new ScreenFade(Game1.WHitePixelRect, false);
            screenfadeforBG.BeginCustomFade(true, 0.7f);
            Exiting = false;

            submenubuttons = new SubMenuBtns(player);
        }

        public bool UpdateQuickLinkSubMenu(ref float DeltaTime, Player player) {

            bool Return = false;

            screenfadeforBG.UpdateScreenFade(DeltaTime);




            // This is cleared when the chosen destination matches the current menu state. It then
            // suppresses both the ghost-vault tab reset and the shortcut call below, so tapping
            // the screen the player is already on only closes the menu.
            bool OneDoesNotGoThere = true;

            ButtonTypeForSubMeny btnpressed = submenubuttons.UpdateSubMenuBtns(DeltaTime, player);

            if (btnpressed != ButtonTypeForSubMeny.None) {
                switch (btnpressed) {
                    case ButtonTypeForSubMeny.RecruitShop:
                        if (menuStateManager.menustate == MenuState.TownHub)
                            OneDoesNotGoThere = false;
                        else
                            ShortCutmanager.lastshortcutpressed = SHORTCUT.UpgradeWeapon;

                        break;
                    case ButtonTypeForSubMeny.BoatShop:
                        if (menuStateManager.menustate == MenuState.BoatYard)
                            OneDoesNotGoThere = false;
                        else
                            ShortCutmanager.lastshortcutpressed = SHORTCUT.BuyBoat;
                        break;

                    case ButtonTypeForSubMeny.Daldania:
                        ShortCutmanager.lastshortcutpressed = SHORTCUT.DaldaniaGhostShipGacha;
                        // Daldania goes beyond the plain shortcut: it sets the menu state to Pier,
                        // records Pier as the last state, blocks menu dragging, flags a quick-link
                        // activation and selects the Mercenaries route. It then still reaches the
                        // shortcut call below.
                        menuStateManager.lastmenustate = MenuState.Pier;
                        MenuPositionHandler.BlockMenuDrag = true;
                        menuStateManager.menustate = MenuState.Pier;
                        MenuManager.QuickLinkActivated = true;
                        TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute = TownMenu.RoutePicker.Route.Mercenaries;
                        break;

                    case ButtonTypeForSubMeny.getLoot_LootCave:
                        ShortCutmanager.lastshortcutpressed = SHORTCUT.TunnelOfTime;
                        break;

                    case ButtonTypeForSubMeny.GhostVault:
                        if (menuStateManager.menustate == MenuState.Vault)
                            OneDoesNotGoThere = false;
                        else
                           ShortCutmanager.lastshortcutpressed = SHORTCUT.LootVault;

                        break;

                    case ButtonTypeForSubMeny.HackSilver:
                        // Hack silver opens the premium overlay directly and leaves
                        // lastshortcutpressed unchanged, which is why it is excluded from the
                        // shortcut call below.
                        PremiumCurrency.PremiumCurrencyManager.ActivatePremiumCurrencyManager(PremiumCurrency.IAPType.IAPOnly);
                        break;
                    case ButtonTypeForSubMeny.Merchant:
                        ShortCutmanager.lastshortcutpressed = SHORTCUT.Merchant;
                        break;

                    case ButtonTypeForSubMeny.Pier:
                        ShortCutmanager.lastshortcutpressed = SHORTCUT.Pier;
                        break;
                }

                // Every destination other than the ghost vault forces the ghost-vault tabs off
                // screen, unless the player is already at that destination.
                if (btnpressed != ButtonTypeForSubMeny.GhostVault)
                    if (OneDoesNotGoThere)
                        GhostBankUIController.ForceGhistVaultTabsOffScreen = true;


                if (btnpressed != ButtonTypeForSubMeny.HackSilver)
                    if (OneDoesNotGoThere)
                        TownShortcut_OverrideManager.ShortCutWasTapped(ShortCutmanager.lastshortcutpressed, player);
            }




            // Any tap with X of zero or more starts the exit. This includes the tap that pressed a
            // button, because the buttons were updated before this check. The buttons start
            // sliding out and the background fade is restarted.
            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0) {
                Exiting = true;
                submenubuttons.BeginExit();
                screenfadeforBG.BeginFade(false);
            }


            if (Exiting) {
                // The exit completes when the fade reports completion or when its alpha is already
                // 0.
                if (screenfadeforBG.FadeFromBlackComplete || screenfadeforBG.fAlpha == 0) {
                    Return = true;
                }
            }



            // Emptying the touches and zeroing the ref DeltaTime keep code that runs after this in
            // the same frame from seeing the taps or any elapsed time.
            player.player.touchinput.EmptyTouchInput(false);
            DeltaTime = 0;
            return Return;
        }


        public void DrawQuickLinkSubMenu(SpriteBatch pointspritebatch) {

            screenfadeforBG.DrawFade(pointspritebatch, AssetContainer.SpriteSheet);

            submenubuttons.DrawSubMenuBtns(pointspritebatch);

        }







    }
}
