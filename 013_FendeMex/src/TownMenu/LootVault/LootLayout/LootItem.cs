/*
 * A single loot crate sprite in the vault display, placed on screen from a grid cell, optionally
 * carrying a ghost overlay, and able to be scheduled to explode. Once scheduled, each update
 * counts down a random delay, then fades the crate out, reports that moment to the caller once,
 * and lowers the targets of crates stacked above it in the same column, which then fall with
 * growing speed. Drawing shows the plain sprite, the ghost overlay, or both, depending on the
 * ghost flash state.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.LootUsage;
using  FendeMex.TownMenu.RoutePicker;
namespace FendeMex.TownMenu.LootVault.LootLayout
{
    class LootItem : GameObject
    {
        public LootType This_loottype;
        /// <summary>
        /// Grid cell from creation; its X decides which crates share a column when one explodes.
        /// </summary>
        Vector2Int OriginalLocation;
        /// <summary>
        /// Row value compared between crates of one column to find which sit above an exploding
        /// crate.
        /// </summary>
        Vector2Int CurrentSlotLocationLocation;

        /// <summary>
        /// Position the crate falls toward; equal to vLocation until a crate below it explodes.
        /// </summary>
        Vector2 TargetLocation;
        float Speed=0;
        float DestructionDelay = 0;
        bool IsWaitingToBeDestroyed;
        public bool IsDestroyed;
        LootItemGhostComponent ghostComponent = null;
        bool isGhost = false;
        public bool HasGhostComponent { get { return ghostComponent != null; } }
        public bool IsGhost { get { return isGhost; } }
        public LootItem(LootType loottype, Vector2Int Location) : base()
        {
            
            This_loottype = loottype;            
            IsDestroyed = false;
            scale = SceneData.PixelScale;
            OriginalLocation = new Vector2Int( Location.X, Location.Y);
            CurrentSlotLocationLocation = new Vector2Int(OriginalLocation.X, OriginalLocation.Y);
            int select = Game1.Rnd.Next(0,8);
            if (select == 0)
            {
                DrawRect = new Rectangle(959, 258, 16, 16);
            }
            else if (select == 1)
            {
                DrawRect = new Rectangle(976, 258, 16, 16);
            }
            else if (select == 2)
            {
                DrawRect = new Rectangle(993, 258, 16, 16);
            }
            else if (select == 3)
            {
                DrawRect = new Rectangle(959, 275, 16, 16);
            }
            else if (select == 4)
            {
                DrawRect = new Rectangle(976, 275, 16, 16);
            }
            else if (select == 5)
            {
                DrawRect = new Rectangle(993, 275, 16, 16);
            }
            else if (select == 6)
            {
                DrawRect = new Rectangle(959, 292, 16, 16);
            }
            else if (select == 7)
            {
                DrawRect = new Rectangle(976, 292, 16, 16);
            }
            else
            {
                DrawRect = new Rectangle(993, 292, 16, 16);
            }
            SetDrawOriginToCentre();
            SetZDepth(SceneData.ZDepthOfVaultLoot);
            int SlotBufferspace = 4;
            int XDeviation = 2;
            float LeftPointOnScreen = SceneData.XPositionForLeftPointOVaultToot;
            if (RouteSelectionManager.currentlyselectedRoute == Route.MultiPlayer)
            {
                LeftPointOnScreen = SceneData.XPositionForLeftPointOVaultLoot_PVP;
            }
            // Columns step by sprite width plus 4 pixels of gap, scaled and divided by
            // ZDepth_Inverted; rows rise up the screen by one scaled sprite height each. Example:
            // Location (2,1) lands 2*(16+4)*scale/ZDepth_Inverted right of the left point and one
            // scaled height, times the upward ratio, above zero.
            vLocation = new Vector2((LeftPointOnScreen) + (DrawRect.Width + SlotBufferspace) * scale * Location.X / ZDepth_Inverted,
                                    (-(DrawRect.Height) * scale) * Sengine.ScreenRatioUpwardsMultiplier.Y * Location.Y);
            // Jitter of -2 to 1 pixels (the upper bound is exclusive), scaled the same way, so
            // columns are not perfectly straight.
            vLocation.X += Game1.Rnd.Next(-XDeviation, XDeviation) * scale / ZDepth_Inverted;
            // The origin is centred first and then moved to the bottom edge, so vLocation marks
            // the crate's base and stacked crates rest on one another.
            DrawOrigin.Y = DrawRect.Height;
            TargetLocation = vLocation;
        }

        /// <summary>
        /// Converts item to ghost version which draws differently. This should be called After Initialization
        /// </summary>
        public void SetAsGhost(bool Instant, int Index)
        {
            Rectangle whiteFlashDrawRect = new Rectangle(DrawRect.X - 292, DrawRect.Y + 80, DrawRect.Width, DrawRect.Height);
            Rectangle ghostDrawRect = new Rectangle(DrawRect.X - 292, 389, DrawRect.Width, DrawRect.Height);
            // Index times 0.15 s becomes the effect delay, so index 3 waits 0.45 s.
            ghostComponent = new LootItemGhostComponent(ghostDrawRect, whiteFlashDrawRect, DrawOrigin, scale, Z_Depth, Index*0.15f, Instant);
            isGhost = true;
        }

        /// <summary>
        /// Turns off the ghost effect on this loot
        /// </summary>
        /// <param name="Instant">If true, the effect will turn off immediatley else, it will fade out. Use instant transition to initialize loot as not a ghost</param>
        public void UnsetAsGhost(bool Instant)
        {
            if (HasGhostComponent)
            {
                ghostComponent.FadeOut(Instant);                
            }
            // The flag clears at once, so DrawLootItem shows the plain sprite again while the kept
            // component fades out.
            isGhost = false;
        }

        public void DestroyThisPiece()
        {
            IsWaitingToBeDestroyed = true;
            // A draw of 0 to 399 picks the delay band: below 280 (70%) gives 0.00-0.99 s, below
            // 350 (17.5%) gives 1.00-1.99 s, and the rest (12.5%) gives 2.00-2.99 s, in 0.01 s
            // steps.
            DestructionDelay = Game1.Rnd.Next(0, 400);
            if (DestructionDelay < 280)
            {
                DestructionDelay = Game1.Rnd.Next(0, 100);
                DestructionDelay *= 0.01f;
            }
            else if (DestructionDelay < 350)
            {
                DestructionDelay = Game1.Rnd.Next(100, 200);
                DestructionDelay *= 0.01f;
            }
            else
            {
                DestructionDelay = Game1.Rnd.Next(200, 300);
                DestructionDelay *= 0.01f;
            }
        }

        public void UpdateLootItemGhostComponent(float _deltaTime)
        {
            if (HasGhostComponent)
            {
                ghostComponent.UpdateLootItemGhostComponent(_deltaTime);
            }
        }
        public bool UpdateLootItemForExplodionLoot(float DeltaTime, List<LootItem> lootitems)
        {
            // True only on the update where the delay runs out, so the caller spawns one explosion
            // per crate.
            bool ReturnValue = false;
            if (!IsDestroyed)
            {
                if (IsWaitingToBeDestroyed)
                {
                    DestructionDelay -= DeltaTime;
                    if (DestructionDelay < 0)
                    {
                        IsWaitingToBeDestroyed = false;
                        ReturnValue = true;
                        SetAlpha(true, 0.2f, 1, 0);
                        // Every other crate in the same original column whose row value exceeds
                        // this one's moves its target down by one scaled tile height; its fall
                        // then runs in its own updates.
                        foreach (LootItem Item in lootitems)
                        {
                            if (Item != this)
                            {
                                if (Item.OriginalLocation.X == OriginalLocation.X)
                                {
                                    //Then Check Depth To Fall DownBelow
                                    if (Item.CurrentSlotLocationLocation.Y > CurrentSlotLocationLocation.Y)
                                    {
                                        Item.CurrentSlotLocationLocation.Y += 1;
                                        Item.TargetLocation.Y += (DrawRect.Height * scale);
                                    }
                                 }
                            }
                        }
                    }
                }
                if (vLocation != TargetLocation)
                {
                    // Speed grows by 1000 pixels per second each second and the position snaps to
                    // the target once it passes it, so this only settles for targets below the
                    // crate.
                    Speed += DeltaTime * 1000;
                    vLocation.Y += Speed * DeltaTime;
                    if (vLocation.Y > TargetLocation.Y)
                    {
                        vLocation = TargetLocation;
                        Speed = 0;
                    }
                }
                UpdateColours(DeltaTime);
                // The crate counts as destroyed only when the fade has brought alpha to exactly 0;
                // after that the method does nothing.
                if (fAlpha == 0)
                { IsDestroyed = true; }
           }
            return ReturnValue;
        }

        public void DrawLootItem(SpriteBatch pointspritebatch)
        {
            // The plain sprite shows when the crate is not a ghost, or while a ghost's white flash
            // has not yet peaked, so the switch to the ghost look happens at the flash peak.
            if (!IsGhost || (HasGhostComponent && !ghostComponent.IsWhiteFlashEffectPastPeak()))
            {
                WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, true, false, true, false, 1, 0, 0);
            }

            // The component still draws after UnsetAsGhost so its fade-out remains visible.
            if (HasGhostComponent)
            {   ghostComponent.DrawLootItemGhostComponent(pointspritebatch, vLocation);  }
           
        }
    }
}
