/*
 * Handles a drag that starts on an equipped slot, looking for another equipped slot close enough
 * to swap with. The constructor records the source slot and clears the equip manager's placement
 * statics. Each update reuses SwapManagerForEquippingaWeapon.GetClosestActiveWeaponsSlot and
 * publishes the chosen slot through the static SlotToSwapWith, and the draw method shows a
 * placement frame on it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Input;
using SEngine;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.DraggedIconSystem
{
    internal class SwapManagerForUnEquipingAWeapon
    {
        bool TargetDrawIsActive;

        WeaponIconPacementFrame weaponplacementframe;

        internal static bool CanSwapThisWeaponWithAnotherSlot;
        internal static int CurrentActiveWeaponSlotSelectedForPlacement;
        internal static int SlotToSwapWith;
        public SwapManagerForUnEquipingAWeapon(int SelectedSlotForDrag)
        {
            SlotToSwapWith = -1;
            CanSwapThisWeaponWithAnotherSlot = false;
            CurrentActiveWeaponSlotSelectedForPlacement = SelectedSlotForDrag;

            SwapManagerForEquippingaWeapon.CanPlaceInToActiveWeaponSlotNow = false;
            SwapManagerForEquippingaWeapon.CurrentActiveWeaponSlotSelectedForPlacement = -1;

            weaponplacementframe = new WeaponIconPacementFrame(false);
        }
        /// <summary>
        /// DraggedIconManager passes the equipped-menu offset third and the dragged position
        /// fourth, so here CurrentDraggedIconLocation holds the offset and currentweaponsoffset
        /// holds the position.
        /// </summary>
        public void UpdateSwapManagerForUnEquipingAWeapon(ActiveWeaponIconsManager currentweaponsmanager, float DeltaTime, Vector2 CurrentDraggedIconLocation,
            Vector2 currentweaponsoffset, Player player)
        {
            int Index = -1;
            // With a zero offset, each slot's vLocation is compared directly to the dragged
            // position.
            SwapManagerForEquippingaWeapon.GetClosestActiveWeaponsSlot(currentweaponsmanager, ref Index,new Vector2(0,0), currentweaponsoffset, out float ShortestLength);

            // The source slot is excluded, so hovering over the slot the drag began on gives no
            // target and leaves SlotToSwapWith at -1.
            if (ShortestLength < SwapManagerForEquippingaWeapon.DragDistanceTollerance && Index != -1 && Index != CurrentActiveWeaponSlotSelectedForPlacement)
            {
                bool PlaceACurrentActiveWeaponInThisSlot = false;

                TargetDrawIsActive = true;

                SlotToSwapWith = Index;

                // The frame goes at the slot location plus the menu offset, which arrives in
                // CurrentDraggedIconLocation.
                weaponplacementframe.SetLocationAndType(currentweaponsmanager.weaponsiconswithstats[Index].vLocation + CurrentDraggedIconLocation, currentweaponsmanager.weaponsiconswithstats[Index],
                    Index, player);
            }
            else
            {
                TargetDrawIsActive = false;
                Index = -1;

                SlotToSwapWith = -1;
            }

            // Unlike the equip manager, this one updates the frame only while a target exists.
            if (TargetDrawIsActive)
            {
                weaponplacementframe.UpdateWeaponIconPacementFrame(DeltaTime);
            }
        }

        public void DrawSwapManagerForUnEquipingAWeapon(SpriteBatch pointspriteBatch)
        {
            if (TargetDrawIsActive)
            {
                weaponplacementframe.DrawWeaponIconPacementFrame(pointspriteBatch);
            }
        }
    }
}
