/*
 * Owns the layered scenery of the town menu world and the town army, and updates and draws them
 * together. Each update advances every layer manager and then the army, and passes the player to
 * the main layer and the army. DrawWorldManager draws from back to front: sky, mountains, trees,
 * front trees, the campfire statue when one exists, the main layer and black mask, then the army.
 * Outside RelicSmash and RaceMode it also draws the logo. DrawWorldManagerGrass redraws the main
 * layer on its own, in black during a lightning flash.
 */
using FendeMex.Game.GameBoat;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.World;
using FendeMex.TownMenu.Army;
using FendeMex.TownMenu.MainMenu;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.VikingCharacters.CharacterManager.Hero;

namespace FendeMex.TownMenu.World
{
    class WorldManager
    {
        Skymanager skymanager;

        FendeMex.TownMenu.World.MainLayer.mainLayerManager mainlayer;

        public TreeLayerManager treelayermanager;
        MountainLayerManager mountainlayermanager;
        FendeMex.TownMenu.World.MainLayer.FrontTreesManager fronttreesmanager;
        FendeMex.TownMenu.TitleScreen.LogoMananger logomananger;

        BlackSquareMask squaremask;

        public FendeMex.TownMenu.Army.TownArmyManager townarmy;

        public WorldManager(Player player)
        {
            skymanager = new Skymanager();
            mainlayer = new MainLayer.mainLayerManager();
            treelayermanager = new TreeLayerManager();
            mountainlayermanager = new MountainLayerManager();
            fronttreesmanager = new FendeMex.TownMenu.World.MainLayer.FrontTreesManager();
            logomananger = new FendeMex.TownMenu.TitleScreen.LogoMananger();

            squaremask = new BlackSquareMask();

            // The army is built from the player here and also receives the player on each update.
            townarmy = new FendeMex.TownMenu.Army.TownArmyManager(player);
        }

        public void UpdateWorldManager(float DeltaTime,Player player)
        {
            skymanager.UpdateSkymanager(DeltaTime);
            mainlayer.UpdatemainLayerManager(DeltaTime, player);
            treelayermanager.UpdateTrees(DeltaTime);
            mountainlayermanager.UpdateMountainLayerManager(DeltaTime);
            fronttreesmanager.UpdateFrontTreesManager(DeltaTime);
            logomananger.UpdateLogoMananger(DeltaTime);

            squaremask.UpdateBlackSquareMask();

            townarmy.UpdateTownArmyManager(DeltaTime,player);
        }


        public void UpdateHeroManagerForArmy(HeroManager heroManager)
        {
            townarmy.UpdateHeroManagerForArmy(heroManager);
        }


        /// <summary>
        /// The calls run in a fixed sequence. With the usual deferred sprite batch, each later call
        /// draws over the earlier ones, so the mask covers the main layer.
        /// </summary>
        public void DrawWorldManager(SpriteBatch pointspritebatch,Vector2 boatPositionInWorldSpace)
        {
            skymanager.DrawSkymanager(pointspritebatch);
            mountainlayermanager.DrawMountainLayerManager(pointspritebatch);
            treelayermanager.DrawTrees(pointspritebatch);

            fronttreesmanager.DrawFrontTreesManager(pointspritebatch);

            // The campfire statue is a static field that may be null, and in that case this step
            // is skipped.
            if (MainMenuManager.campfirestatue != null)
            {
                MainMenuManager.campfirestatue.DrawCampFireStatueManager(pointspritebatch);
            }
            mainlayer.DrawmainLayerManager(pointspritebatch);
            squaremask.DrawBlackSquareMask(pointspritebatch);
            townarmy.DrawTownArmyManager(pointspritebatch,boatPositionInWorldSpace);

            if (Game1.gamestate != GameState.RelicSmash && Game1.gamestate != GameState.RaceMode)
            {
                logomananger.DrawLogoManager(pointspritebatch);
            }
        }
        public void DrawWorldManagerGrass(SpriteBatch pointspritebatch, bool LightningWhiteFlashIsOn)
        {
            // During a lightning flash, the main layer is drawn in black and the mask is skipped.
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
    }
}
