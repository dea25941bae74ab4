/*
 * Shows a small half-transparent plus button that opens the quick-link sub menu. Each update
 * slides it vertically between Y offset -100 and 0 with a float lerper. It slides away while any
 * blocking state holds, and it reports a tap only when it is fully in place and the sub menu is
 * closed. A reported tap is cleared from the shared touch array, so later checks of that slot in
 * the same frame see no tap.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using FendeMex.TownMenu.ShortCuts;
namespace FendeMex.TownMenu.QuickLinkMenu {
    class QuickLinkPlusButton : GameObject {

        /// <summary>
        /// This static switch lets other code hide the button through the same path as the other
        /// blocking states.
        /// </summary>
        internal static bool BlockQuickLinks = false;

        private LerpHandler_Float lerper;

        private static float OffScreenLoc = -100;

        private Vector2 Position;

        public QuickLinkPlusButton() {
            DrawRect = new Rectangle(23, 430, 9, 9);
            SetDrawOriginToCentre();
            scale = 3f;
            SetAlpha(0.5f);

            vLocation = new Vector2(1000, 24f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, OffScreenLoc, 0, 3, false);
            Position = new Vector2(0, lerper.Value);
        }

        public bool UpdateQuickLinkPlusButton(float DeltaTime, Player player, bool QuickLinkSubMenuIsActive) {

            bool btntapped = false;

            // On the title screen the update returns before the lerp advances, so the button
            // neither moves nor responds.
            if(menuStateManager.menustate== MenuState.Title) {
                return false;
            }



            lerper.UpdateLerpHandler(DeltaTime);

            Position = new Vector2(0, lerper.Value);

            // Any of these conditions slides the button away and blocks taps. This includes a
            // world zoom below 1, read from the Z of WorldOriginandScale.
            if ((ShortCutmanager.IsInShop && !ShortCutmanager.IsInRaidScreen )|| ShortCutmanager.IsInTutorial
                || menuStateManager.menustate== MenuState.ReturnFromRaidSetUp|| menuStateManager.menustate == MenuState.ReturnFromRaid
                || PremiumCurrency.PremiumCurrencyManager.PremiumOverlayactive 
                || TownMenu.CampFire.TravellingMerchantRevealManager.IsActive
                || TownMenu.LootVault.GhostBank.GhostBankUIController.GhostVaultIsActive 
                || (SEngine.Sengine.WorldOriginandScale.Z < 1) 
                || ShortCutmanager.IsInShop
                || BlockQuickLinks

                ) {

                // Retargeting only when the target differs keeps the hide slide from being
                // restarted every frame.
                if(lerper.TargetValue!= OffScreenLoc)
                 lerper.SetLerp(false,0, OffScreenLoc,3,false);

                return false;
            }


            //if pressed open menu

            if (QuickLinkSubMenuIsActive == false) {

                if (lerper.TargetValue != 0)
                    lerper.SetLerp(false, 0, 0, 3, false);

                // Taps are tested only once the slide has reached exactly 0. Here a tap needs an X
                // above zero.
                if (lerper.Value == 0) {
                    if (player.player.touchinput.MultiTouchTapArray[0].X > 0) {
                        // The hit box scales the 9 by 9 source size by scale times 3.
                        if (SEngine.MathStuff.CheckPointCollision(true, vLocation, scale * 3, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0])) {
                            // Moving the tap to -1000 marks slot 0 as empty.
                            player.player.touchinput.MultiTouchTapArray[0] = new Vector2(-1000, -1000);
                            btntapped = true;
                        }

                    }
                }
            }

            return btntapped;
        }


        public void DrawQuickLinkPlusButton(SpriteBatch pointspritebatch) {
            Draw(pointspritebatch, AssetContainer.UISheet, Position);
        }



    }
}
