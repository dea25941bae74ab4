/*
 * Owns the loot vault screen's parts: the loot layout and a pool of explosion effects. Outside the
 * PVP raid states it also owns a tutorial manager, plus the ghost bank controller when the feature
 * flag is on. UpdateLootVaultManager runs the tutorial, checks taps on the ghost bank scenery
 * object, then updates the layout and the explosions. The ghost bank has its own UpdateGhostBank
 * call. Drawing goes layout, explosions, ghost bank, then tutorial, so the tutorial appears on
 * top.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System;
using System.Collections.Generic;
using FendeMex;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.GenericUI;
using FendeMex.LootUsage;
using FendeMex.TownMenu.LootVault.GhostBank;
using FendeMex.Utility;

namespace FendeMex.TownMenu.Vault
{
    class LootVaultManager
    {




        internal FendeMex.TownMenu.LootVault.LootVaultTutorialManager lootVaultTutorialManager;
        FendeMex.TownMenu.LootVault.LootLayout.LootLayoutManager lootlayoumanager;
        /// <summary>
        /// Filled with 50 effects only on the multiplayer route. Elsewhere it stays empty, so every
        /// loop over it does nothing.
        /// </summary>
        List<FendeMex.TownMenu.LootVault.LootLayout.LootExplodeEffect> lootexplosions;
        GhostBankUIController ghostBankWindow;

        bool GhostBankTabsAreOffscreen = false;

        public LootVaultManager(PlayerInventory playerinventory , PlayerStats playerStats , Player _player)
        {
            
            lootlayoumanager = new FendeMex.TownMenu.LootVault.LootLayout.LootLayoutManager(playerinventory);
            lootexplosions = new List<LootVault.LootLayout.LootExplodeEffect>();
            if(Route.MultiPlayer == RouteSelectionManager.currentlyselectedRoute )
            {
                for (int i = 0; i < 50; i++)
                {
                FendeMex.TownMenu.LootVault.LootLayout.LootExplodeEffect lootexplode;
                lootexplode = new FendeMex.TownMenu.LootVault.LootLayout.LootExplodeEffect();
                lootexplosions.Add(lootexplode);
                }
            }


            // The tutorial and the ghost bank stay null in the PVP raid states, and the methods
            // below check for null before using them.
            if(Game1.gamestate != GameState.PVPRaid && Game1.gamestate != GameState.PVPRaidSetUp)
            {
             lootVaultTutorialManager = new FendeMex.TownMenu.LootVault.LootVaultTutorialManager( _player);
            }
            
            //create the ghost bank object manager
            if(FlagSettings.IsGhostBankEnabled == true &&  Game1.gamestate != GameState.PVPRaid && Game1.gamestate != GameState.PVPRaidSetUp)
            {
                this.ghostBankWindow = new GhostBankUIController(3f, 3f* Sengine.ScreenRationReductionMultiplier.Y, _player);
            }
            // Only PVPRaid is excluded here, so PVPRaidSetUp still reports reaching the vault.
            if(Game1.gamestate != GameState.PVPRaid)
            {
                ShortCuts.ShortCutmanager.ReachedLootVault();
            }

        }
        public void InitLootLayoutManager(PlayerInventory playerinventory)
        {
            // Replaces the layout manager with a fresh one for the given inventory, so any earlier
            // layout state is dropped.
            lootlayoumanager = new FendeMex.TownMenu.LootVault.LootLayout.LootLayoutManager(playerinventory);
        }
       
        public void SetUpResourcesTabInfo(Player _player)
        {
            // This wrapper has no null check, so it needs the ghost bank controller to exist.
            this.ghostBankWindow.SetUpResourcesTabInfo(_player);
        }

        public void LerpOnResourcesTab()
        {
            if (this.ghostBankWindow != null)
            {
                this.ghostBankWindow.LerpOnResourceTabs();
            }
        }

        public void LerpOffResourcesTab()
        {
            if (this.ghostBankWindow != null)
            {
                this.ghostBankWindow.LerpOffResourceTabs();
            }
        }

        /// <summary>
        /// Hides the ghost bank UI: the tabs slide off, the selection is cleared and the purchase
        /// frame slides off with no follow-up.
        /// </summary>
        public void KillSpeech()
        {
            this.LerpOffResourcesTab();
            if(this.ghostBankWindow != null)
            {
                this.ghostBankWindow.UnselectAllTabs();
                this.ghostBankWindow.LerpOffPurchaseFrame(null);
            }
           
        }
        

        
        public void StartSelectinveDetonationNow(LootUsage.PVPDrop PVPDroptypeToDetonate, float DeltaTime , LootUsage.LootList loottodestroy , Player player)
        {
            int totalgold = 0;
            for (int i = 0; i < loottodestroy.lootentries.Count; i++)
            {
                if (LootType.Gold == loottodestroy.lootentries[i].loottype)
                {
                    totalgold += loottodestroy.lootentries[i].GetPieceCount();
                }
            }
            int goldcount = player.inventory.GetItemCount(LootType.Gold);
            // Gives the fraction of the player's gold being destroyed. For example, 30 pieces out
            // of 120 gives 0.25, which is passed to the layout's gold detonation.
            float percent = totalgold / (float)goldcount;

            this.lootlayoumanager.StartSelectiveDetonation(LootType.Gold, percent);
            

            // The explosion effects also advance here by the same delta time.
            for (int i = 0; i < this.lootexplosions.Count; i++)
            {
                this.lootexplosions[i].UpdateLootExplodeEffect(DeltaTime);
            }
        }
        public void StartDetonationNow( LootUsage.PVPDrop PVPDroptypeToDetonate, float DeltaTime)
        {
            this.lootlayoumanager.StartDetonation(PVPDroptypeToDetonate);
            for(int i = 0; i < this.lootexplosions.Count; i++)
            {
                this.lootexplosions[i].UpdateLootExplodeEffect(DeltaTime);
            }
        }
        public void UpdateLootVaultManager(float DeltaTime, FendeMex.Player player)
        {

            if (lootVaultTutorialManager != null)
            {
                lootVaultTutorialManager.UpdateLootVaultTutorialManager(DeltaTime, player);
            }

            

            // A positive x in the first tap slot means a tap this frame. The ghost bank object's
            // corners are moved into screen space using its inverted depth before the hit test,
            // and a hit is only logged.
            if (player.player.touchinput.MultiTouchTapArray[0].X > 0f)
            {
                Vector2 cornerA = UtilityFunction.GetTopLeftCorner(MenuManager.worldmanager.fronttreesmanager.ghostbank);
                Vector2 cornerB = UtilityFunction.GetBottomRightCorner(MenuManager.worldmanager.fronttreesmanager.ghostbank);
                cornerA = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(cornerA, MenuManager.worldmanager.fronttreesmanager.ghostbank.ZDepth_Inverted, false, false);
                cornerB = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(cornerB, MenuManager.worldmanager.fronttreesmanager.ghostbank.ZDepth_Inverted, false, false);
                if(UtilityFunction.PointVsAABB(player.player.touchinput.MultiTouchTapArray[0], cornerA, cornerB))
                {
                    Console.WriteLine("tapped ghost bank icon");
                }
            }

            // The layout update receives the explosion list, and the effects are then advanced.
            this.lootlayoumanager.UpdateLootLayoutManager(DeltaTime, this.lootexplosions);
            for (int i = 0; i < this.lootexplosions.Count; i++)
            {
                this.lootexplosions[i].UpdateLootExplodeEffect(DeltaTime);
            }

            
        }

        /// <summary>
        /// Kept separate from UpdateLootVaultManager, so callers drive the ghost bank on its own.
        /// </summary>
        public void UpdateGhostBank(float _deltaTime , Player _player)
        {
            if (this.ghostBankWindow != null)
            {
                this.ghostBankWindow.UpdateGhostBankWindow(_deltaTime, _player);
            }
        }

        public void DrawLootVaultManager(SpriteBatch pointspritebatch)
        {
            this.lootlayoumanager.DrawLootLayoutManager(pointspritebatch);
            for(int i = 0; i < this.lootexplosions.Count; i++)
            {
                this.lootexplosions[i].DrawLootExplodeEffect(pointspritebatch);
            }

            
            if (this.ghostBankWindow != null)
            {
                this.ghostBankWindow.DrawGhostBankWindow(pointspritebatch, Vector2.Zero);
            }

            if (lootVaultTutorialManager != null)
            {
                lootVaultTutorialManager.DrawLootVaultTutorialManager(pointspritebatch);
            }
        }
    }
}
