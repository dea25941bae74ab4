/*
 * Owns every part of the menu world and runs each frame's updates and drawing through them in a
 * fixed order. The constructor builds the sky, mountain, tree, front-tree and main layers,
 * together with the logo, mask, town army and idle game, which take the player. Drawing goes from
 * the sky at the back to the logo at the front, and the idle game UI is drawn in a separate later
 * pass.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.Army;
using FendeMex.TownMenu.MainMenu;
using FendeMex.TownMenu.TitleScreen;
using FendeMex.TownMenu.World.IdleGame;
using FendeMex.TownMenu.World.MainLayer;
using FendeMex.TownMenu.World.Sky;
using FendeMex.VikingCharacters.CharacterManager.Hero;

namespace FendeMex.TownMenu.World
{
    internal class WorldManager_Menu
    {
        public WorldManager_Menu(Player player)
        {
            skymanager = new Skymanager();
            mainlayer = new mainLayerManager();
            treelayermanager = new TreeLayerManager();
            mountainlayermanager = new MountainLayerManager();
            fronttreesmanager = new FrontTreesManager();
            logomananger = new LogoMananger();
            squaremask = new BlackSquareMask();
            townarmy = new TownArmyManager(player);
            idelgamemanager = new IdleGameManager(player);
        }

        public void ResetArmy(Player player)
        {
            // The idle game manager is replaced with a fresh instance for the given player, while
            // the town army is reset in place.
            idelgamemanager = new IdleGameManager(player);
            townarmy.Reset();
        }

        public void UpdateWorldManager(float DeltaTime, Player player)
        {
            // Every part is updated every frame, whatever the game state.
            skymanager.UpdateSkymanager(DeltaTime);
            mainlayer.UpdatemainLayerManager(DeltaTime, player);
            treelayermanager.UpdateTrees(DeltaTime);
            mountainlayermanager.UpdateMountainLayerManager(DeltaTime);
            fronttreesmanager.UpdateFrontTreesManager(DeltaTime);
            logomananger.UpdateLogoMananger(DeltaTime);
            squaremask.UpdateBlackSquareMask();
            townarmy.UpdateTownArmyManager(DeltaTime, player);
            idelgamemanager.UpdateIdleGameManager(player, DeltaTime);
        }

        public void UpdateHeroManagerForArmy(HeroManager heroManager)
        {
            townarmy.UpdateHeroManagerForArmy(heroManager);
        }

        public void DrawWorldManager(SpriteBatch pointspritebatch, Vector2 boatPositionInWorldSpace)
        {
            // Order is back to front: sky, mountains, trees, front trees, campfire statue, main
            // layer, mask, army, idle game, then the logo on top.
            skymanager.DrawSkymanager(pointspritebatch);
            mountainlayermanager.DrawMountainLayerManager(pointspritebatch);
            treelayermanager.DrawTrees(pointspritebatch);
            fronttreesmanager.DrawFrontTreesManager(pointspritebatch);
            // The campfire statue may be null, and is then skipped.
            if (MainMenuManager.campfirestatue != null)
            {
                MainMenuManager.campfirestatue.DrawCampFireStatueManager(pointspritebatch);
            }
            mainlayer.DrawmainLayerManager(pointspritebatch);
            squaremask.DrawBlackSquareMask(pointspritebatch);
            townarmy.DrawTownArmyManager(pointspritebatch, boatPositionInWorldSpace);
            idelgamemanager.DrawIdleGameManager(pointspritebatch);
            // The logo is hidden in the RelicSmash and RaceMode states.
            if (Game1.gamestate != GameState.RelicSmash && Game1.gamestate != GameState.RaceMode)
            {
                logomananger.DrawLogoManager(pointspritebatch);
            }
        }

        /// <summary>
        /// Meant to run after the world draw so the idle game UI sits above the whole scene.
        /// </summary>
        public void PostDrawWorld(SpriteBatch pointspritebatch)
        {
            idelgamemanager.DrawIdleGameUI(pointspritebatch);
        }

        public void DrawWorldManagerGrass(SpriteBatch pointspritebatch, bool LightningWhiteFlashIsOn)
        {
            // During a lightning flash the main layer is drawn in black and the mask is skipped;
            // otherwise the normal layer and the mask are drawn.
            if (LightningWhiteFlashIsOn)
            {
                mainlayer.DrawmainLayerManagerInBlack(pointspritebatch);
            }
            else
            {
                mainlayer.DrawmainLayerManager(pointspritebatch);
                squaremask.DrawBlackSquareMask(pointspritebatch);
            }
        }

        private Skymanager skymanager;

        private mainLayerManager mainlayer;

        public TreeLayerManager treelayermanager;

        private MountainLayerManager mountainlayermanager;

        public FrontTreesManager fronttreesmanager;

        private LogoMananger logomananger;

        private BlackSquareMask squaremask;

        public TownArmyManager townarmy;

        private IdleGameManager idelgamemanager;
    }
}
