/*
 * Turns touch drags on the weapon assignment screen into icon drags, or locks them as vertical
 * scrolls. When a drag is released, it swaps or unequips an active weapon, or equips a rack weapon
 * into an active slot, depending on where the drag began. Each update takes one of three paths: an
 * open popup takes all input, the premium currency overlay blocks input, and otherwise the drag
 * logic runs. Target slots are read from the static state of SwapManagerForEquippingaWeapon and
 * SwapManagerForUnEquipingAWeapon, while the static popup flag is shared with the draw method,
 * which renders the popup while it is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using System;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu.Recruitment.CurrentWeapons.EquipedWeapons;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.DraggedIconSystem;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.DraggedIconSystem.PopUpMessage;
using FendeMex.Weapons;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment
{
    internal class IconDragController
    {
        /// <summary>
        /// Set while an icon is being dragged, and also forced on for as long as a popup is open.
        /// </summary>
        public bool IsDraggingIconHorizontally;
        /// <summary>
        /// Set once a drag has gone 70 units without qualifying as an icon drag, and cleared on
        /// release. Until then, no icon drag can start from the same touch.
        /// </summary>
        private bool LockedToVertical;

        public DraggedIconManager draggediconmanager;
        public TryToAssignWeaponResult CurrentDragResult;
        public bool ConfirmDialogueActive;
        /// <summary>
        /// Static, so it is shared by all instances; while true, updates only feed the popup, and
        /// drawing renders it.
        /// </summary>
        internal static bool WepaonSwapPopUpIsActive;
        private PopUpMessageHandler popupmessagehandler;
        public IconDragController()
        {
            this.IsDraggingIconHorizontally = false;
            this.LockedToVertical = false;

            this.draggediconmanager = new DraggedIconManager();

            this.CurrentDragResult = TryToAssignWeaponResult.None;
            this.ConfirmDialogueActive = false;
            IconDragController.WepaonSwapPopUpIsActive = false;
        }

        /// <summary>
        /// Only the BringUpWeaponInfo result opens a popup, for the weapon type stored in
        /// ActiveWeaponIconsManager.weapontypetapped; every other result is ignored.
        /// </summary>
        public void MakeNewPopUpMessage(TryToAssignWeaponResult Activeweapon_tappresult,Player player)
        {
            if (Activeweapon_tappresult == TryToAssignWeaponResult.BringUpWeaponInfo)
            {
                popupmessagehandler = new PopUpMessageHandler(Activeweapon_tappresult, player, ActiveWeaponIconsManager.weapontypetapped);
                WepaonSwapPopUpIsActive = true;
            }
        }
        public void UpdateIconDragController(TouchInput touchinput, WeaponsRackManager weaponsrackmanager, ActiveWeaponIconsManager currentweaponsmanager, Vector2 weaponsrackOffset, Vector2 currentweaponsoffset, float DeltaTime, Player player)
        {

            if (WepaonSwapPopUpIsActive)
            {
                this.IsDraggingIconHorizontally = true;//2022/09/30
                bool OptionSelected;
                // When the popup reports close, both drag managers are reset and both flags
                // cleared, so the next touch starts fresh.
                bool CloseSelected = popupmessagehandler.UpdatePopUpMessageHandler(touchinput,DeltaTime, out OptionSelected);

                if(CloseSelected == true)
                {
                    this.DectivateDrags(weaponsrackmanager, currentweaponsmanager);
                    WepaonSwapPopUpIsActive = false;
                    this.IsDraggingIconHorizontally = false;
                }
            }
            else if(PremiumCurrencyManager.PremiumOverlayactive == true)//2022/09/30 block input when buy premium currency true
            {

            }
            else
            {
                // Not dragging yet: decide from the touch motion whether this drag should pick up
                // an icon.
                if (!this.IsDraggingIconHorizontally)
                {
                    if (touchinput.DragActive)
                    {
                        if (!this.LockedToVertical)
                        {

                            // Motion of 10 units or less is ignored, so a tap with slight jitter
                            // never starts a drag or a lock.
                            if (touchinput.DragVector.Length() > 10f)
                            {



                                if (!this.LockedToVertical && !this.IsDraggingIconHorizontally)
                                {
                                    // A rack icon starts dragging only when horizontal travel
                                    // exceeds vertical travel, but an active weapon icon starts
                                    // dragging in any direction. For example, a touch from
                                    // (100,200) to (130,210) has 30 > 10, so a rack drag begins if
                                    // the rack is trying to drag.
                                    if ((Math.Abs(touchinput.TouchStartLocation.X - touchinput.TouchLocation.X) > Math.Abs(touchinput.TouchStartLocation.Y - touchinput.TouchLocation.Y) && weaponsrackmanager.IsTryingToDrag == true)//2022/09/23 basically if statement forces drag forces drag to the weoant at max fire
                                        || currentweaponsmanager.IsTryingToDrag == true)
                                    {


                                        IsDraggingIconHorizontally = true;
                                        this.draggediconmanager.SetNewIconDrag(weaponsrackmanager, currentweaponsmanager, weaponsrackOffset, currentweaponsoffset, touchinput, player);
                                    }
                                    else
                                    {
                                        // Between 10 and 70 units the decision is tried again each
                                        // frame; past 70 units the gesture is treated as a
                                        // vertical scroll for the rest of the touch.
                                        if (touchinput.DragVector.Length() > 70f)
                                        {
                                            LockedToVertical = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        this.LockedToVertical = false;
                    }
                }
                else
                {
                    // The finger lifted during an icon drag: resolve where the icon was dropped.
                    if (!touchinput.DragActive)
                    {
                        this.LockedToVertical = false;
                        if (this.IsDraggingIconHorizontally)
                        {
                            this.IsDraggingIconHorizontally = false;
                            // False means the drag began on an active weapon slot, so the drop is
                            // resolved as a move between active slots or an unequip.
                            if (this.draggediconmanager.DraggingFromUnequippedWeaponsFrame == false)
                            {

                                CurrentDragResult = player.inventory.weaponsInventory.TryToSwapThisACtiveWeaponWithAnotherActiveSlot(SwapManagerForUnEquipingAWeapon.CurrentActiveWeaponSlotSelectedForPlacement, SwapManagerForUnEquipingAWeapon.SlotToSwapWith, player);
                                if (CurrentDragResult == TryToAssignWeaponResult.WeapinCanBeSwappedWithOneInSlot_WeaponInSlotIsDestroyed)
                                {

                                    // The popup names the weapon currently in the selected slot,
                                    // taken from the X component of its equipped entry and cast to
                                    // Weapon.
                                    popupmessagehandler = new PopUpMessageHandler(CurrentDragResult, player, (Weapon)player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[SwapManagerForUnEquipingAWeapon.CurrentActiveWeaponSlotSelectedForPlacement].X);
                                    WepaonSwapPopUpIsActive = true;
                                }
                                else if (CurrentDragResult == TryToAssignWeaponResult.WeapinCanBeSwappedWithOneInSlot)
                                {

                                    // A flick that moved the icon more than 100 units unequips the
                                    // weapon from the selected slot, if that slot index is valid.
                                    // For example, an offset of (80,70), length about 106,
                                    // unequips it; (60,50), about 78, does not.
                                    if (draggediconmanager.ExtraDragOffset.Length() > 100f)//2022/09/30 this delete code added back in in order to stop player dragging weapons when out on team only when dragged quickly
                                    {
                                        if (SwapManagerForUnEquipingAWeapon.CurrentActiveWeaponSlotSelectedForPlacement > -1)
                                        {
                                            player.inventory.weaponsInventory.UnnasignWeapon(SwapManagerForUnEquipingAWeapon.CurrentActiveWeaponSlotSelectedForPlacement,player);
                                        }
                                    }

                                }
                                // Both icon sets are rebuilt after every active-slot drop,
                                // whatever the result, so they match the inventory.
                                weaponsrackmanager.ResetIcons(player, this.draggediconmanager.WeaponTrypeBeingDragged, true);
                                currentweaponsmanager.ResetIcons(player);
                            }
                            else
                            {
                                // A rack drop only counts when the equip swap manager has flagged
                                // a valid slot under the icon; otherwise the drag state is just
                                // cleared.
                                if (SwapManagerForEquippingaWeapon.CanPlaceInToActiveWeaponSlotNow && SwapManagerForEquippingaWeapon.CurrentActiveWeaponSlotSelectedForPlacement > -1)
                                {

                                    CurrentDragResult = player.inventory.weaponsInventory.CanWeaponBePlaced(SwapManagerForEquippingaWeapon.CurrentActiveWeaponSlotSelectedForPlacement, this.draggediconmanager.WeaponTrypeBeingDragged);
                                    // Empty slots and swappable slots both go through AssignWepon
                                    // with the result passed on, so it can tell which case
                                    // applies. The icons are then rebuilt and the drag state
                                    // cleared.
                                    if (CurrentDragResult == TryToAssignWeaponResult.WeapponCanBePlacedInThisSlot_AsItIsEmpty || CurrentDragResult == TryToAssignWeaponResult.WeapinCanBeSwappedWithOneInSlot)
                                    {

                                        player.inventory.weaponsInventory.AssignWepon(SwapManagerForEquippingaWeapon.CurrentActiveWeaponSlotSelectedForPlacement, CurrentDragResult, this.draggediconmanager.WeaponTrypeBeingDragged,player);
                                        currentweaponsmanager.ResetIcons(player);
                                        weaponsrackmanager.ResetIcons(player, draggediconmanager.WeaponTrypeBeingDragged, true);
                                        DectivateDrags(weaponsrackmanager, currentweaponsmanager);


                                    }
                                    else if (CurrentDragResult == TryToAssignWeaponResult.None)
                                    {
                                    }//2022/09/08 change from generic error mesage to back to battles popup when player tries to swap weapons
                                    else
                                    {
                                        // Any other refusal builds a popup for the weapon already
                                        // in the target slot.
                                        popupmessagehandler = new PopUpMessageHandler(CurrentDragResult, player, (Weapon)player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[SwapManagerForEquippingaWeapon.CurrentActiveWeaponSlotSelectedForPlacement].X);
                                        WepaonSwapPopUpIsActive = true;
                                        WepaonSwapPopUpIsActive = false;
                                    }
                                    // Consume the placement state so a later release cannot reuse
                                    // this slot choice.
                                    SwapManagerForEquippingaWeapon.CanPlaceInToActiveWeaponSlotNow = false;
                                    SwapManagerForEquippingaWeapon.CurrentActiveWeaponSlotSelectedForPlacement = -1;
                                }
                                else
                                {
                                    DectivateDrags(weaponsrackmanager, currentweaponsmanager);
                                }

                            }
                        }
                    }
                }
                // Runs after the decision above, so a drag started this frame is updated on the
                // same frame; it is skipped entirely while a popup or the premium overlay is up.
                this.draggediconmanager.UpdateDraggedIconManager(weaponsrackmanager, currentweaponsmanager, touchinput, DeltaTime, player);
            }
        }

        /// <summary>
        /// -1 is the "no icon" index for both managers; clearing IsTryingToDrag on both stops a
        /// stale press from starting a new drag.
        /// </summary>
        private void DectivateDrags(WeaponsRackManager weaponsrackmanager, ActiveWeaponIconsManager currentweaponsmanager)
        {
            weaponsrackmanager.IsTryingToDrag = false;
            weaponsrackmanager.IndexOfDraggedIcon = -1;
            currentweaponsmanager.IsTryingToDrag = false;
            currentweaponsmanager.IndexOfDraggedIcon = -1;
        }

        public void DrawIconDragController(SpriteBatch pointspritebatch)
        {
            // The dragged icon is drawn first, so the popup appears over it.
            this.draggediconmanager.DrawDragIconManager(pointspritebatch);
            if (WepaonSwapPopUpIsActive)
            {
                popupmessagehandler.DrawPopUpMessageHandler(pointspritebatch);
            }
        }
    }
}
