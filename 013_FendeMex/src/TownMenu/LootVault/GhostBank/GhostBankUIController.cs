/*
 * Runs the loot vault's ghost bank panel: five resource tabs (gold, wood, cloth, nails, rope)
 * stacked on the left, a purchase window that slides vertically beside them, a hint overlay and a
 * white flash. Tapping a tab selects it, then slides the window off and back on, refilled for that
 * resource. Tapping the same tab again, or tapping right of the tab column, deselects everything
 * and hides the window. A successful upgrade refreshes the tab and window, spawns particles and
 * saves. GhostBankUpgradeButton is a separate tappable button with its own flash.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Lerp;
using System;
using System.Collections.Generic;
using FendeMex.ExplodingFrontParticles;
using FendeMex.GenericUI;
using FendeMex.LootUsage;
using FendeMex.TownMenu.LootVault.LootLayout;
using FendeMex.Utility;

namespace FendeMex.TownMenu.LootVault.GhostBank
{
    class GhostBankUIController
    {
        //overides for tutorial
        static internal bool GhostVaultIsActive = false;
        /// <summary>
        /// The next LerpOffResourceTabs call reads and clears this flag, and then snaps the tabs
        /// straight to -200 instead of sliding them from where they are.
        /// </summary>
        static internal bool ForceGhistVaultTabsOffScreen = false;

        GhostBankPurchaseWindow purchaseWindow;
        GhostBankPurchaseWindowHintManager purchaseWindowHintManager;
        List<GhostBankResourceTab> resourceTabs;

        /// <summary>
        /// Holds the purchase window's y position. Follow copies this value into the window at draw
        /// time.
        /// </summary>
        LerpHandler_Float yLerperForPurchaseFrame;
        /// <summary>
        /// A one-shot callback. It runs when the purchase frame lerp next reports completion and is
        /// then cleared.
        /// </summary>
        SEngine.Lerp.PopLerper.OnReachedEndThisFrame onPurchaseWindowLerpOffReachedTargetLocation;

        /// <summary>
        /// A full-white overlay drawn over the selected tab after a successful upgrade. Its alpha
        /// comes from whiteFlashAlphaLerper.
        /// </summary>
        GameObject whiteFlash;
        SEngine.Lerp.PopLerper whiteFlashAlphaLerper;


        

        public GhostBankUIController(float _resourceTabScale , float _purchaseFrameScale , Player _player)
        {
            purchaseWindow = new GhostBankPurchaseWindow(_purchaseFrameScale);
            purchaseWindowHintManager = new GhostBankPurchaseWindowHintManager();
            resourceTabs = new List<GhostBankResourceTab>();


            this.yLerperForPurchaseFrame = new LerpHandler_Float();
            // Starts and ends at minus the window height, so the window begins above the screen
            // and stays there until LerpOnPurchaseFrame runs.
            yLerperForPurchaseFrame.SetLerp(true, -purchaseWindow.Height, -purchaseWindow.Height, 0f, false);

            whiteFlash = new GameObject();
            whiteFlash.DrawRect = Game1.WHitePixelRect;
            whiteFlash.SetDrawOriginToCentre();
            whiteFlash.fAlpha = 0f;
            whiteFlash.vLocation.X = Sengine.ReferenceScreenRes.X * 0.5f;
            whiteFlash.vLocation.Y = Sengine.ReferenceScreenRes.Y * 0.5f;
            whiteFlashAlphaLerper = new SEngine.Lerp.PopLerper(0f, 0f, 0f, 0.4f, 0.2f, 0f, null);



            GhostBankResourceInfo goldInfo = GhostBankResourceInfo.GenerateGhostBankResourceInfo(LootType.Gold , _player);
            GhostBankResourceTab goldTab = new GhostBankResourceTab(_resourceTabScale, goldInfo);            
            // Each tab starts at its x lerper's current value. The first tab sits at 15% of the
            // reference screen height.
            goldTab.vLocation = new Vector2(goldTab.xLerper.CurrentValue, Sengine.ReferenceScreenRes.Y * 0.15f);


            GhostBankResourceInfo woodInfo = GhostBankResourceInfo.GenerateGhostBankResourceInfo(LootType.Wood, _player);
            GhostBankResourceTab woodTab = new GhostBankResourceTab(_resourceTabScale, woodInfo);            
            // Each following tab goes below the previous one with a 5 unit gap. For example, with
            // a tab height of 40 the wood tab sits 45 below the gold tab.
            woodTab.vLocation = new Vector2(woodTab.xLerper.CurrentValue, goldTab.vLocation.Y + goldTab.Height+5f);
           
            GhostBankResourceInfo clothInfo = GhostBankResourceInfo.GenerateGhostBankResourceInfo(LootType.Cloth, _player);
            GhostBankResourceTab clothTab = new GhostBankResourceTab(_resourceTabScale, clothInfo);            
            clothTab.vLocation = new Vector2(clothTab.xLerper.CurrentValue, woodTab.vLocation.Y + woodTab.Height + 5f);

            GhostBankResourceInfo nailsInfo = GhostBankResourceInfo.GenerateGhostBankResourceInfo(LootType.Nails, _player);
            GhostBankResourceTab nailsTab = new GhostBankResourceTab(_resourceTabScale, nailsInfo);            
            nailsTab.vLocation = new Vector2(nailsTab.xLerper.CurrentValue, clothTab.vLocation.Y + clothTab.Height + 5f);

            GhostBankResourceInfo ropeInfo = GhostBankResourceInfo.GenerateGhostBankResourceInfo(LootType.Rope, _player);
            GhostBankResourceTab ropeTab = new GhostBankResourceTab(_resourceTabScale, ropeInfo);            
            ropeTab.vLocation = new Vector2(ropeTab.xLerper.CurrentValue, nailsTab.vLocation.Y + nailsTab.Height + 5f);



            // List order sets the draw order and the order in which taps and selection are
            // checked.
            resourceTabs.Add(goldTab);            
            resourceTabs.Add(woodTab);
            resourceTabs.Add(clothTab);
            resourceTabs.Add(nailsTab);
            resourceTabs.Add(ropeTab);


            // Places the window to the right of the tab column. With a tab width of 60 and a
            // window width of 300 this gives 90 + 30 + 150 = 270. The 90 matches the x that
            // LerpOnResourceTabs sends the tabs to.
            purchaseWindow.vLocationX = 90f + resourceTabs[0].Width * 0.5f + purchaseWindow.Width * 0.5f;


        }

        public void LerpOnResourceTabs()
        {
            for (int i = 0; i < resourceTabs.Count; i++)
            {
                // Slides each tab from its current x to 90.
                resourceTabs[i].xLerper.Init(resourceTabs[i].xLerper.CurrentValue, 90f, 90f, 0.5f, 0.5f, 0.25f, null);
            }
        }

        

        public void LerpOffResourceTabs()
        {
            if (ForceGhistVaultTabsOffScreen)
            {
                ForceGhistVaultTabsOffScreen = false;
                for (int i = 0; i < resourceTabs.Count; i++)
                {
                    resourceTabs[i].xLerper.Init(-200f, -200f, -200f, 0.5f, 0.5f, 0f, null);
                }
            }
            else
            {
                for (int i = 0; i < resourceTabs.Count; i++)
                {
                    // Each slide starts from the current x plus the drag offset set in
                    // UpdateGhostBankWindow and heads for -200.
                    resourceTabs[i].xLerper.Init(resourceTabs[i].xLerper.CurrentValue + resourceTabs[i].xTargetOffsetFromDrag, -200, -200, 0.5f, 0.5f, 0f, null);
                }

            }
        }

        public void SetUpPurchaseWindow(bool _useNumberLerper)
        {
            // This flag is set even when no tab is selected. In that case the window keeps its
            // previous content.
            GhostVaultIsActive = true;

            for(int i = 0; i < resourceTabs.Count; i++)
                {
                // Only the first selected tab is used, because the method returns right after
                // filling the window.
                if(resourceTabs[i].isSelected == true)
                {
                    purchaseWindow.SetUpFromResourceInfo(resourceTabs[i].info , _useNumberLerper);
                    return;
                }
                }
        }
        /// <summary>
        /// Used as the callback of a lerp-off, so the window is refilled while hidden and then
        /// slides back on.
        /// </summary>
        public void SetUpAndLerpOnPurchaseWindow()
        {
            SetUpPurchaseWindow(false);
            LerpOnPurchaseFrame();
        }

        public void LerpOnPurchaseFrame()
        {
            // Slides from the current y to half the window height plus 20, which puts the window
            // on screen.
            yLerperForPurchaseFrame.SetLerp(true, yLerperForPurchaseFrame.Value, purchaseWindow.Height * 0.5f + 20f, 3f, false);            
        }

        public void LerpOffPurchaseFrame( SEngine.Lerp.PopLerper.OnReachedEndThisFrame _onComplete)
        {
            // The callback is stored even when no lerp starts below, and it replaces any callback
            // still pending.
            onPurchaseWindowLerpOffReachedTargetLocation = _onComplete;


            // A positive target means the window is on screen or heading there. Otherwise no new
            // lerp is started and GhostVaultIsActive is left as it is.
            if (yLerperForPurchaseFrame.TargetValue > 0f)
            {
                GhostVaultIsActive = false;
                // Slides from the current y up to minus half the window height.
                yLerperForPurchaseFrame.SetLerp(true, yLerperForPurchaseFrame.Value, -purchaseWindow.Height * 0.5f, 3f, false);
            }
                
        }

        public void UnselectAllTabs()
        {
            for(int i = 0; i < resourceTabs.Count; i++)
            {
                resourceTabs[i].SetSelected(false);
            }
        }

        public void SetUpResourcesTabInfo(Player _player)
        {
            for (int i = 0; i < resourceTabs.Count;i++)
            {
                // Rebuilds each tab's info from the player's current state while keeping the tab's
                // resource kind.
                GhostBankResourceInfo info = GhostBankResourceInfo.GenerateGhostBankResourceInfo(resourceTabs[i].info.resourceKind, _player);
                resourceTabs[i].UpdateResourceInfo(info , false);
            }
        }

        public void UpdateGhostBankWindow(float _deltaTime , Player _player)
        {
            purchaseWindowHintManager.UpdateGhostBankPurchaseWindowHintManager(_deltaTime, _player);
            // While the hint overlay is active, the tabs, the purchase lerp, the flash and all
            // input are left untouched for the frame.
            if (purchaseWindowHintManager.IsActive)
            {

            }
            else
            {
                
                //set for next frame
                for (int i = 0; i < resourceTabs.Count; i++)
                {
                    // Dragging right pulls the tabs left by the square root of four times the
                    // drag. For example, a drag of 25 gives sqrt(100) = 10, so the offset is -10.
                    // A zero or negative drag gives no offset.
                    if(MenuPositionHandler.DragXOffsetFromNearestMenuLocation > 0f)
                    {
                        resourceTabs[i].xTargetOffsetFromDrag = -(float)Math.Sqrt(MenuPositionHandler.DragXOffsetFromNearestMenuLocation * 4f);
                    }
                    else
                    {
                        resourceTabs[i].xTargetOffsetFromDrag = 0f;
                    }
                    
                }

                // The stored callback fires on the frame the lerp reports completion. This is how
                // SetUpAndLerpOnPurchaseWindow starts right after a slide-off.
                if(yLerperForPurchaseFrame.UpdateLerpHandler(_deltaTime))
                {
                    if(onPurchaseWindowLerpOffReachedTargetLocation != null)
                    {
                        onPurchaseWindowLerpOffReachedTargetLocation();
                        onPurchaseWindowLerpOffReachedTargetLocation = null;
                    }

                }
                this.whiteFlashAlphaLerper.OnUpdate(_deltaTime);

                bool activatePurchaseWindowHintManager = false;
                bool upgradePressedThisFrame = false;
                // Opening the hints takes priority over an upgrade press. Tab taps are only read
                // when the window raised neither signal.
                purchaseWindow.UpdateGhostBankWindowFrame(_deltaTime, _player, out activatePurchaseWindowHintManager, out upgradePressedThisFrame);

                if (activatePurchaseWindowHintManager)
                {
                    purchaseWindowHintManager.Start();
                }
                else if (upgradePressedThisFrame)
                {
                    for (int i = 0; i < resourceTabs.Count; i++)
                    {
                        // The upgrade applies to the first selected tab. The loop stops there
                        // whether or not the purchase succeeded.
                        if (resourceTabs[i].isSelected)
                        {
                            bool successfulPurchase = _player.inventory.TryToPurchaseNextGhostBackUpgrade(resourceTabs[i].info.resourceKind , _player);
                            if(successfulPurchase)
                            {
                                //update the resource tab and the purchase frame
                                LootList.VallidateInvisibleCurrency(_player);

                                // The info is rebuilt after the purchase so that the tab and the
                                // window show the values after the purchase.
                                GhostBankResourceInfo info = GhostBankResourceInfo.GenerateGhostBankResourceInfo(resourceTabs[i].info.resourceKind, _player);
                                resourceTabs[i].UpdateResourceInfo(info, false);
                                this.purchaseWindow.SetUpFromResourceInfo(info , false);
                                this.SetUpPurchaseWindow(false);

                                // Moving the flash onto the tab makes DrawGhostBankWindow draw it
                                // over that tab. Re-initialising the lerper plays the flash again.
                                this.whiteFlash.vLocation = this.resourceTabs[i].vLocationIncludingLerp;
                                this.whiteFlashAlphaLerper.Init(0f, 1f, 0f, 0.4f, 0.2f, 0f, null);

                                // The particle sprite follows the resource kind, and any kind not
                                // listed gets the rope sprite. Twenty particles spawn at the
                                // purchase button.
                                if(LootType.Gold == info.resourceKind)
                                {
                                    ExplodingCoinsManager.instance.Spawn(ParticleData.SPRITE.COIN, purchaseWindow.PurchaseButtonPosition, 20);
                                }
                                else if (info.resourceKind == LootType.Wood)
                                {
                                    ExplodingCoinsManager.instance.Spawn(ParticleData.SPRITE.WOOD, purchaseWindow.PurchaseButtonPosition, 20);
                                }
                                else if (LootType.Cloth == info.resourceKind)
                                {
                                    ExplodingCoinsManager.instance.Spawn(ParticleData.SPRITE.CLOTH, purchaseWindow.PurchaseButtonPosition, 20);
                                }
                                else if (LootType.Nails == info.resourceKind)
                                {
                                    ExplodingCoinsManager.instance.Spawn(ParticleData.SPRITE.NAILS, purchaseWindow.PurchaseButtonPosition, 20);
                                }
                                else
                                {
                                    ExplodingCoinsManager.instance.Spawn(ParticleData.SPRITE.ROPE, purchaseWindow.PurchaseButtonPosition, 20);
                                }
                                
                                LiveStats.PlayerHasEarnedOrUsedResources = true;

                                // The player is saved after every successful purchase.
                                _player.SaveThisPlayer(false, false);
                            }
                            break;
                        }
                    }

                }
                else
                {

                    

                    for (int i = 0; i < resourceTabs.Count; i++)
                    {
                        bool tappedResourceTab = false;

                        // Because of the break below, tabs after a tapped one are not updated this
                        // frame.
                        resourceTabs[i].UpdateGhostBankResourceTab(_deltaTime ,_player ,  out tappedResourceTab);


                        if (tappedResourceTab == true)
                        {



                            // Deselecting and calling LerpOffPurchaseFrame with null hides the
                            // window with no refill afterwards.
                            if (resourceTabs[i].isSelected)
                            {
                                //in this situation the user has hit the currently selected resource again
                                //all of them
                                for(int j = 0; j < resourceTabs.Count; j++)
                                {
                                    resourceTabs[j].SetSelected(false);
                                }
                                //and then force the purchase frame off the screen
                                LerpOffPurchaseFrame(null);
                            }
                            else
                            {
                                 
                                 //unselect all tabs before this one
                                for(int j = 0; j < i; j++)
                                {
                                    resourceTabs[j].SetSelected(false);
                                }
                                //unselect all tabs after this one
                                for (int j = i + 1; j < resourceTabs.Count; j++)
                                {
                                    resourceTabs[j].SetSelected(false);
                                }

                                //need to force off screen first
                                //for the width of it to change
                                resourceTabs[i].SetSelected(true);
                                // If the window is already off screen (its target is not
                                // positive), no lerp starts. The refill then waits until the
                                // lerper next reports completion.
                                LerpOffPurchaseFrame(this.SetUpAndLerpOnPurchaseWindow);

                            }
                           
                            break;
                        }
                    }

                    // A released tap right of 20% of the reference width clears the selection. For
                    // example, at a reference width of 1920 any release past x 384 does this. This
                    // check is skipped on frames where the upgrade or the hints fired.
                    if (_player.player.touchinput.ReleaseTapArray[0].X > Sengine.ReferenceScreenRes.X *0.2f)
                    {
                        //then unselect all tabs
                        for (int i = 0; i < resourceTabs.Count; i++)
                        {
                            resourceTabs[i].SetSelected(false);
                        }
                        LerpOffPurchaseFrame(null);
                    }
                }
                
            }
        }

        public void OnTappedUpgrade(GhostBankResourceTab _resourceTab , Player _player)
        {
            // Only logs the resource kind. Purchases are handled in UpdateGhostBankWindow.
            Console.WriteLine("tapped upgrade for: " + _resourceTab.info.resourceKind.ToString());
        }
        
        void Follow()
        {
            // Called at draw time, so the window uses the y value from this frame's update.
            purchaseWindow.vLocationY = yLerperForPurchaseFrame.Value;
        }
        public void DrawGhostBankWindow(SpriteBatch _targetSpriteBatch , Vector2 _offset)
        {


            Follow();
            purchaseWindow.DrawGhostBankWindowFrame(_targetSpriteBatch , _offset);

            for (int i = 0; i < resourceTabs.Count; i++)
            {
                resourceTabs[i].DrawGhostResourceTab(_targetSpriteBatch, _offset);
                // The flash is drawn only over the selected tab, at the spot set when the purchase
                // succeeded, and is sized to that tab.
                if(resourceTabs[i].isSelected)
                {
                    this.whiteFlash.fAlpha = this.whiteFlashAlphaLerper.CurrentValue;
                    this.whiteFlash.Draw(_targetSpriteBatch, AssetContainer.SpriteSheet, Vector2.Zero, new Vector2(this.resourceTabs[i].Width, this.resourceTabs[i].Height));
                }
            }

            // Drawn last so the hints appear above the window and the tabs.
            purchaseWindowHintManager.DrawGhostBankPurchaseWindowHintManager(_targetSpriteBatch);
        }
    }

    /// <summary>
    /// A tappable upgrade button: a 35 by 11 sprite from the UI sheet, scaled, with gold "UPGRADE"
    /// text and a white overlay that flashes when tapped.
    /// </summary>
    class GhostBankUpgradeButton
    {
        GameObject frame;
        SEngine.Objects.TextObject upgradeTextObj;

        GameObject whiteFlashOverlay;
        SEngine.Lerp.PopLerper whiteFlashAlphaLerper;

        /// <summary>
        /// Wraps the frame's position. The text and the overlay copy it at draw time, so setting
        /// this moves all three.
        /// </summary>
        public Vector2 vLocation
        {
            get
            {
                return frame.vLocation;
            }
            set
            {
                frame.vLocation = value;
            }
        }

        public GhostBankUpgradeButton(float _scale)
        {
            frame = new GameObject();
            frame.DrawRect = new Microsoft.Xna.Framework.Rectangle(138, 623, 35, 11);
            frame.scale = _scale;
            frame.SetDrawOriginToCentre();

            upgradeTextObj = new SEngine.Objects.TextObject();
            upgradeTextObj.SetText("UPGRADE", AssetContainer.PixelFont, true, false, false, "UPGRADE");
            upgradeTextObj.scale = _scale;
            upgradeTextObj.SetVerticalAllignment(0.5f);
            upgradeTextObj.SetAllColours(ColourData.GoldTextColour);




            whiteFlashOverlay = new GameObject();
            whiteFlashOverlay.DrawRect = Game1.WHitePixelRect;
            whiteFlashOverlay.SetDrawOriginToCentre();
            whiteFlashOverlay.SetAllColours(1f, 1f, 1f);
            whiteFlashOverlay.fAlpha = 0f;
            // Starts with a zero flash. A tap re-initialises this lerper in
            // UpdateGhostBankUpgradeButton.
            whiteFlashAlphaLerper = new SEngine.Lerp.PopLerper(0f, 0f, 0f, 1f, 1f, 0f, null);

            

        }

        public void UpdateGhostBankUpgradeButton(float _deltaTime , Player _player , out bool _tappedUpgradeButton)
        {
            whiteFlashAlphaLerper.OnUpdate(_deltaTime);

            _tappedUpgradeButton = false;
            // A positive x in the first release slot is treated as a release this frame. The hit
            // test uses the frame's top-left and bottom-right corners.
            if(_player.player.touchinput.ReleaseTapArray[0].X > 0f)
            {
                _tappedUpgradeButton = UtilityFunction.PointVsAABB(_player.player.touchinput.ReleaseTapArray[0], UtilityFunction.GetTopLeftCorner(frame), UtilityFunction.GetBottomRightCorner(frame));
                if (_tappedUpgradeButton == true)
                {
                    this.whiteFlashAlphaLerper.Init(0f, 1f, 0f, 0.4f, 0.2f, 0f, null);
                }
               
            }
            
        }

        public void DrawGhostBankUpgradeButton(SpriteBatch _targetSpriteBatch , Vector2 _offset)
        {
            upgradeTextObj.vLocation = frame.vLocation;
            whiteFlashOverlay.vLocation = frame.vLocation;

            frame.Draw(_targetSpriteBatch, AssetContainer.UISheet, _offset);
            upgradeTextObj.DrawText(AssetContainer.PixelFont, _targetSpriteBatch, _offset);


            this.whiteFlashOverlay.fAlpha = this.whiteFlashAlphaLerper.CurrentValue ;
            // The overlay size matches the 35 by 11 frame sprite times the scale. For example, a
            // scale of 3 gives 105 by 33.
            whiteFlashOverlay.Draw(_targetSpriteBatch, AssetContainer.SpriteSheet, _offset , new Vector2(this.frame.scale*35f, this.frame.scale*11f));



        }

    }
}
