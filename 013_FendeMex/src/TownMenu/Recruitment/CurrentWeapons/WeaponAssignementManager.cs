/*
 * Runs the weapon assignment page, made up of a rack of inventory weapons, the equipped-weapons
 * column, two swap buttons leading to the recruit and hero pages, and a drag controller that moves
 * icons between rack and column. Each update first handles pending rack rebuilds. It then lets the
 * drag controller act unless the page is sliding away, and advances a horizontal slide lerp. Next
 * it updates the rack, buttons and column, and turns a swap-button tap into a slide-off toward the
 * chosen page. Update returns true once that slide-off passes 900, which tells the caller to
 * leave. WeaponGridFilter builds the weapon index lists used by the icon managers.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.TownMenu.Recruitment.CurrentWeapons.EquipedWeapons;
using FendeMex.TownMenu.Recruitment.Heroes;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons;
using FendeMex.WeaponMergeReveal;
using FendeMex.Weapons;

namespace FendeMex.TownMenu.Recruitment.CurrentWeapons
{
    class WeaponAssignementManager
    {
        /// <summary>
        /// Moves icons between rack and column. It also supplies IsDraggingIconHorizontally and
        /// DraggingAnIconNow, which are passed to every update and draw below.
        /// </summary>
        IconDragController icondragcontroller;

        WeaponsRackManager inventory_weaponsrack;

        CurrentWeaponsManager currentweaponsmanager;

        /// <summary>
        /// Drives the page slide, and its value becomes Offset.X on each update. 1024 is the far
        /// end used by both slide-in and slide-off, and 0 is the resting position.
        /// </summary>
        LerpHandler_Float lerper;
        Vector2 Offset;
        Vector2 FranePosition;

        SwapButton swapbutton;

        SwapButton swapToHeroesbutton;

        /// <summary>
        /// Set by a swap-button tap and cleared when the slide-off passes 900. While it is set,
        /// dragging is skipped and further swap taps are ignored.
        /// </summary>
        public bool SwitchingPage;
        public WeaponAssignementManager(Player player, float ParentScale, bool IsFirstRun)
        {
            icondragcontroller = new IconDragController();

            lerper = new LerpHandler_Float();

            FranePosition = new Vector2(83, 237) * ParentScale;

            currentweaponsmanager = new CurrentWeaponsManager(ParentScale, player);
            // The rack is given the equipped frame's location and its scaled size, so the frame
            // must exist before the rack is built.
            inventory_weaponsrack = new WeaponsRackManager(ParentScale, player, currentweaponsmanager.activeweaponsframe.vLocation, new Vector2(currentweaponsmanager.activeweaponsframe.DrawRect.Width, currentweaponsmanager.activeweaponsframe.DrawRect.Height) * currentweaponsmanager.activeweaponsframe.scale);
            swapbutton = new SwapButton(ParentScale, false, false);

            swapToHeroesbutton = new SwapButton(ParentScale, false, true);
            SwitchingPage = false;
            // On a first visit the swap buttons are prepared for a new screen. On a return visit
            // the page instead slides in from 1024 with a forced reset.
            if (IsFirstRun)
            {
                SetUpForFirstScreenAccess();
            }
            else
            {
                BringBackOn(true);
            }
        }

        public void SetUpForFirstScreenAccess()
        {
            swapbutton.initializeonNewScreen();
            swapToHeroesbutton.initializeonNewScreen();
        }

        public void BringBackOn(bool ForceReset)
        {
            lerper.SetLerp(ForceReset, 1024, 0, 3, true);
        }

        void LerpOff()
        {
            lerper.SetLerp(false, 0f, 1024f, 3, true);
        }
        /// <summary>
        /// Static request checked on each update; whenever it is true at that point, the rack's
        /// icons are rebuilt.
        /// </summary>
        internal static bool ResetIconsNow = false;
        public bool UpdateWeaponAssignementManager(float DeltaTime, Player player, Vector2 MainOffset, out bool ActivateHint)
        {
            ActivateHint = false;

            // A return from the weapon merge reveal snaps the camera to the reveal's world
            // position and rebuilds the rack. The flag is cleared first, so this happens once per
            // request.
            if (WeaponMergeRevealManager.ResetCameraFromSHowingWeaponMergeNow)
            {
                WeaponMergeRevealManager.ResetCameraFromSHowingWeaponMergeNow = false;

                CameraManager.HardSetCameraPosition(WeaponMergeRevealManager.WorldPosition);
                inventory_weaponsrack.ResetIcons(player, Weapon.None, true);
            }

            if (ResetIconsNow)
            {
                inventory_weaponsrack.ResetIcons(player, Weapon.None, true);
            }
            if (!SwitchingPage)
            {
                // Rack icons use the main offset plus the rack's extra and scroll offsets.
                // Equipped icons use their base offset plus MainOffset minus Offset. Offset here
                // still holds the previous update's slide value, because it is recomputed only
                // below.
                icondragcontroller.UpdateIconDragController(player.player.touchinput, inventory_weaponsrack, currentweaponsmanager.activeweaponsframe.activeweaponmanager, MainOffset + inventory_weaponsrack.ExtraOffset + inventory_weaponsrack.dragcontroller.CurrentOffset, (currentweaponsmanager.activeweaponsframe.activeweaponmanager.BaseOffsetForIconsOnEquippedMenu) + (MainOffset - Offset), DeltaTime, player);

            }
            bool PlayerInitiatedBackToTown = false;
            lerper.UpdateLerpHandler(DeltaTime);
            // Only X slides. For example, a lerp value of 512 shifts the equipped column 512 units
            // toward negative x, because it receives MainOffset - Offset.
            Offset = new Vector2(lerper.Value, 0);

            inventory_weaponsrack.UpdateUnEquippedWeaponsManager(DeltaTime, Offset, swapbutton.vLocation.X, player.player.touchinput, icondragcontroller.IsDraggingIconHorizontally, MainOffset != Vector2.Zero, player);
            bool RecruitButtonWasTapped = swapbutton.UpdateSwapButton(Offset, player, DeltaTime);
            bool HeroButtonWasTapped = swapToHeroesbutton.UpdateSwapButton(Offset, player, DeltaTime);

            TryToAssignWeaponResult tapweaponresult;
            currentweaponsmanager.UpdateWeaponsRackManager(DeltaTime, MainOffset - Offset, player.player.touchinput, icondragcontroller.IsDraggingIconHorizontally, out tapweaponresult, player, inventory_weaponsrack, out ActivateHint);

            // Any result other than None from tapping an equipped icon, such as BringUpWeaponInfo,
            // is shown as a pop-up through the drag controller.
            if (tapweaponresult != TryToAssignWeaponResult.None)
            {
                icondragcontroller.MakeNewPopUpMessage(tapweaponresult, player);
            }

            // Taps are ignored while already switching, so a second tap cannot restart the slide.
            // If both buttons report a tap, the recruit page wins.
            if ((RecruitButtonWasTapped || HeroButtonWasTapped) && !SwitchingPage)
            {
                if (RecruitButtonWasTapped)
                {
                    RecruitmentOverlayManager.nextrecruitscreentype = RecruitButtonType.Recruit;
                }
                else if (HeroButtonWasTapped)
                {
                    RecruitmentOverlayManager.nextrecruitscreentype = RecruitButtonType.Hero;
                }

                SwitchToOtherPage();
                // Moves the first recorded tap far off screen, so no control at its old position
                // can match it afterwards.
                player.player.touchinput.MultiTouchTapArray[0] = new Vector2(-1000, -1000);
            }

            if (SwitchingPage)
            {
                // The slide-off counts as done at 900 of its 1024 range. The page reports the exit
                // and clears SwitchingPage, so the next visit starts unswitched.
                if (lerper.Value > 900)
                {
                    PlayerInitiatedBackToTown = true;
                    SwitchingPage = false;
                }
            }

            return PlayerInitiatedBackToTown;
        }

        void SwitchToOtherPage()
        {
            if (!SwitchingPage)
            {
                SwitchingPage = true;
                LerpOff();
            }
        }

        /// <summary>
        /// Only the two swap buttons are sent off here; the page's own slide lerp is left as it is.
        /// </summary>
        public void PlayerIniatedExitBackToTown()
        {
            swapbutton.LerpOffFinalExit();
            swapToHeroesbutton.LerpOffFinalExit();

        }

        /// <summary>
        /// Background pass, drawn with the same offsets that update used: the rack first, then the
        /// column's background layer.
        /// </summary>
        public void PreFrameDrawWeaponAssignmentManager(SpriteBatch pointspritebatch, Vector2 MainOffset)
        {
            inventory_weaponsrack.PreDrawUnEquippedWeaponsManager(pointspritebatch, MainOffset, icondragcontroller.draggediconmanager.DraggingAnIconNow);
            currentweaponsmanager.PreDrawWeaponsRackManager(pointspritebatch, MainOffset - Offset, icondragcontroller.draggediconmanager.DraggingAnIconNow);

        }


        /// <summary>
        /// The swap buttons are drawn above the rack and column, and the drag controller last, so a
        /// dragged icon appears over everything else.
        /// </summary>
        public void DrawWeaponAssignementManager(SpriteBatch pointspritebatch, Vector2 MainOffset)
        {
            inventory_weaponsrack.DrawUnEquippedWeaponsManager(pointspritebatch, MainOffset, icondragcontroller.draggediconmanager.DraggingAnIconNow);
            currentweaponsmanager.DrawWeaponsRackManager(pointspritebatch, MainOffset - Offset, icondragcontroller.draggediconmanager.DraggingAnIconNow);

            swapbutton.DrawSwapButton(pointspritebatch);
            swapToHeroesbutton.DrawSwapButton(pointspritebatch);

            icondragcontroller.DrawIconDragController(pointspritebatch);

        }

    }



    /// <summary>
    /// Builds a list of weapon inventory indexes for one view. Equipped keeps indexes whose status
    /// is in use, and WeaponsRack_All copies the store display order. WeaponsRack_Held keeps every
    /// index with a reserve count of zero or more, and any other view takes every index in array
    /// order.
    /// </summary>
    class WeaponGridFilter
    {
        public List<int> TheseIconIndexes;

        public ViewType viewtype;
        public WeaponGridFilter(ViewType _viewtype, PlayerInventory playerinventory)
        {
            TheseIconIndexes = new List<int>();

            viewtype = _viewtype;

            // The display order is fetched for every view, but only the WeaponsRack_All case reads
            // it.
            List< int > RackOrder = FendeMex.Weapons.WeaponDisplayOrderHandler.GetWeaponDisplayIndexesForStore(playerinventory);

            switch (viewtype)
            {
                case ViewType.Equipped:
                    for (int i = 0; i < playerinventory.weaponsInventory.WeaponInventoryStatus.Length; i++)
                    {
                        if (playerinventory.weaponsInventory.WeaponInventoryStatus[i].IsCurrentlyInUse)
                        {
                            TheseIconIndexes.Add(i);
                        }
                    }
                    break;
                case ViewType.WeaponsRack_All:
                    for (int i = 0; i < RackOrder.Count; i ++)
                    {
                        TheseIconIndexes.Add(RackOrder[i]);
                    }
                    break;
                case ViewType.WeaponsRack_Held:
                    for (int i = 0; i < playerinventory.weaponsInventory.WeaponInventoryStatus.Length; i++)
                    {
                        if (playerinventory.weaponsInventory.WeaponInventoryStatus[i].NumberHeldInReserve >= 0)
                        {
                            TheseIconIndexes.Add(i);
                        }
                    }
                    break;

                default:

                    for (int i = 0; i < playerinventory.weaponsInventory.WeaponInventoryStatus.Length; i++)
                    {
                        TheseIconIndexes.Add(i);
                    }

                    break;

            }
        }
    }

    //for the icons


    class WeaponIconManager
    {
        WeaponGridFilter weapongridfilter;

        List<WeaponIconWithStats> weaponsiconswithstats;

        ViewType viewtype;
        public WeaponIconManager(ViewType _viewtype, PlayerInventory playerinventory)
        {
            viewtype = _viewtype;

            weapongridfilter = new WeaponGridFilter(_viewtype, playerinventory);
            weaponsiconswithstats = new List<WeaponIconWithStats>();
        }

        public void UpdateWeaponIconManager(TouchInput touchinput)
        {

        }
    }




}
