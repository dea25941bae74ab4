/*
 * Builds and drives the column of quick-link buttons. At construction it picks the destinations
 * the player has unlocked and creates one MicroButtonContainer per destination. The list index
 * sets both the row and the entry delay. Each update advances every container and returns the type
 * of a tapped one, or None. BeginExit starts all slides out in reverse order.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.TownMenu.ShortCuts;
namespace FendeMex.TownMenu.QuickLinkMenu {
    class SubMenuBtns {

        private List<MicroButtonContainer> buttons;
        private List<ButtonTypeForSubMeny> buttonsTypes;

        /// <summary>
        /// Maps a button type to its localized label by text id. None and any other unlisted type
        /// get the two-space default.
        /// </summary>
        internal static string GetButtonTypeForSubMenyToName(ButtonTypeForSubMeny buttontype) {
            string Returner = "  ";
            switch (buttontype) {
                case ButtonTypeForSubMeny.Daldania:
                    Returner = SEngine.Localization.Localization.GetText(1585);
                    break;
                case ButtonTypeForSubMeny.BoatShop:
                    Returner = SEngine.Localization.Localization.GetText(1586);
                    break;
                case ButtonTypeForSubMeny.getLoot_LootCave:
                    Returner = SEngine.Localization.Localization.GetText(1587);
                    break;
                case ButtonTypeForSubMeny.GhostVault:
                    Returner = SEngine.Localization.Localization.GetText(1588);
                    break;
                case ButtonTypeForSubMeny.HackSilver:
                    Returner = SEngine.Localization.Localization.GetText(414);
                    break;
                case ButtonTypeForSubMeny.Merchant:
                    Returner = Localization.GetText(1589);
                    break;
                case ButtonTypeForSubMeny.Pier:
                    Returner = Localization.GetText(1590);
                    break;
                case ButtonTypeForSubMeny.RecruitShop:
                    Returner = Localization.GetText(1591);
                    break;
            }


            return Returner;
        }

        public SubMenuBtns(Player player) {
            SetButtonCount(player);


            buttons = new List<MicroButtonContainer>();
            // The index passed here sets both the button's row and its entry delay, so the buttons
            // slide in from the first row to the last.
            for (int i = 0; i < buttonsTypes.Count; i++) {
                MicroButtonContainer newbutton = new MicroButtonContainer(i, buttonsTypes[i]);

                buttons.Add(newbutton);
            }
        }

        public void BeginExit() {
            int ExitIndex = 0;
            // Exit indices run backwards. With four buttons, the last gets 0 and exits at once,
            // while the first gets 3 and waits 0.06, so the column leaves starting from its final
            // row.
            for (int i = buttons.Count - 1; i > -1; i--) {
                buttons[i].StartExit(ExitIndex);
                ExitIndex++;
            }

        }


        public ButtonTypeForSubMeny UpdateSubMenuBtns(float DeltaTIme, Player player) {

            ButtonTypeForSubMeny Returner = ButtonTypeForSubMeny.None;

            bool Interacted = false;

            // The loop does not stop at a hit, so every container keeps its slide and delay moving
            // each frame. If two containers report a tap, the later one wins.
            for (int i = 0; i < buttons.Count; i++) {
                Interacted = buttons[i].UpdateMicroButtonContainer(DeltaTIme, player);
                if (Interacted) {
                    Returner = buttons[i].buttontype;
                }
            }

            return Returner;
        }

        public void DrawSubMenuBtns(SpriteBatch pointspritebatch) {
            for (int i = 0; i < buttons.Count; i++) {
                buttons[i].DrawMicroButtonContainer(pointspritebatch);
            }
        }


        /// <summary>
        /// The order here is the display order, and Pier and HackSilver are always present as the
        /// first and last entries. For example, with 3 raids attempted, PvP locked, no merchant to
        /// reveal and the Daldania tutorial not shown, the list is Pier, BoatShop, RecruitShop,
        /// getLoot_LootCave, HackSilver. That gives five rows from Y 50 to 50 plus 240 times the
        /// upward ratio.
        /// </summary>
        private void SetButtonCount(Player player) {
            buttonsTypes = new List<ButtonTypeForSubMeny>();

            buttonsTypes.Add(ButtonTypeForSubMeny.Pier);

            if (player.stats.TotalRaidsAttempted > 0)
                buttonsTypes.Add(ButtonTypeForSubMeny.BoatShop);


            // More than two raids attempted unlocks the recruit shop and loot cave entries
            // together.
            if(player.stats.TotalRaidsAttempted > 2) {
                buttonsTypes.Add(ButtonTypeForSubMeny.RecruitShop);
                buttonsTypes.Add(ButtonTypeForSubMeny.getLoot_LootCave);
            }


            if (player.stats.PVPIsUnlocked)
                buttonsTypes.Add(ButtonTypeForSubMeny.GhostVault);



            if (TownMenu.CampFire.TravellingMerchantRevealManager.CanRevealSomething)
                buttonsTypes.Add(ButtonTypeForSubMeny.Merchant);

            if (player.stats.IsNewTutorialShown(NEWTUTORIALS.Town_IntroduceDaldania))
                buttonsTypes.Add(ButtonTypeForSubMeny.Daldania);

            buttonsTypes.Add(ButtonTypeForSubMeny.HackSilver);




        }







    }
}
