/*
 * Decides at the start of a beach battle whether a new hero appears, then runs that hero's reveal.
 * The constructor asks the gacha calculator for a hero type. Only when the type is not None does
 * it build the reveal message, portrait and pixel character. Each update drives the message. When
 * the message signals exit, the character runs for the boat and the portrait slides out. When the
 * message finishes, the camera zooms back out.
 */
using SEngine;
using FendeMex.HeroInfo;
using FendeMex.Game.World.Data;

namespace FendeMex.BeachBattle.HeroFinding
{
    class HeroFindingManager
    {
        public bool WillShowNewHero;
        public HEROTYPE herotype;
        public bool RevealIsActive;

        RevealMessageManager revealmessagehandler;
        HeroPortrait heroportrait;
        bool DrawHero;
        public NewHero_PixelCharactermanager newheropixelcharacter;
        bool IsHeroStone;
        int HEroStones;

        /// <summary>
        /// Static, so it reflects only the latest constructed manager: it is cleared on each
        /// construction and set when a hero is found.
        /// </summary>
        internal static bool PlayerFoundNewHero;

        public HeroFindingManager(TownName townname, Player player, int Wave)
        {
            PlayerFoundNewHero = false;
            WillShowNewHero = false;
            DrawHero = false;
            herotype = FendeMex.Gashapon.HeroGacha.heroGachaCalculator.GetTypeOfHeroForThisBeach(townname, player, Wave, out IsHeroStone, out HEroStones);
            if (herotype != HEROTYPE.None)
            {
                PlayerFoundNewHero = true;
                WillShowNewHero = true;
                revealmessagehandler = new RevealMessageManager(herotype, player);
                heroportrait = new HeroPortrait(player, herotype);
                newheropixelcharacter = new NewHero_PixelCharactermanager(herotype);
            }
        }


        /// <summary>
        /// Requires a found hero, since the helpers exist only then. Returns true on the frame the
        /// message finishes. RevealIsActive is cleared at that point, so another call would
        /// register the hero and zoom in again.
        /// </summary>
        public bool UpdateHeroFindingManager(float DeltaTIme, Player player)
        {
            bool revealcomplete = false;
            if (!RevealIsActive)
            {
                player.herostatusinfo.NewHeroFound(herotype,player);
                DrawHero = true;
                BeachBattleCameraManager.ZoomInToShowNewHero();
                newheropixelcharacter.ActivateNewHeroPixelCharacter();
            }
            RevealIsActive = true;

            bool StartExitNow;
            bool exitcompleted = revealmessagehandler.UpdateRevealMessageManager(DeltaTIme,player, out StartExitNow);
            if (StartExitNow)
            {
                newheropixelcharacter.RunAndJumpOnBoat();
            }
            heroportrait.UpdateHeroPortrait(DeltaTIme, StartExitNow);
            if (exitcompleted)
            {
                BeachBattleCameraManager.ZoomOutFromShowingNewHero();
                revealcomplete = true;
                RevealIsActive = false;
            }
            return revealcomplete;
        }

        public void DrawHeroFindingManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch
            ,Microsoft.Xna.Framework.Vector2 boatPosition)
        {
            if (DrawHero) newheropixelcharacter.DrawNewHero_PixelCharactermanager(pointspritebatch,boatPosition);
            // The message is drawn only during the reveal, with a -170 vertical offset, while the
            // character keeps drawing once DrawHero is set.
            if (RevealIsActive)
            {
                revealmessagehandler.DrawRevealMessageManager(pointspritebatch, -170f);
            }
        }
    }
}
