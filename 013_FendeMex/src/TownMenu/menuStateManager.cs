/*
 * Owns the town's page state and the per-frame update of page movement and headings. The static
 * menustate is shared with MenuPositionHandler and the other town classes. The helper methods map
 * a page to its SetUp variant, compare two pages after that mapping, and return a page's localized
 * heading.
 */
using Microsoft.Xna.Framework.Graphics;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu
{
    class menuStateManager
    {


        /// <summary>
        /// Holds either a page or its SetUp variant; MenuPositionHandler writes the SetUp form
        /// whenever the page changes.
        /// </summary>
        internal static MenuState menustate;
        internal static MenuState lastmenustate;
        private MenuPositionHandler menupositionhandler;
        private HeadingsManager.ScreenHeadingManager screenheadingmanager;
        private float Timer;

        public menuStateManager(SEngine.Input.TouchInput touchinput, Player player)
        {
            menupositionhandler = new MenuPositionHandler(touchinput);
            screenheadingmanager = new TownMenu.HeadingsManager.ScreenHeadingManager();

        }

        /// <summary>
        /// Position handling runs first, reading touch input from the player's nested player
        /// object.
        /// </summary>
        public void UpdatemenuStateManager(Player player, float DeltaTime)
        {
            menupositionhandler.UpdateMenuPositionHandler(player.player.touchinput, player);
            screenheadingmanager.UpdateScreenHeadingManager(DeltaTime);


        }

        public void DrawmenuStateManager(SpriteBatch pointspritebatch)
        {
            screenheadingmanager.DrawScreenHeadingManager(pointspritebatch);
        }

        /// <summary>
        /// Both sides go through GetThisStateToSetUpState, so a page matches its own SetUp variant;
        /// for example, CampFire and CampfireSetUp both map to CampfireSetUp and return true.
        /// </summary>
        internal static bool AreTheseTheSameState(MenuState menustateA, MenuState menustateB)
        {
            if (menuStateManager.GetThisStateToSetUpState(menustateA) == menuStateManager.GetThisStateToSetUpState(menustateB))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// A page and its SetUp variant share one text id. States with no case, such as VaultSetUp
        /// or Mercenaries, return an empty string.
        /// </summary>
        internal static string GetMenuStateToString(MenuState menustate)
        {

            string string_to_draw = "";
            switch (menustate)
            {

                case MenuState.CampFire:
                    string_to_draw = SEngine.Localization.Localization.GetText(1477);

                    break;
                case MenuState.CampfireSetUp:
                    string_to_draw = SEngine.Localization.Localization.GetText(1477);

                    break;
                case MenuState.BoatYard:
                    string_to_draw = SEngine.Localization.Localization.GetText(1478);

                    break;
                case MenuState.BoatYardSetUp:
                    string_to_draw = SEngine.Localization.Localization.GetText(1478);

                    break;
                case MenuState.Options:
                    string_to_draw = SEngine.Localization.Localization.GetText(1479);

                    break;
                case MenuState.OptionsSetUp:
                    string_to_draw = SEngine.Localization.Localization.GetText(1479);

                    break;
                case MenuState.TownHub:
                    string_to_draw = SEngine.Localization.Localization.GetText(1480);

                    break;
                case MenuState.TownHubSetUp:
                    string_to_draw = SEngine.Localization.Localization.GetText(1480);

                    break;
                case MenuState.Pier:
                    string_to_draw = SEngine.Localization.Localization.GetText(1481);

                    break;
                case MenuState.PierSetUp:
                    string_to_draw = SEngine.Localization.Localization.GetText(1481);

                    break;
                case MenuState.Vault:
                    string_to_draw = SEngine.Localization.Localization.GetText(1482);

                    break;
                case MenuState.Valhalla:
                    string_to_draw = SEngine.Localization.Localization.GetText(1483);

                    break;


            }



            return string_to_draw;

        }

        /// <summary>
        /// Only the seven listed pages map to SetUp forms, and anything else, SetUp states
        /// included, comes back unchanged. Applying this method twice therefore gives the same
        /// result as applying it once.
        /// </summary>
        internal static MenuState GetThisStateToSetUpState(MenuState menustate)
        {


            MenuState newmenustate = MenuState.None;

            switch (menustate)
            {
                case MenuState.CampFire:
                    newmenustate = MenuState.CampfireSetUp;
                    break;

                case MenuState.BoatYard:
                    newmenustate = MenuState.BoatYardSetUp;
                    break;
                case MenuState.Options:
                    newmenustate = MenuState.OptionsSetUp;
                    break;
                case MenuState.Pier:
                    newmenustate = MenuState.PierSetUp;
                    break;
                case MenuState.TownHub:
                    newmenustate = MenuState.TownHubSetUp;
                    break;


                case MenuState.Vault:
                    newmenustate = MenuState.VaultSetUp;
                    break;
                case MenuState.Mercenaries:
                    newmenustate = MenuState.MercenariesSetUp;
                    break;
            }


            if (newmenustate == MenuState.None)
            {
                newmenustate = menustate;
            }


            return newmenustate;

        }



    }
}
