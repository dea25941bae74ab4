/*
 * Frame that highlights the grid slot a dragged weapon hovers over, with a caption that grows in
 * and flashes. SetType picks the place or swap sprite. SetLocationAndType moves the frame and,
 * only when the slot index changes, calls StartNew to restart the grow-in and choose the caption
 * and tint. Those depend on the dragged weapon and the slot's weapon.
 * UpdateWeaponIconPacementFrame advances the grow-in, and DrawWeaponIconPacementFrame draws frame
 * and caption.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using FendeMex.TownMenu.Recruitment.CurrentWeapons;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.DraggedIconSystem;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment;
using FendeMex.GenericUI;
using FendeMex.Weapons;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack
{
    class WeaponIconPacementFrame : SEngine.GameObject
    {
        bool IsGreen_FromSHowingMerge;

        SEngine.LerpHandler_Float lerper;

        /// <summary>
        /// Starts at -1, so a first call with Index -1 does nothing and leaves location and caption
        /// unset until another index arrives.
        /// </summary>
        int PeviousIndex;

        string TextToDraw;
        public WeaponIconPacementFrame( bool PlaceNotSwap)
        {
            scale = SceneData.PixelScale;
           

            lerper = new SEngine.LerpHandler_Float();

            SetType(PlaceNotSwap);

            PeviousIndex = -1;

            TextToDraw = "";
        }

        public void SetType(bool PlaceNotSwap)
        {
            if (PlaceNotSwap)
            {
                DrawRect = new Rectangle(863, 609, 48, 32);
            }
            else
            {
                DrawRect = new Rectangle(863, 642, 48, 32);
            }

      

            SetDrawOriginToCentre();
        }

        public void UpdateWeaponIconPacementFrame(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void SetLocationAndType(Vector2 Location,CurrentWeapons.WeaponIconWithStats icon, int Index, Player player)
        {
            // Calling every frame with the same index keeps the frame where it is and lets the
            // lerp run on instead of restarting.
            if (PeviousIndex != Index)
            {
                PeviousIndex = Index;
                vLocation = Location;


                StartNew(icon, player);
            }
        }

        void StartNew(CurrentWeapons.WeaponIconWithStats icon, Player player)
        {
            int FreeDraggedWeaponIndex = SwapManagerForEquippingaWeapon.CurrentIndexForWeaponBeingDragged;

            IsGreen_FromSHowingMerge = false;


            // Restarts the caption scale from 0 to 1, which the draw multiplies by 3.
            lerper.SetLerp(true, 0, 1, 3, true);

            SetAllColours(1, 1, 1);

            // Empty slot: caption 2, or caption 3 if any equipped entry has X equal to -1.
            if (icon.weaponimage.WeaponIndex == -1)
            {
                TextToDraw = SEngine.Localization.Localization.GetText(2);


                for (int i = 0; i < player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes.Count; i++)
                {
                    if (player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i].X == icon.weaponimage.WeaponIndex)
                    {

                        TextToDraw = SEngine.Localization.Localization.GetText(3);
                    }
                }
            }
            else
            {

                // Dragged weapon index equals the slot's: caption 4 at or above
                // WeaponData.MaxNumberOfLevelsForWeaponUpgrades, otherwise green tint, caption 1
                // and the merge flag.
                if (SwapManagerForEquippingaWeapon.CurrentIndexForWeaponBeingDragged == icon.weaponimage.WeaponIndex)
                {
                    if (player.inventory.weaponsInventory.WeaponInventoryStatus[icon.weaponimage.WeaponIndex].CurrentUpgradeLevel >= WeaponData.MaxNumberOfLevelsForWeaponUpgrades)
                    {
                        TextToDraw = SEngine.Localization.Localization.GetText(4);
                    }
                    else
                    {
                        SetAllColours(ColourData.WeaponPlacementGreenForWeaponsFrame);
                        TextToDraw = SEngine.Localization.Localization.GetText(1);



                        IsGreen_FromSHowingMerge = true;



                    }
                }
                else
                {
                    // A different weapon gets caption 5, replaced by caption 3 if the slot's
                    // weapon appears in the equipped list.
                    TextToDraw = SEngine.Localization.Localization.GetText(5);

                    for (int i = 0; i < player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes.Count; i++)
                    {
                        if (player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[i].X == icon.weaponimage.WeaponIndex)
                        {

                            TextToDraw = SEngine.Localization.Localization.GetText(3);
                        }

                    }
                }


            }
        }
    

        public void DrawWeaponIconPacementFrame(SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Vector2.Zero, new Vector2(scale, scale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y * SEngine.Sengine.UltraWideSreenDownardsMultiplier));

            // Alpha is half the shared medium flashing alpha plus 0.2, so it stays at 0.2 even
            // when the flash is at 0. The caption sits at the frame's vLocation, while the frame
            // sprite gets a zero offset.
            SEngine.TextFunctions.DrawJustifiedText(TextToDraw, 3*lerper.Value, vLocation, Color.White, 0.5f*SEngine.Objects.FlashingAlpha.Medium.fAlpha+0.2f, AssetContainer.PixelFont, pointspritebatch);
        }



    }
}
