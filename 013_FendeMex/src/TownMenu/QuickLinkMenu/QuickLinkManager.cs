/*
 * Owns the quick-link plus button and, while it is open, the quick-link sub menu. Nothing is
 * created, updated or drawn unless the UseQuickLinks flag is set. A tap on the plus button creates
 * a new sub menu and sets the static active flag, which the plus button reads to stop accepting
 * taps. The flag is cleared when the sub menu reports that it has exited.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.ShortCuts;
namespace FendeMex.TownMenu.QuickLinkMenu {
    class QuickLinkManager {

        internal static bool QuickLinkSubMenuIsActive = false;

        private QuickLinkPlusButton quicklinkplusbutton;

        private QuickLinkSubMenu submenu;

        public QuickLinkManager() {

            if (FlagSettings.UseQuickLinks) {
                quicklinkplusbutton = new QuickLinkPlusButton();
            }
        }

        /// <summary>
        /// DeltaTime is passed by reference so the sub menu can zero it, which leaves no elapsed
        /// time for code the caller runs afterwards in the same frame.
        /// </summary>
        public void UpdateQuickLinkManager(ref float DeltaTime, Player player) {
            if (FlagSettings.UseQuickLinks) {
                bool BtnClicked = quicklinkplusbutton.UpdateQuickLinkPlusButton(DeltaTime, player, QuickLinkSubMenuIsActive);
                if (BtnClicked) {
                    // This check stops a second tap from replacing a sub menu that is already
                    // open.
                    if (!QuickLinkSubMenuIsActive) {
                        QuickLinkSubMenuIsActive = true;
                        submenu = new QuickLinkSubMenu(player);
                    }
                }

                if (QuickLinkSubMenuIsActive) {
                    bool SubMenuExit = submenu.UpdateQuickLinkSubMenu(ref DeltaTime, player);
                    if (SubMenuExit) {
                        QuickLinkSubMenuIsActive = false;
                    }
                }
            }
        }

        public void DrawQuickLinkManager(SpriteBatch pointspritebatch) {


            if (FlagSettings.UseQuickLinks) {
                quicklinkplusbutton.DrawQuickLinkPlusButton(pointspritebatch);
                if (QuickLinkSubMenuIsActive) {
                    submenu.DrawQuickLinkSubMenu(pointspritebatch);
                }
            }

        }





    }
}
