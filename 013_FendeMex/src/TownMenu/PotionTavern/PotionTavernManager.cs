/*
 * Switches the town view into and out of the potion shop overlay. While the shared static flag is
 * false, each update asks the tavern house whether it was tapped. On a tap it sets the shop flags,
 * hides the heading, blocks menu dragging and creates a fresh PotionOverlayManager. While the flag
 * is true, the overlay is updated each frame. When the overlay reports exit, the flags are
 * restored and the bar lady, recruit guy and hero manager are told to leave the shop.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.HeadingsManager;
using FendeMex.TownMenu.PotionTavern.PotionTavernOverlay;
using FendeMex.TownMenu.ShortCuts;
using FendeMex.TownMenu.World;
namespace FendeMex.TownMenu.PotionTavern {
    class PotionTavernManager {


        /// <summary>
        /// This flag is static so other code can read whether the shop is open, and it decides
        /// which of the two update branches runs.
        /// </summary>
        internal static bool PlayerIsInPotionShop = false;

        private PotionOverlayManager potionoverlaymanager;


        public PotionTavernManager() {
        }

        public void UpdatePotionTavernManager(WorldManager_Menu worldmanager, Player player, float DeltaTime, 
            VikingCharacters.CharacterManager.Hero.HeroManager heromanager, VikingCharacters.VillagePeople.BarLady.BarLady barlady,
            VikingCharacters.VikingCharacters.CharacterManager.ShopKeepers.RecruitGuy recruitguy) {


            if (!PlayerIsInPotionShop) {

                bool EnterGameTapped = worldmanager.treelayermanager.tavernhouse.CheckTavernForClicks(player);

                if (EnterGameTapped) {
                    ShortCutmanager.TappedPetSHop = true;
                    ShortCutmanager.IsInShop = true;
                    MenuPositionHandler.BlockMenuDrag = true;
                    ScreenHeadingManager.ForceOffScreen = true;
                    PlayerIsInPotionShop = true;
                    potionoverlaymanager = new PotionOverlayManager(player, heromanager, barlady);
                    ShortCutmanager.TappedPetSHop = false;
                }
            }

            // This is a separate if rather than an else, so the overlay created on the entry frame
            // gets its first update in that same frame.
            if (PlayerIsInPotionShop) {
                bool ExitGame = potionoverlaymanager.UpdatePotionOverlayManager(DeltaTime,player);
                if (ExitGame) {
                    ScreenHeadingManager.ForceOnScreen = true;
                    ShortCutmanager.IsInShop = false;
                    MenuPositionHandler.BlockMenuDrag = false;
                    PlayerIsInPotionShop = false;
                    barlady.ExitShop(player);
                    recruitguy.ExitShop();
                    heromanager.ExitShop();
                    TutorialSystem.HintManager.ShowHintAbovePetShop = false;
                }
            }
        }

        public void DrawPotionTavernManager(SpriteBatch pointspritebatch) {

            // The overlay only exists after entry, so the flag also prevents drawing before the
            // first visit.
            if (PlayerIsInPotionShop) {
                potionoverlaymanager.DrawPotionOverlayManager(pointspritebatch);
            }


        }

    }
}
