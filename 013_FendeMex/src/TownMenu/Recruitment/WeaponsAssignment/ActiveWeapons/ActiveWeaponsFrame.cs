/*
 * Holds the equipped-weapons column, made of a power summary panel and the icon manager, which are
 * updated and drawn together. While the next game state is the merge reveal setup, touch input is
 * emptied and an icon rebuild is deferred to the first update after that. The power bars are
 * rebuilt whenever the static ResetPowerBars flag is set, which every icon rebuild raises.
 * Clearing a slot's new mark leads to a rebuild plus a player save.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.TownMenu.Recruitment.CurrentWeapons.EquipedWeapons;
using FendeMex.WeaponMergeReveal;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons
{
    class ActiveWeaponsFrame : GameObject
    {
        PowerSummary powersummary;

        LerpHandler_Float lerper;

        public ActiveWeaponIconsManager activeweaponmanager;

        public ActiveWeaponsFrame(float ParentScale, Player player)
        {
            lerper = new LerpHandler_Float();
            powersummary = new PowerSummary(ParentScale, player);
            activeweaponmanager = new ActiveWeaponIconsManager(player);
        }


        /// <summary>
        /// Raised during merge reveal setup. The first later update rebuilds the icons and clears
        /// it.
        /// </summary>
        bool ResetIconsNextFrameAfterMerge = false;
        public void UpdateActiveWeaponsFrame(float DeltaTime, Vector2 Offset, TouchInput touchinput, bool IconIsBeingDragged, out TryToAssignWeaponResult tapweaponresult, Player player, WeaponsRackManager weaponsrackmanager)
        {

            if (Game1.nextgamestate == GameState.MergeResultRevealSetUp)
            {
                player.player.touchinput.EmptyTouchInput();
                ResetIconsNextFrameAfterMerge = true;
            }
            else if (ResetIconsNextFrameAfterMerge)
            {
                // ResetPowerBars is set here so the check below refreshes the bars in this same
                // update.
                activeweaponmanager.ResetIcons(player);
                ActiveWeaponIconsManager.ResetPowerBars = true;
                ResetIconsNextFrameAfterMerge = false;
            }

            if (ActiveWeaponIconsManager.ResetPowerBars)
            {
                powersummary.NewWeaponAssigned(player);
                ActiveWeaponIconsManager.ResetPowerBars = false;
            }
            powersummary.UpdatePowerSummary(DeltaTime);

            bool ResetIconsNow = false;
            activeweaponmanager.UpdateActiveWeaponIconsManager(DeltaTime, Offset, touchinput, IconIsBeingDragged, out tapweaponresult, player, weaponsrackmanager, out ResetIconsNow);
            if (ResetIconsNow)
            {
                activeweaponmanager.ResetIcons(player);
                player.SaveThisPlayer();
            }
        }

        public void PreDrawActiveWeaponsFrame(SpriteBatch pointspritebatch, Vector2 Offset, bool BlockingDragBecauseIconIsBeingDragged)
        {
            powersummary.PreDrawPowerSummary(pointspritebatch, Offset);
            activeweaponmanager.DrawActiveWeaponIconsManager(pointspritebatch, Offset, BlockingDragBecauseIconIsBeingDragged);
        }

        public void DrawActiveWeaponsFrame(SpriteBatch pointspritebatch, Vector2 Offset, bool BlockingDragBecauseIconIsBeingDragged)
        {
            powersummary.DrawPowerSummary(pointspritebatch, Offset);
            activeweaponmanager.DrawActiveWeaponIconsManager(pointspritebatch, Offset, BlockingDragBecauseIconIsBeingDragged);
        }
    }
}
