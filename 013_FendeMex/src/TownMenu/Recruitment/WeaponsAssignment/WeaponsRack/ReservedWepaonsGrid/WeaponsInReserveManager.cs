/*
 * Builds and runs the grid of weapon icons in the weapons rack, using a three-column town layout
 * or a five-column post-raid layout. The constructor creates one WeaponIconWithStats per index
 * from WeaponGridFilter, places them row by row, measures the total scroll height and reports the
 * Y of the first icon worth focusing on. Each update passes touches to the icons, opens the
 * information overlay on a press in the town hub, handles selection, and reports through ref
 * parameters which icon starts a drag. Drawing culls icons outside a vertical band and, post-raid,
 * adds a second PostDraw pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using SEngine.Input;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Weapons;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu.Recruitment.CurrentWeapons;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack.ReservedWepaonsGrid
{
    internal class WeaponsInReserveManager
    {
        public List<WeaponIconWithStats> weaponicons;

        /// <summary>
        /// This field is static, so every instance shares it and each constructor overwrites it.
        /// </summary>
        static Vector2 TopLeftOffset;

        public float FullheightOfAllIcons;

        private WeaponGridFilter weaponsgridfilter;

        /// <summary>
        /// Column width in reference pixels, which is also the X step between icons.
        /// </summary>
        internal static float WidthOfZone = 179f;
        /// <summary>
        /// Screen Y below which icons no longer accept presses or drags. The constructor sets it to
        /// the floor line minus a further 130.
        /// </summary>
        internal static float BottomOfZone;

        bool IsForPostRaid;

        ViewType filtertype;

        /// <summary>
        /// StartYForFocusedIcon stays 0 when no icon needs focus.
        /// </summary>
        public WeaponsInReserveManager(Player player, float ParentScale, bool _IsForPostRaid, out float StartYForFocusedIcon) 
        {
            StartYForFocusedIcon = 0;

            
                IsForPostRaid = _IsForPostRaid;

            
            BottomOfZone = SEngine.Sengine.ReferenceScreenRes.Y - SceneData.PixelScale * SceneData.FloorHeight;
            BottomOfZone -= 130f;
            filtertype = ViewType.WeaponsRack_All;

            TopLeftOffset = new Vector2(58, 64);

            // Only the vertical part of the offset is scaled by the upward screen ratio.
            TopLeftOffset.Y *= SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

            weaponsgridfilter = new WeaponGridFilter(filtertype, player.inventory);
             weaponicons = new List<WeaponIconWithStats>();

            int Coloum_WidthIdx = 0;
            int MaxNumberPerRow = 3;
            int Rows_HightIdx = 0;

            if(IsForPostRaid)
            {
                MaxNumberPerRow = 5;
            }
            float IconWIdth = -1;
            float IconHeight = -1;

            float residual = 12f;
            float ColWidth = WidthOfZone * ParentScale / (MaxNumberPerRow + 1);
            float XInset =0 ;
            // In the post-raid layout the inset always ends up as 8, because the formula gives 179
            // × 4 × 0.5 = 358 and the five-column check then replaces it.
            if (IsForPostRaid)
            {
                ColWidth =0;
                XInset = WidthOfZone * (MaxNumberPerRow - 1f);
                XInset *= 0.5f;

                if(MaxNumberPerRow == 5)
                {
                    XInset = 8;
                }
            }

            for (int a = 0; a < weaponsgridfilter.TheseIconIndexes.Count; a++)
            {
                WeaponIconWithStats ICon = new WeaponIconWithStats(weaponsgridfilter.TheseIconIndexes[a], filtertype, player.inventory, player);

                
              

                // Icon size is measured once from the first icon, so every icon is laid out as if
                // it had that size.
                if (IconWIdth == -1)
                {
                    IconWIdth = ICon.weaponiconframe.DrawRect.Width * ICon.weaponiconframe.scale;
                    IconHeight = ICon.weaponiconframe.DrawRect.Height * ICon.weaponiconframe.scale;
                }

                // Example in the town layout: the fifth icon (a = 4) sits in column 1, row 1, so X
                // = 58 + 0 + 89.5 + 179 = 326.5. Its Y adds 12, half the icon height and one row
                // step of (12 + height) scaled by the screen multipliers.
                ICon.vLocation = TopLeftOffset + new Vector2(XInset + (WidthOfZone * 0.5f + (Coloum_WidthIdx * WidthOfZone)), residual + (IconHeight * 0.5f) + (Rows_HightIdx * (residual + IconHeight)* SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y * SEngine.Sengine.UltraWideSreenDownardsMultiplier));

                Coloum_WidthIdx++;

 // Wraps to the next row after MaxNumberPerRow icons.
 if (Coloum_WidthIdx == MaxNumberPerRow)
                {
                    Coloum_WidthIdx = 0;
                    Rows_HightIdx++;
                }

                weaponicons.Add(ICon);

                // Takes the Y of the first icon that shows a merge, broken or new badge.
                if (StartYForFocusedIcon == 0)
                {
                    if ((ICon.UsingWeaponCanBeMergedIcon || ICon.UsingWeaponBrokenIcon) || ICon.UsingNewWeaponFoundIcon)
                    {
                        StartYForFocusedIcon = ICon.vLocation.Y;
                    }
                }
            }

            if (weaponicons.Count > 0)
            {
                // Rows_HightIdx is the last row index, or one past it when the last row is full,
                // so adding 2 leaves padding. For example, 7 icons in 3 columns end at index 2 and
                // give 4 row heights.
                FullheightOfAllIcons = (Rows_HightIdx + 2) * (IconHeight + residual)* SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                FullheightOfAllIcons = 0;
            }

            if (IsForPostRaid)
            {
                // In the post-raid layout, focus moves to the first earned weapon instead, and
                // entries that are negative or beyond the icon count are skipped.
                StartYForFocusedIcon = 0;
                for (int a = 0; a < player.inventory.weaponsInventory.WeaponsEarned_ButNotTransferred.Count; a++)
                {
                    // Each entry is an icon index; every entry in the list is considered for a
                    // reveal, whatever its position in the list.
                    int earned = player.inventory.weaponsInventory.WeaponsEarned_ButNotTransferred[a];
                    if (earned > -1)
                    {
                        if (earned < weaponicons.Count)
                        {
                            weaponicons[earned].AddRevealComponent(player, earned);

                            if (StartYForFocusedIcon == 0)
                            {
                                StartYForFocusedIcon = weaponicons[earned].vLocation.Y;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds only the icons showing the given weapon, or every icon when RsetAll is true.
        /// </summary>
        public void ResetIcons(Weapon weapon, Player player, bool RsetAll = false)
        {
            for (int a = 0; a < weaponicons.Count; a++)
            {
                if (weaponicons[a].weaponimage.WeaponIndex == (int)weapon || RsetAll)
                {
                    weaponicons[a].SetUp(weaponicons[a].weaponimage.WeaponIndex, filtertype, player.inventory, player);
                }
            }
        }

        public void UpdateWeaponsInReserveManager(float DeltaTime, bool IconIsBeingDragged, Vector2 Offset, TouchInput touchinput, ref bool IsTryingToDrag, ref int IndexOfDraggedIcon, 
            bool FullScreenLerpIsActive,Player player, out bool ResetIconsNow_usedForCancellingNew, bool TouchIsInFrame)
        {
            ResetIconsNow_usedForCancellingNew = false;

            // Icons take no input while any drag is running.
            if (!IconIsBeingDragged)
            {
                bool IsDraggingThis = false;
                bool IsSelected = false;
                for (int a = 0; a < weaponicons.Count; a++)
                {
                    
                        // IsDraggingThis is one variable for the whole loop, passed by ref to each
                        // icon in turn.
                        bool IsPressed = weaponicons[a].UpdateWeaponIconWithStats(DeltaTime, Offset, touchinput, ref IsDraggingThis, player, a);

                        if (!FullScreenLerpIsActive)
                        {
                            // A press in the town hub inside the frame clears the icon's new state
                            // and opens the information overlay for its weapon.
                            // ResetIconsNow_usedForCancellingNew tells the caller to reset the
                            // icons if that clearing changed anything.
                            if (IsPressed && menuStateManager.menustate == MenuState.TownHub && TouchIsInFrame)
                            {
                                if( player.inventory.weaponsInventory.TryToUnNewThisIcon(a))
                                {
                                    ResetIconsNow_usedForCancellingNew = true;
                                }
                                TryToAssignWeaponResult rsult = TryToAssignWeaponResult.BringUpWeaponInfo;

                                
                                Weapon weapon = (Weapon)weaponicons[a].weaponimage.WeaponIndex;

                                LayoutSharedData.equipmentSlotIndex_ID = weaponicons[a].weaponimage.WeaponIndex;
                                
                                PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.EquipmentInformation);
                            }
                        }

                        if (!FullScreenLerpIsActive)
                        {
                            // Only icons above BottomOfZone can be selected or dragged.
                            if ((weaponicons[a].vLocation + Offset).Y < BottomOfZone)
                            {
                                if (IsPressed)
                                {
                                    // Selecting one icon deselects all the others.
                                    weaponicons[a].SelectOrDeselect(true);

                                    for (int b = 0; b < weaponicons.Count; b++)
                                    {
                                        if (b != a)
                                        {
                                            weaponicons[b].SelectOrDeselect(false);
                                        }
                                    }

                                    IsSelected = true;
                                }

                                if (IsDraggingThis)
                                {
                                    // Empty and undiscovered icons cannot be dragged. Any other
                                    // status hands its index back through the ref parameters, and
                                    // a later icon in the same pass overwrites an earlier one.
                                    if (weaponicons[a].weaponstatus == WeaponIconStatus.PreviouslyDiscovered_HoldingNone || weaponicons[a].weaponstatus == WeaponIconStatus.Undiscovered_Black)
                                    {

                                    }
                                    else
                                    {
                                        IsDraggingThis = false;
                                        IsTryingToDrag = true;
                                        IndexOfDraggedIcon = a;
                                    }
                                }
                            }

                        }
                } 
            }
        }

        public void DrawWeaponsInReserveManager(SpriteBatch pointspritebatch, Vector2 Offset, bool BlockingDragBecauseIconIsBeingDragged)
        {
            float ss = SEngine.Sengine.ScreenRationReductionMultiplier.Y;

            for (int a = 0; a < weaponicons.Count; a++)
            {
                // The culling band keeps icons below ReferenceScreenRes.Y minus 150 and above 100
                // minus (1 − ss) × 400. With ss = 1 the top limit is 100, and with ss = 0.75 it is
                // 0.
                if ((weaponicons[a].vLocation.Y + Offset.Y) < SEngine.Sengine.ReferenceScreenRes.Y - 150f &&
                    (weaponicons[a].vLocation.Y + Offset.Y) > 100f - (1- ss) * 400)
                {
                    weaponicons[a].DrawWeaponIconWithStats(pointspritebatch, Offset, BlockingDragBecauseIconIsBeingDragged);
                }
            }
             

            // The post-raid pass runs after all icons are drawn and uses a wider band, from −100
            // to 100 past the screen height.
            if (IsForPostRaid)
            {
                for (int a = 0; a < weaponicons.Count; a++)
                {
                    if ((weaponicons[a].vLocation.Y + Offset.Y) < SEngine.Sengine.ReferenceScreenRes.Y +100 &&
                    (weaponicons[a].vLocation.Y + Offset.Y) > -100)
                    {
                        weaponicons[a].PostDrawWeaponIconWithStats(pointspritebatch, Offset);
                    }
                }
            }
        }


    }
}
