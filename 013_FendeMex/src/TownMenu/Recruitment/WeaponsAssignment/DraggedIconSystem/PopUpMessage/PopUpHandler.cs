/*
 * Turns the outcome of an attempt to place a dragged weapon into the matching premium overlay, or
 * into none at all. The constructor prepares shared layout data for the weapon where a case needs
 * it, then activates PremiumCurrencyManager with an IAPType chosen by the result.
 * UpdatePopUpHandler reports completion by reading whether that overlay is still active.
 * DrawPopUpHandler draws two centred text lines.
 */
using Microsoft.Xna.Framework;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Input;
using FendeMex.Weapons;
using FendeMex.PremiumCurrency;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.DraggedIconSystem.PopUpMessage
{
    class PopUpHandler
    {
        string DescText;
        string DescText2;
        Color Clr;

        float Timer;

        bool Exiting;
        /// <summary>
        /// The text fields and colour are reset before the switch, and none of the cases below
        /// change them.
        /// </summary>
        public PopUpHandler(TryToAssignWeaponResult trytoassignweaponresult, Weapon weapon, Player player)
        {
            DescText = "";
            DescText2 = "";
            Clr = Color.White;
            Exiting = false;
            switch (trytoassignweaponresult)
            {
                // Every case that prepares layout data does so before activating the overlay.
                case TryToAssignWeaponResult.SellWeapon:
                    LayoutSharedData.PrepareEquipmentLayoutData(weapon);
                    PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.EquipmentSell);

                    break;

                case TryToAssignWeaponResult.CanBeMerged:

                // A merge is offered only when the weapon is below
                // WeaponData.MaxNumberOfLevelsForWeaponUpgrades and at least one copy is held in
                // reserve. For example, a level equal to the maximum or a reserve count of 0 takes
                // the empty branch, and no overlay opens.
                if (player.inventory.weaponsInventory.WeaponInventoryStatus[(int)weapon].CurrentUpgradeLevel >= (int) WeaponData.MaxNumberOfLevelsForWeaponUpgrades
                    || player.inventory.weaponsInventory.WeaponInventoryStatus[(int)weapon].NumberHeldInReserve <= 0)
                    {
                    }
                    else
                    {
                        LayoutSharedData.PrepareEquipmentLayoutData(weapon);
                        // Only the merge case also stores the weapon index as
                        // equipmentSlotIndex_ID.
                        LayoutSharedData.equipmentSlotIndex_ID = (int)weapon;
                        PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.EquipmentMerge);
                    }

                    break;
                case TryToAssignWeaponResult.CannotBePlaced_UnknownError:

                    break;
                // A destroyed weapon in the target slot and the unassigning of a broken weapon
                // both lead to the broken-discard overlay.
                case TryToAssignWeaponResult.WeapinCanBeSwappedWithOneInSlot_WeaponInSlotIsDestroyed:
                    LayoutSharedData.PrepareEquipmentLayoutData(weapon);
                    PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.EquipmentBrokenDiscard);
                    break;
                case TryToAssignWeaponResult.UnnasiginWeapon_WeaponIsBroken:
                    LayoutSharedData.PrepareEquipmentLayoutData(weapon);
                    PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.EquipmentBrokenDiscard);

                    break;
                // No layout data is prepared for the same-weapon warning.
                case TryToAssignWeaponResult.CannotBePlacedOrSwapped_AnotherSlotHasSameWeapon:
                    PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.CannotEquipSameWeapon);
                    break;

                case TryToAssignWeaponResult.BringUpWeaponInfo:


                    LayoutSharedData.PrepareEquipmentLayoutData(weapon);

                    PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.EquipmentInformation);

                    break;

                // Placing into an empty slot and the unknown-error result open no overlay.
                case TryToAssignWeaponResult.WeapponCanBePlacedInThisSlot_AsItIsEmpty:
                    
                    break;
            }
        }

        /// <summary>
        /// Both arguments are ignored. The method returns true once PremiumOverlayactive is false,
        /// so for results that open no overlay it simply reflects the flag's current value.
        /// </summary>
        public bool UpdatePopUpHandler(float DeltaTime, TouchInput touchinput)
        {
            return !PremiumCurrencyManager.PremiumOverlayactive;
        }

        public void DrawPopUpHandler(SpriteBatch pointspritebatch)
        {
            // The first line is placed at the centre of the reference resolution, and the second
            // at half the width and 55 percent of the height.
            TextFunctions.DrawJustifiedText(DescText, 4, Sengine.ReferenceScreenRes * 0.5f, Clr, 1, AssetContainer.PixelFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(DescText2, 4, new Vector2(SEngine.Sengine.ReferenceScreenRes.X * 0.5f, SEngine.Sengine.ReferenceScreenRes.Y * 0.55f), Clr, 1, AssetContainer.PixelFont, pointspritebatch, true, true);
        }
    }
}
