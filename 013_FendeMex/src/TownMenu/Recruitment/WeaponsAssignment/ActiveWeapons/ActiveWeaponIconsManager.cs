/*
 * Builds and updates the vertical column of equipped-weapon icons on the assignment page.
 * ResetIcons creates one icon per entry in the inventory's equipped-slot list and stacks them
 * downward from a point above the floor. It marks some -1 slots with an assignment message and
 * requests a power-bar refresh. Each update applies a pending merge highlight, then lets each icon
 * process touch. A tap on a filled slot selects that weapon and reports BringUpWeaponInfo, while a
 * press starts a drag attempt that cancels any drag the rack had begun. Static fields carry the
 * tapped weapon, the power-bar refresh request and the merge highlight request.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.TownMenu.Recruitment.CurrentWeapons;
using FendeMex.TownMenu.Recruitment.CurrentWeapons.EquipedWeapons;
using FendeMex.Weapons;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons
{

    class ActiveWeaponIconsManager
    {
        WeaponGridFilter weapongridfilter;

        public List<WeaponIconWithStats> weaponsiconswithstats;

        /// <summary>
        /// Horizontal shift added to the incoming offset for every icon, in both update and draw,
        /// so touch areas and visuals line up. The page's drag controller adds it too.
        /// </summary>
        public Vector2 BaseOffsetForIconsOnEquippedMenu = new Vector2(100, 0);

        public ActiveWeaponIconsManager(Player player)
        {
            SetMergeIconToGreen_ForMerge = false;
            IconToMergerWeaponIndex = -1;
            weapontypetapped = Weapon.None;
            IsTryingToDrag = false;
            weapongridfilter = new WeaponGridFilter(ViewType.Equipped, player.inventory);
            ResetIcons(player);
        }

        public void DeactivateGreen(int IndexOfDraggedIcon)
        {
            for (int i = 0; i < weaponsiconswithstats.Count; i++)
            {
                weaponsiconswithstats[i].SetGreen(false);
            }
        }

        public void ResetIcons(Player player)
        {
            weaponsiconswithstats = new List<WeaponIconWithStats>();

            // Starts at the floor line in reference-screen pixels and moves up 121 scaled units,
            // so the first icon sits above the floor.
            float YHeightToDrawIcons = Sengine.ReferenceScreenRes.Y - SceneData.PixelScale * SceneData.FloorHeight;

            YHeightToDrawIcons -= 121f * SceneData.PixelScale * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier;

            // The number of messages allowed is min(4 minus the GetNumberOfEquippedWeapons count,
            // the GetNumberOfUniqueWeaponsInReserve(true) count). For example, counts of 2 and 5
            // give min(4 - 2, 5) = 2.
            int CurrentlyEquippedWeaponSlots = player.inventory.weaponsInventory.GetNumberOfUniqueWeaponsInReserve(true);
            int CurrentlyMissingWeaponSlots = player.inventory.weaponsInventory.GetNumberOfEquippedWeapons();
            int TotalNumberNewWeaponCanExpectToEquip = System.Math.Min(4 - CurrentlyMissingWeaponSlots, CurrentlyEquippedWeaponSlots);

            for (int i = 0; i < player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes.Count; i++)
            {
                WeaponIconWithStats WeaponIconWithStats = new WeaponIconWithStats(player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i].X, ViewType.ActiveWeaponsGrid, player.inventory, player);

                WeaponIconWithStats.vLocation = new Vector2(0, YHeightToDrawIcons);
                // Each icon pushes the next one down by its frame height plus 2, scaled by the
                // frame scale and both screen multipliers.
                YHeightToDrawIcons += ((WeaponIconWithStats.weaponiconframe.DrawRect.Height + 2f) * WeaponIconWithStats.weaponiconframe.scale) * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier;

                // Entries whose X is -1 get the message in list order until the allowance runs
                // out, so later -1 entries may get none.
                if (TotalNumberNewWeaponCanExpectToEquip > 0 && player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i].X == -1)
                {
                    WeaponIconWithStats.AddAssignmentMesage();
                    TotalNumberNewWeaponCanExpectToEquip--;
                }

                weaponsiconswithstats.Add(WeaponIconWithStats);
            }

            // Asks the owning frame to rebuild its power bars on its next update.
            ResetPowerBars = true;
        }

        internal static Weapon weapontypetapped;
        internal static bool ResetPowerBars;

        internal static bool SetMergeIconToGreen_ForMerge;
        internal static int IconToMergerWeaponIndex;

        public bool IsTryingToDrag = false;

        /// <summary>
        /// Holds -1 when no icon is dragged, and otherwise the list position of the icon pressed
        /// for dragging.
        /// </summary>
        public int IndexOfDraggedIcon;
        public void UpdateActiveWeaponIconsManager(float DeltaTIme, Vector2 Offset, TouchInput touchinput, bool IconIsBeingDragged, out TryToAssignWeaponResult tapweaponresult, Player player, WeaponsRackManager weaponsrackmanager, out bool ResetIconsNow)
        {
            ResetIconsNow = false;

            tapweaponresult = TryToAssignWeaponResult.None;

            bool FingerWasDown = false;

            if (!IconIsBeingDragged)
            {
                IndexOfDraggedIcon = -1;
            }

            // A negative touch X ends the drag attempt started from this column.
            if (IsTryingToDrag && touchinput.TouchLocation.X < 0)
            {
                IsTryingToDrag = false;
            }


            // Highlights the icon whose weapon index matches IconToMergerWeaponIndex and clears
            // the request on a match. With no match, the request stays pending for later updates.
            if (SetMergeIconToGreen_ForMerge)
            {
                for (int i = 0; i < weaponsiconswithstats.Count; i++)
                {
                    if (weaponsiconswithstats[i].weaponimage.WeaponIndex == IconToMergerWeaponIndex)
                    {
                        weaponsiconswithstats[i].SetGreen(true);
                        SetMergeIconToGreen_ForMerge = false;

                    }
                }
            }

            for (int i = 0; i < weaponsiconswithstats.Count; i++)
            {
                // The same FingerWasDown flag is passed by ref to every icon and is not reset
                // inside this loop.
                if (weaponsiconswithstats[i].UpdateWeaponIconWithStats(DeltaTIme, Offset + BaseOffsetForIconsOnEquippedMenu, touchinput, ref FingerWasDown, player, i))
                {

                    // Clearing a slot's new mark makes the frame rebuild the icons and save the
                    // player.
                    if (player.inventory.weaponsInventory.TryToUnNewThisIcon(i))
                    {
                        ResetIconsNow = true;
                    }
                    // Consumes the touch so no other control reacts to the same tap.
                    touchinput.EmptyTouchInput();
                    // A -1 slot only consumes the tap. A real weapon is selected, reported for the
                    // info pop-up, recorded in weapontypetapped and the shared layout data, and
                    // every other icon is deselected.
                    if (weaponsiconswithstats[i].weaponimage.WeaponIndex > -1)
                    {
                        weaponsiconswithstats[i].SelectOrDeselect(true);
                        tapweaponresult = TryToAssignWeaponResult.BringUpWeaponInfo;
                        weapontypetapped = (Weapon)weaponsiconswithstats[i].weaponimage.WeaponIndex;

                        PremiumCurrency.LayoutSharedData.equipmentSlotIndex_ID = weaponsiconswithstats[i].weaponimage.WeaponIndex;
                        for (int j = 0; j < weaponsiconswithstats.Count; j++)
                        {
                            if (j != i)
                            {
                                weaponsiconswithstats[j].SelectOrDeselect(false);
                            }
                        }
                    }

                }
                // A press on a filled slot while nothing is dragged starts a drag attempt here and
                // cancels the rack's attempt, so only one side tries to drag. All selections are
                // cleared.
                if (FingerWasDown && !IconIsBeingDragged && weaponsiconswithstats[i].weaponimage.WeaponIndex > -1)
                {
                    if (weaponsiconswithstats[i].weaponimage.WeaponIndex > -1)
                    {
                        IsTryingToDrag = true;
                        weaponsrackmanager.IsTryingToDrag = false;
                        weaponsrackmanager.IndexOfDraggedIcon = -1;
                        for (int j = 0; j < weaponsiconswithstats.Count; j++)
                        {
                            weaponsiconswithstats[j].SelectOrDeselect(false);
                        }
                    }
                    IndexOfDraggedIcon = i;
                }
            }
        }

        public void DrawActiveWeaponIconsManager(SpriteBatch pointspritebatch, Vector2 Offset, bool BlockingDragBecauseIconIsBeingDragged)
        {
            foreach (WeaponIconWithStats i in weaponsiconswithstats)
            {
                i.DrawWeaponIconWithStats(pointspritebatch, Offset + BaseOffsetForIconsOnEquippedMenu, BlockingDragBecauseIconIsBeingDragged, false);
            }
        }
    }
}
