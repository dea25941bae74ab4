/*
 * Tracks a single weapon icon being dragged in the recruitment weapons screen, either out of the
 * weapons rack or off an equipped slot. SetNewIconDrag starts a drag only when none is running: it
 * picks the source, records the offsets, clears the icon's new state and creates the matching swap
 * manager. UpdateDraggedIconManager then passes the current drag position to that manager each
 * frame. DrawDragIconManager draws the manager's target frame with the held icon on top. The swap
 * managers and ActiveWeaponIconsManager also read static fields assigned here, so the order in
 * which things are created and assigned matters.
 */
using FendeMex.Weapons;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu.Recruitment.CurrentWeapons.EquipedWeapons;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons;
using FendeMex.TownMenu.Recruitment.CurrentWeapons;
using Microsoft.Xna.Framework;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.DraggedIconSystem.PopUpMessage;
using SEngine.Input;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.DraggedIconSystem
{
    class DraggedIconManager
    {
        /// <summary>
        /// Screen offset of the frame the drag started from; it is added to the drag vector both
        /// when drawing and when working out the drag position.
        /// </summary>
        Vector2 BaseOffset;

        WeaponIconWithStats currentlyheldIcon;
        /// <summary>
        /// True for a drag from the weapons rack (equip path) and false for a drag from an equipped
        /// slot (unequip path); it picks which swap manager is updated and drawn.
        /// </summary>
        public bool DraggingFromUnequippedWeaponsFrame;

        /// <summary>
        /// Stops SetNewIconDrag from replacing a drag that is already running, and gates both
        /// update and draw.
        /// </summary>
        public bool DraggingAnIconNow;

        public Vector2 ExtraDragOffset;

        Vector2 weaponsrackOffset;
        Vector2 currentweaponsoffset;

        /// <summary>
        /// Only the manager matching DraggingFromUnequippedWeaponsFrame is built for a drag; the
        /// other keeps whatever instance an earlier drag left behind.
        /// </summary>
        SwapManagerForEquippingaWeapon swapmanagerforequiping;
        SwapManagerForUnEquipingAWeapon swapmanagerforUNEQUIP;

        public Weapon WeaponTrypeBeingDragged;
        public void SetNewIconDrag(WeaponsRackManager weaponsrackmanager, ActiveWeaponIconsManager currentweaponsmanager,
            Vector2 _weaponsrackOffset,Vector2 _currentweaponsoffset,TouchInput touchinput, Player player)
        {
            // The rack is checked first, so if both the rack and the equipped frame report a drag
            // at once, the rack wins.
            if (!DraggingAnIconNow)
            {
                if (weaponsrackmanager.IsTryingToDrag)
                {
                    WeaponTrypeBeingDragged = (Weapon)weaponsrackmanager.weaponsreserve.weaponicons[weaponsrackmanager.IndexOfDraggedIcon].weaponimage.WeaponIndex;
                    weaponsrackOffset = _weaponsrackOffset;

                    currentweaponsoffset = _currentweaponsoffset;

                    DraggingFromUnequippedWeaponsFrame = true;
                    swapmanagerforequiping = new SwapManagerForEquippingaWeapon();

                    currentlyheldIcon = weaponsrackmanager.weaponsreserve.weaponicons[weaponsrackmanager.IndexOfDraggedIcon];
                    BaseOffset = weaponsrackOffset;
                    DraggingAnIconNow = true;

                    weaponsrackmanager.weaponsreserve.weaponicons[weaponsrackmanager.IndexOfDraggedIcon].UsingNewWeaponFoundIcon = false;
                    // Dragging an icon counts as having seen it, so both the icon's new badge and
                    // the inventory's IsNew flag are cleared.
                    player.inventory.weaponsInventory.WeaponInventoryStatus[weaponsrackmanager.weaponsreserve.weaponicons[weaponsrackmanager.IndexOfDraggedIcon].weaponimage.WeaponIndex].IsNew = false;

                    if (player.inventory.weaponsInventory.WeaponInventoryStatus[weaponsrackmanager.weaponsreserve.weaponicons[weaponsrackmanager.IndexOfDraggedIcon].weaponimage.WeaponIndex].IsCurrentlyInUse) //weapon that you are about to merge into is coloured in
                    {
                        ActiveWeaponIconsManager.SetMergeIconToGreen_ForMerge = true;
                        ActiveWeaponIconsManager.IconToMergerWeaponIndex = (int)WeaponTrypeBeingDragged; // This turned the active icons green.
                    }
                    // This must come after the construction above, because the
                    // SwapManagerForEquippingaWeapon constructor resets this static to -1.
                    SwapManagerForEquippingaWeapon.CurrentIndexForWeaponBeingDragged = (int)WeaponTrypeBeingDragged;

                    
                }
                else if (currentweaponsmanager.IndexOfDraggedIcon > -1)
                {
                    currentweaponsoffset = _currentweaponsoffset;
                    WeaponTrypeBeingDragged = (Weapon)currentweaponsmanager.weaponsiconswithstats[currentweaponsmanager.IndexOfDraggedIcon].weaponimage.WeaponIndex;
                    currentlyheldIcon = currentweaponsmanager.weaponsiconswithstats[currentweaponsmanager.IndexOfDraggedIcon];

                    currentweaponsmanager.weaponsiconswithstats[currentweaponsmanager.IndexOfDraggedIcon].UsingNewWeaponFoundIcon = false;

                    DraggingFromUnequippedWeaponsFrame = false;
                    // Equipped drags use the equipped menu's own base offset and zero the rack
                    // offset.
                    BaseOffset = currentweaponsmanager.BaseOffsetForIconsOnEquippedMenu;

                    weaponsrackOffset = Vector2.Zero;
                    DraggingAnIconNow = true;

                    player.inventory.weaponsInventory.WeaponInventoryStatus[currentweaponsmanager.weaponsiconswithstats[currentweaponsmanager.IndexOfDraggedIcon].weaponimage.WeaponIndex].IsNew = false;


                    // The constructor is given the source slot so that slot is never offered as a
                    // swap target; it also clears the equip manager's placement statics.
                    swapmanagerforUNEQUIP = new SwapManagerForUnEquipingAWeapon(currentweaponsmanager.IndexOfDraggedIcon);
                    SwapManagerForEquippingaWeapon.CurrentIndexForWeaponBeingDragged = (int)WeaponTrypeBeingDragged;
                }
                else
                {
                }

                // This runs even when neither source started a drag, so the drag vector is
                // captured on every call made while idle.
                ExtraDragOffset = touchinput.DragVector;
            }
        }
        public void UpdateDraggedIconManager(WeaponsRackManager weaponsrackmanager, ActiveWeaponIconsManager currentweaponsmanager, TouchInput touchinput, float DeltaTime, Player player)
        {
            // The whole drag is frozen while the weapon swap pop-up is shown.
            if (!IconDragController.WepaonSwapPopUpIsActive)
            {
                if (DraggingAnIconNow)
                {
                    // A touch with negative X ends the drag and clears the green merge highlight
                    // for the rack's dragged index; the swap manager below still gets this frame's
                    // update.
                    if (touchinput.TouchLocation.X < 0)
                    {
                        DraggingAnIconNow = false;
                        currentweaponsmanager.DeactivateGreen(weaponsrackmanager.IndexOfDraggedIcon);
                    }



                    ExtraDragOffset = touchinput.DragVector;
                    if (DraggingFromUnequippedWeaponsFrame)
                    {
                        // The position passed to the swap managers adds the held icon's own
                        // vLocation to the base offset and drag vector, while the draw call below
                        // passes only the two offsets.
                        swapmanagerforequiping.UpdateSwpaManagerForEquippingaWeapon(currentweaponsmanager, ExtraDragOffset + currentlyheldIcon.vLocation + BaseOffset, currentweaponsoffset, DeltaTime, player);

                    }
                    else
                    {
                        // The argument order differs from the equip call, with the menu offset
                        // placed before the dragged position.
                        swapmanagerforUNEQUIP.UpdateSwapManagerForUnEquipingAWeapon(currentweaponsmanager, DeltaTime, currentweaponsoffset, ExtraDragOffset + currentlyheldIcon.vLocation + BaseOffset, player);
                    }
                }
            }
        }
        public void DrawDragIconManager(SpriteBatch pointspritebatch)
        {
            if (DraggingAnIconNow)
            {
                if (DraggingFromUnequippedWeaponsFrame)
                {
                    swapmanagerforequiping.DrawSwpaManagerForEquippingaWeapon(pointspritebatch);
                }
                else
                {
                    swapmanagerforUNEQUIP.DrawSwapManagerForUnEquipingAWeapon(pointspritebatch);
                }
                // Drawn after the swap manager so that the held icon sits on top of the target
                // frame.
                currentlyheldIcon.DrawWeaponIconWithStats(pointspritebatch, BaseOffset + ExtraDragOffset, false, true);
            }
        }
    }
}
