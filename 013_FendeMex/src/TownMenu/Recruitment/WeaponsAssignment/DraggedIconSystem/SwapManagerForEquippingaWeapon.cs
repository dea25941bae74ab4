/*
 * Finds the equipped weapon slot nearest a dragged rack icon and marks it as the drop target when
 * it is close enough. UpdateSwpaManagerForEquippingaWeapon calls GetClosestActiveWeaponsSlot,
 * publishes the result through static fields read elsewhere, and positions a placement frame on
 * the chosen slot. The draw method shows that frame only while a target exists. The unequip
 * manager reuses GetClosestActiveWeaponsSlot as well.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine.Input;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.DraggedIconSystem
{
    internal class SwapManagerForEquippingaWeapon
    {
        /// <summary>
        /// Distance in reference pixels below which a slot counts as a drop target.
        /// </summary>
        internal static float DragDistanceTollerance = 250;

        bool TargetDrawIsActive;
        WeaponIconPacementFrame weaponplacementframe;

        internal static bool CanPlaceInToActiveWeaponSlotNow;
        internal static int CurrentActiveWeaponSlotSelectedForPlacement;

        internal static int CurrentIndexForWeaponBeingDragged;
        /// <summary>
        /// Resets all of the shared statics, so any value assigned to them before this constructor
        /// runs is lost.
        /// </summary>
        public SwapManagerForEquippingaWeapon()
        {
            CurrentIndexForWeaponBeingDragged = -1;

            CanPlaceInToActiveWeaponSlotNow = false;
            CurrentActiveWeaponSlotSelectedForPlacement = -1;

            weaponplacementframe = new WeaponIconPacementFrame(false);
        }
        public void UpdateSwpaManagerForEquippingaWeapon(ActiveWeaponIconsManager currentweaponsmanager, Vector2 CurrentDraggedIconLocation, Vector2 currentweaponsoffset, float DeltaTime, Player player)
        {
            TargetDrawIsActive = false;
            int Index = -1;
            GetClosestActiveWeaponsSlot(currentweaponsmanager, ref Index, currentweaponsoffset, CurrentDraggedIconLocation, out float ShortestLength);

            // Example: slots at distances 300, 120 and 120 give Index 1 and ShortestLength 120,
            // which is under 250, so slot 1 becomes the target.
            if (ShortestLength < DragDistanceTollerance && Index != -1)
            {
                TargetDrawIsActive = true;
                CanPlaceInToActiveWeaponSlotNow = true;
                CurrentActiveWeaponSlotSelectedForPlacement = Index;

                weaponplacementframe.SetLocationAndType(currentweaponsmanager.weaponsiconswithstats[Index].vLocation + currentweaponsoffset, currentweaponsmanager.weaponsiconswithstats[Index],
                    Index, player);
            }
            else
            {
                CanPlaceInToActiveWeaponSlotNow = false;
                CurrentActiveWeaponSlotSelectedForPlacement = -1;
            }

            // The frame is updated on every call, even while no target is drawn.
            weaponplacementframe.UpdateWeaponIconPacementFrame(DeltaTime);
        }

        internal static void GetClosestActiveWeaponsSlot(ActiveWeaponIconsManager currentweaponsmanager, ref int Index, Vector2 currentweaponsoffset, Vector2 CurrentDraggedIconLocation, out float ShortestLength)
        {
            // The search starts at 1024, so slots that far away or farther are never chosen and
            // Index keeps the caller's value, which both callers set to -1. The strict comparison
            // keeps the earliest slot when distances tie.
            ShortestLength = 1024;
            for (int a = 0; a < currentweaponsmanager.weaponsiconswithstats.Count; a++)
            {
                float CurrentLength = Math.Abs((currentweaponsmanager.weaponsiconswithstats[a].vLocation + currentweaponsoffset - CurrentDraggedIconLocation).Length());

                if (CurrentLength < ShortestLength)
                {
                    ShortestLength = CurrentLength;
                    Index = a;
                }
            }
        }

        public void DrawSwpaManagerForEquippingaWeapon(SpriteBatch pointspritebatch)
        {
            if (TargetDrawIsActive)
            {
                weaponplacementframe.DrawWeaponIconPacementFrame(pointspritebatch);
            }
        }
    }
}
