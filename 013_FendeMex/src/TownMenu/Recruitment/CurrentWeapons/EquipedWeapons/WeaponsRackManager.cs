/*
 * Positions and drives a weapons rack panel made of three parts: a frame placed just above the
 * floor line, a reserve grid of weapon icons inside it, and a drag controller whose offset scrolls
 * that grid. Each update passes touch input to the frame, then the reserve grid, then the drag
 * controller. The two draw methods render the frame, and the icons shifted by the drag
 * controller's offset. ExtraOffset is shared by update and draw; SetUpOffset recomputes it
 * whenever ExtraOffsetHasBeenSet is false, and the update clears that flag on each pass.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using Weapons = FendeMex.Weapons;

namespace FendeMex.TownMenu.Recruitment.CurrentWeapons.EquipedWeapons
{
    class WeaponsRackManager
    {
        public Heroes.HeroViewFrame weaponrackframe;
        Vector2 FramePosition;
        public Vector2 ExtraOffset;
        /// <summary>
        /// While true, ExtraOffset is reused as is; once false, the next SetUpOffset call
        /// recomputes it.
        /// </summary>
        bool ExtraOffsetHasBeenSet;
        public Vector2 CurrentOffset;

        public WeaponsAssignment.WeaponsRack.ReservedWepaonsGrid.WeaponsInReserveManager weaponsreserve;

        /// <summary>
        /// Right-hand limit for the frame's X, supplied on every update; SetUpOffset pulls the
        /// frame left so it never passes this value.
        /// </summary>
        float swapToWeaponsButtonX;

        public Heroes.HeroWeaponDragController dragcontroller;

        /// <summary>
        /// This field and IndexOfDraggedIcon are written by the reserve grid through ref parameters
        /// during the update, so callers can read which icon is being dragged.
        /// </summary>
        public bool IsTryingToDrag;
        public int IndexOfDraggedIcon;
        Vector2 IconPositionOrigin;

        public WeaponsRackManager(float ParentScale, Player player, Vector2 _TopLeft, Vector2 _SizeOfZone)
        {
            IsTryingToDrag = false;

            weaponrackframe = new Heroes.HeroViewFrame(ParentScale, true);

            // Only X survives from this scaled vector; Y is replaced below with a spot 170 scaled
            // pixels above the floor line, stretched by the screen-ratio and ultra-wide
            // multipliers.
            FramePosition = new Vector2(83, 237) * ParentScale;
            FramePosition.Y = Sengine.ReferenceScreenRes.Y - SceneData.PixelScale * SceneData.FloorHeight;
            FramePosition.Y -= 170 * SceneData.PixelScale * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier;

            float NonScrollableAxisOfFreeMotion = 0;

            weaponsreserve = new WeaponsAssignment.WeaponsRack.ReservedWepaonsGrid.WeaponsInReserveManager(player, ParentScale, false, out NonScrollableAxisOfFreeMotion);

            //compress non scroll. 
            if (NonScrollableAxisOfFreeMotion != 0)
            {
                // Subtracts 45% of the reference screen height and clamps at zero. With a
                // reference height of 1000, a value of 600 becomes 150 and 300 becomes 0; a value
                // of zero is left as it is.
                NonScrollableAxisOfFreeMotion = Math.Max(0, NonScrollableAxisOfFreeMotion - Sengine.ReferenceScreenRes.Y * 0.45f);
            }

            // The drag controller is sized from the frame's on-screen height, the combined height
            // of all reserve icons, the frame's location and draw-rect origin, and the reduced
            // free-motion value.
            dragcontroller = new Heroes.HeroWeaponDragController(weaponrackframe.DrawRect.Height * weaponrackframe.scale *
            Sengine.ScreenRationReductionMultiplier.Y, weaponsreserve.FullheightOfAllIcons, weaponrackframe.vLocation, new Vector2(weaponrackframe.DrawRect.X, weaponrackframe.DrawRect.Y), NonScrollableAxisOfFreeMotion, true);

        }

        public void ResetIcons(Player player, Weapons.Weapon weapon, bool ResetAll)
        {
            weaponsreserve.ResetIcons(weapon, player, ResetAll);
        }

        public void LerpOff()
        {

        }

        public void UpdateUnEquippedWeaponsManager(float DeltaTime, Vector2 _CurrentOffset, float _swapToWeaponsButtonX, TouchInput touchinput, bool BlockVerticalDrag_IconIsBeingDragged, bool FullScreenLerpIsActive, Player player )
        {
            // Passes the CurrentOffset stored by the previous update, not the new argument. It
            // only recomputes when no draw call has set ExtraOffset since the last update, so
            // after a normal draw this call does nothing.
            SetUpOffset(CurrentOffset);

            bool HasBlockedDrag = weaponrackframe.UpdateHeroViewFrame(touchinput, _CurrentOffset + ExtraOffset, false);

            swapToWeaponsButtonX = _swapToWeaponsButtonX;
            CurrentOffset = _CurrentOffset;
            // Clearing the flag makes the next PreDraw or Draw call recompute ExtraOffset from its
            // own Offset and the CurrentOffset stored just above.
            ExtraOffsetHasBeenSet = false;

            bool ReloadWeaponRack = false;

            weaponsreserve.UpdateWeaponsInReserveManager(DeltaTime, BlockVerticalDrag_IconIsBeingDragged, _CurrentOffset + ExtraOffset + dragcontroller.CurrentOffset,  touchinput,
                ref IsTryingToDrag, ref IndexOfDraggedIcon, FullScreenLerpIsActive, player,out ReloadWeaponRack, HasBlockedDrag);

            if(ReloadWeaponRack)
            {
                // The reserve grid asked for a rebuild, so every icon is reset.
                ResetIcons(player, Weapons.Weapon.None, true);
            }

            // Scrolling is skipped while an icon is being dragged, so a drag doesn't also move the
            // grid.
            if (BlockVerticalDrag_IconIsBeingDragged == false)
            {
                dragcontroller.UpdateHeroWeaponDragController(touchinput, _CurrentOffset + ExtraOffset, false, false);
            }

            if (HasBlockedDrag)
            {
                // Runs last, so the reserve grid and drag controller still see this frame's
                // touches before they are emptied.
                touchinput.EmptyTouchInput(false);
            }
        }

        void SetUpOffset(Vector2 MainOffset)
        {
            if (ExtraOffsetHasBeenSet == false)
            {
                ExtraOffsetHasBeenSet = true;
                ExtraOffset = MainOffset + CurrentOffset + FramePosition;
                // Example: a vLocation.X of 100, an ExtraOffset.X of 900 and a limit of 950 give
                // an excess of 50, so ExtraOffset.X becomes 850 and the frame sits exactly on the
                // limit.
                if (weaponrackframe.vLocation.X + ExtraOffset.X > swapToWeaponsButtonX)
                {
                    ExtraOffset.X -= ((weaponrackframe.vLocation.X + ExtraOffset.X) - swapToWeaponsButtonX);
                }
            }

        }

        public void PreDrawUnEquippedWeaponsManager(SpriteBatch pointspritebatch, Vector2 Offset, bool BlockingDragBecauseIconIsBeingDragged)
        {
            if (ExtraOffsetHasBeenSet == false)
            {
                SetUpOffset(Offset);
            }

            weaponrackframe.PreDrawHeroViewFrame(pointspritebatch, Offset + ExtraOffset);

            // Icons get the drag controller's offset added; the frame drawn here and in
            // DrawUnEquippedWeaponsManager does not.
            weaponsreserve.DrawWeaponsInReserveManager(pointspritebatch, Offset + ExtraOffset + dragcontroller.CurrentOffset, BlockingDragBecauseIconIsBeingDragged);
        }

        public void DrawUnEquippedWeaponsManager(SpriteBatch pointspritebatch, Vector2 Offset, bool BlockVerticalDrag_IconIsBeingDragged)
        {
            if (ExtraOffsetHasBeenSet == false)
            {
                SetUpOffset(Offset);
            }

            weaponrackframe.DrawHeroViewFrame(pointspritebatch, Offset + ExtraOffset);
        }
    }
}
