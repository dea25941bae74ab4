/*
 * Sets up and runs the level-up screen. On entry it starts the ascend music, stores the camera
 * position and moves the camera to the vault screen's origin. It also makes sure the shared world
 * and loot vault managers exist, builds the scene and saves the player. Each update runs the
 * scene, world and vault, then the banner. Once the pillar has sunk back and no fade is running, a
 * tap or back press applies the level-up and fades to the menu.
 */
using FendeMex.Audio;
using Microsoft.Xna.Framework;
using FendeMex.TownMenu.World;
using FendeMex.TownMenu.Recruitment.Heroes;
using FendeMex.TownMenu.Recruitment.Heroes.HeroButtons;
using FendeMex.HeroInfo;
using SEngine;

namespace FendeMex.LevelUpView
{
    class LevelUpViewManager
    {

        bool Exiting;
        /// <summary>
        /// Camera position saved before the camera is moved to the vault view.
        /// </summary>
        internal static Vector3 WorldPositionBeforeComingToLevelUp;

        LevelUpFSM levelupmanager;

        LevelUpTextManager textmanager;
        internal static LootUsage.LootList GoldCostForLevelUp;
        internal static int HeroIDForEvolve;
        internal static int CostInHSForEvolve;
        internal static bool HackTacularBoolForPostLevelUp;
        internal static bool CheckEvolution_HackOnReturnToPreviousView = false;
     
        public LevelUpViewManager(Player player)
        {

            MusicManager.playsong(SongTitle.Ascend, ref Game1.MusicMngr, true, true);
            textmanager = new LevelUpTextManager(player);
            Exiting = false;

            WorldPositionBeforeComingToLevelUp = Sengine.WorldOriginandScale;
            Vector2 newpos = TownMenu.World.ScreenOriginData.GetScreenOriginForThisScreenType(TownMenu.MenuState.Vault);
            SEngine.CameraManager.HardSetCameraPosition(new Microsoft.Xna.Framework.Vector3(newpos.X, newpos.Y, Sengine.WorldOriginandScale.Z), false);
            HeroSelectButtonManager.BlockAllInput = false;

            HackTacularBoolForPostLevelUp = true;
            // The world and loot vault managers live in static fields of MenuManager and are
            // created here only when null, so existing ones are reused.
            if (TownMenu.MenuManager.worldmanager == null)
            {
                TownMenu.MenuManager.worldmanager = new TownMenu.World.WorldManager_Menu(player);
            }

            levelupmanager = new LevelUpView.LevelUpFSM(player);
            if(TownMenu.MenuManager.lootvaultmanager == null)
            {
                TownMenu.MenuManager.lootvaultmanager = new TownMenu.Vault.LootVaultManager(player.inventory, player.stats, player);
            }
            // This save happens on entry, before the level-up itself is applied on exit.
            player.SaveThisPlayer(false, false);
        }



        public void UpdateLevelUpViewManager(Player player, float DeltaTime)
        {
            levelupmanager.UpdateLevelUpFSM(DeltaTime);
            TownMenu.MenuManager.worldmanager.UpdateWorldManager(DeltaTime, player);
            TownMenu.MenuManager.lootvaultmanager.UpdateLootVaultManager(DeltaTime, player);

            if (Game1.screenfade.FadeActive == false)
            {
                // A first touch with X above 0 counts as a tap. Requiring AnimationIsCompleted
                // keeps the player on the screen until the pillar is back at Y 0.
                if ((player.player.touchinput.MultiTouchTapArray[0].X > 0f || player.inputmap.BackTapped)
                    && Exiting == false && levelupmanager.env_pillarmanager.pillarthing.AnimationIsCompleted)
                {
                    player.inputmap.ConsumBackButton();
                    // The level-up for the selected hero is applied here, on exit, not when the
                    // screen opens.
                    player.herostatusinfo.LevelUp(TownMenu.Recruitment.Heroes.HeroButtons.HeroSelectButtonManager.SelectedJeroForLevellingUp, player);
                    Game1.nextgamestate = GameState.Menu;
                    Game1.screenfade.BeginFade(true);
                }
                
            }

            textmanager.UpdateLevelUpTextManager(DeltaTime, levelupmanager.effectsmanager.LightningIsComplete);

        }


        public void DrawLevelUpViewManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            // Grass is drawn after the scene so it overlaps it, and it takes the flash flag like
            // the hero and pillar; the banner is drawn last.
            TownMenu.MenuManager.worldmanager.DrawWorldManager(pointspritebatch, Vector2.Zero);
            levelupmanager.DrawLevelUpFSM(pointspritebatch);
            TownMenu.MenuManager.worldmanager.DrawWorldManagerGrass(pointspritebatch, 
                levelupmanager.effectsmanager.LightningWhiteFlashIsOn);
            textmanager.DrawLevelUpTextManager(pointspritebatch);

        }

    }
}
