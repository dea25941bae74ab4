/*
 * Coordinates the pier screen. It owns the boat, the UI and the pier guy, and each update decides
 * whether this frame starts the raid. A start can come from the UI's Yes button or from a boat
 * tap; only boat taps are filtered by tutorial state, blocked dialogue buttons and tutorial
 * progress, and either source is refused in the return-from-raid menu state. The first accepted
 * start creates a TransitionToRaid, zooms the camera out and stops the pier guy talking. After
 * that, the transition runs every frame and its result is returned, telling the caller when the
 * boat has sailed away.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PixelCharacter;
using FendeMex.VikingCharacters.CharacterManager;
using SEngine;
using SEngine.Input;
using SEngine.Text;
using FendeMex.VikingCharacters.VillagePeople.PierGuy;
using FendeMex.TownMenu.ShortCuts;

namespace FendeMex.TownMenu.Pier
{
    class PierManager
    {

        PierUIManager uimanaeger;
        public PierBoatManager boatmanager;
        bool RaidAnimationPlaying;
        FendeMex.VikingCharacters.VillagePeople.PierGuy.PierGuy pierguy;

        TransitionToRaid transitiontoRaid;

        internal static bool ReturningFromRaid = false;
        internal static bool ShowingPierFrechFromRaid =false;

        public PierManager(Player player)
        {
            RaidAnimationPlaying = false;
            boatmanager = new PierBoatManager(player);
            uimanaeger = new PierUIManager(player);
            pierguy = new PierGuy(player);
            // Creating this manager counts as arriving at the pier for the shortcut system.
            ShortCutmanager.ReachedPier();

            player.annalyicsSaveFlags.SwippedAwayFromBoatShop();//the player has swiped back away from viewing the boat shop
            player.annalyicsSaveFlags.reachedPierAfterWeaponTutorial();//reached the ppier after showing the weapon upgrade screen
        }
        public void KillSpeech()
        {
            pierguy.KillSpeech();
        }
        /// <summary>
        /// Rebuilds the UI and restores the menu state, hero location, button state and menu drag.
        /// Clearing RaidAnimationPlaying lets the next accepted tap begin a fresh transition.
        /// </summary>
        public void ResetFromRouteSelection(Player player ,FendeMex.VikingCharacters.CharacterManager.Hero.HeroManager heromanager)
        {
            uimanaeger = new PierUIManager(player);
            menuStateManager.menustate = MenuState.Pier;
            heromanager.SetNewLocation(MenuState.BoatYard, MenuState.Pier, player);
            heromanager.LastButtonPressed = TownMenu.TextBoxBuutons.ButtonType.None;
            MenuPositionHandler.BlockMenuDrag = false;
            RaidAnimationPlaying = false;
        }
        public bool UpdatePierManager(float DeltaTime, TouchInput touchinput, FendeMex.VikingCharacters.CharacterManager.Hero.HeroManager heromanager, out bool PlayerInitiatedStart, ref Vector2 BoatPositionInWorldSpace, Player player)
        {
            PlayerInitiatedStart = false;

            bool SailingAway = false;
            // The boat moves before input is read, so the tap test uses this frame's position.
            boatmanager.UpdateBoatManager(DeltaTime);


            

            bool BoatWasTapped = uimanaeger.UpdatePierUIManager(DeltaTime, player, RaidAnimationPlaying,heromanager,pierguy  );



            // The boat is only tested for a tap when the UI did not already report a start.
            if (!BoatWasTapped)
            {
                BoatWasTapped = boatmanager.CheckTaps(touchinput);

                if (BoatWasTapped)
                {
                    // During the equip-weapon and sea-battle hero tutorials, or while dialogue
                    // buttons are blocked, a boat tap is ignored. The exception is blocked buttons
                    // during the first land battle tutorial, which unblocks them and lets the tap
                    // through.
                    if (FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.EquipWeapon || FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.EquipHero_Seqyn_SeaBattle || GameFlags.GetBlockDialogueButtons())
                    {
                        BoatWasTapped = false;

                        if (GameFlags.GetBlockDialogueButtons() && FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.GoToFirstLandBattle)
                        {
                            GameFlags.SetBlockDialogueButtons(false);
                            BoatWasTapped = true;
                        }
                    }


                }

                // While the rowing tutorial is active, boat taps are ignored until
                // TutorialProgress reaches 5. A Yes from the UI is not affected by this.
                if (FendeMex.Game.Tutorial.GameTutorialChecker.GameTutorialState == FendeMex.Game.Tutorial.GameTutorialState.TeachRowing)
                {
                    if (player.stats.TutorialProgress<5)
                    {
                        BoatWasTapped = false;
                    }
                }
                
            }

            if (menuStateManager.menustate == MenuState.ReturnFromRaid && BoatWasTapped)
            {
                BoatWasTapped = false;
            }

            // RaidAnimationPlaying latches, so taps during the transition do not create a second
            // TransitionToRaid.
            if (!RaidAnimationPlaying && BoatWasTapped)
            {
              

               

                PlayerInitiatedStart = true;
                RaidAnimationPlaying = true;
                transitiontoRaid = new TransitionToRaid();
                
                boatmanager.ZoomOutToShowStartOfRaid();

                PierGuy.StopTalkingNow = true;
                // A primary hero ID of 0 skips the hero's spoken line.
                if (player.herostatusinfo.PrimarySelectedHeroID != 0)
                {
                    heromanager.StopUsingButtonTextAndSayOtherText(PierGuyContextText.GetPlayerText0());
                }
            }

            if (RaidAnimationPlaying)
            {
                // The zoom origin is pinned on every frame of the transition.
                CameraManager.SetZoomOriginToExactLocation(new Vector2(512, 714 ));
                SailingAway = transitiontoRaid.UpdateTransitionToRaid(DeltaTime, boatmanager,player);
            }
            

            pierguy.UpdatePierGuy(DeltaTime, player);

            // The reported position includes the boat's bob offset, so the caller follows the boat
            // as drawn.
            BoatPositionInWorldSpace = boatmanager.boat.BoatPosition + boatmanager.boat.boatosciallator.BoatOffset;
            return SailingAway;
        }
        public void DrawPierManager(SpriteBatch pointspritebatch)
        {
            // Drawn in the order boat, UI, then pier guy.
            boatmanager.DrawBoatManager(pointspritebatch);

            uimanaeger.DrawPierUIManager(pointspritebatch, RaidAnimationPlaying);

            pierguy.DrawPierGuy(pointspritebatch);

            if (RaidAnimationPlaying)
            {
            }


        }
    }
}
