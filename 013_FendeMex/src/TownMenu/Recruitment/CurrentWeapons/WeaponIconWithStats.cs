/*
 * Builds and drives one weapon icon: a frame and a weapon image, plus optional badges for a new
 * weapon, low wear, a possible upgrade, an assign message and a reveal animation. The constructor
 * creates the frame, and SetUp then derives the status and image from the player's inventory entry
 * for that index. Only after that does the constructor choose the wear and upgrade badges. Each
 * Using flag gates both the update and the draw of its badge, so a badge object is only touched
 * after the method that creates it has set its flag. PostDraw renders the reveal animation in a
 * separate, later pass.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;

namespace FendeMex.TownMenu.Recruitment.CurrentWeapons
{
    class WeaponIconWithStats : GameObject
    {
        WeaponsAssignment.WeaponsRack.NewWeaponFoundIcon newweaponfoundicon;
        public bool UsingNewWeaponFoundIcon;

        WeaponsAssignment.WeaponsRack.NewWeaponFoundIcon weaponAboutToBreakIcon;
        public bool UsingWeaponBrokenIcon;

        WeaponsAssignment.WeaponsRack.NewWeaponFoundIcon weaponCanBeMergedIcon;
        public bool UsingWeaponCanBeMergedIcon;

        /// <summary>
        /// Derived by GetWeaponStatus from the reserve count and the view type; it is rebuilt on
        /// every SetUp.
        /// </summary>
        public WeaponIconStatus weaponstatus;

        WeaponsAssignment.RemainingBattleWearDisplay remainingweaponstrength;

        public WeaponsAssignment.WeaponIconFrame weaponiconframe;

        public WeaponsAssignment.WeaponImage weaponimage;
        NewWeaponRevealComponent revealcomponent;
        bool revealcomponentActive;
        bool Selected;

        WeaponsAssignment.WeaponsRack.AssignText assigntext;
        bool UsingAssign;

        public bool IsGreen;
        public WeaponIconWithStats(int WeaponIndex, ViewType viewtype, PlayerInventory playerinventory, Player player)
        {
            UsingNewWeaponFoundIcon = false;
            revealcomponentActive = false;

            // An index of -1 marks an empty slot and gets the Empty frame; any other index gets a
            // Full frame.
            WeaponsAssignment.WeaponFrameType frametype = WeaponsAssignment.WeaponFrameType.Full;
            if(WeaponIndex == -1)
            {
                frametype = WeaponsAssignment.WeaponFrameType.Empty;    
            }

            weaponiconframe = new WeaponsAssignment.WeaponIconFrame(WeaponIndex, frametype, viewtype, playerinventory, player);
            // SetUp runs before the upgrade badge is chosen, so its check of
            // UsingWeaponCanBeMergedIcon always sees false during construction.
            SetUp(WeaponIndex, viewtype, playerinventory, player);

            // Shifts the icon right by half the frame's scaled width; a 40-pixel-wide frame at
            // scale 2 moves it by 40.
            vLocation.X += weaponiconframe.DrawRect.Width * weaponiconframe.scale * 0.5f;

            // The bounds check stops -1 and out-of-range indices from reading the status array.
            if (WeaponIndex > -1 && WeaponIndex < player.inventory.weaponsInventory.WeaponInventoryStatus.Length)
            {
                // The wear badge appears only when fewer battles remain than the alert threshold
                // and the weapon is either held in reserve or in use. At zero or fewer battles the
                // badge type switches from BrokenWeapon to WeaponAboutTobreak.
                if (player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].BattlesRemainingUntilDestroyed < ActiveWeapon.NumberOfBattlesRemainingUntilShowAlert)
                {
                    if (player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].NumberHeldInReserve > 0
                        || player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].IsCurrentlyInUse)
                    {
                        WeaponsAssignment.WeaponsRack.ICONTYPE icontype = WeaponsAssignment.WeaponsRack.ICONTYPE.BrokenWeapon;
                        if (player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].BattlesRemainingUntilDestroyed <= 0)
                        {
                            icontype = WeaponsAssignment.WeaponsRack.ICONTYPE.WeaponAboutTobreak;
                        }

                        weaponAboutToBreakIcon = new WeaponsAssignment.WeaponsRack.NewWeaponFoundIcon(icontype);
                        UsingWeaponBrokenIcon = true;
                    }
                }
            }

            // The upgrade badge is only offered in the active weapons grid view.
            if (viewtype == ViewType.ActiveWeaponsGrid && player.inventory.weaponsInventory.CanThisWeaponBeUpgraded(WeaponIndex))
            {
                weaponCanBeMergedIcon = new WeaponsAssignment.WeaponsRack.NewWeaponFoundIcon(WeaponsAssignment.WeaponsRack.ICONTYPE.WeaponCanBeUpgraded);
                UsingWeaponCanBeMergedIcon = true;
            }
        }

        /// <summary>
        /// Keeps the frame's green state and IsGreen in step. IsGreen also makes drawing ignore the
        /// drag block, and it is passed on to the reveal animation.
        /// </summary>
        public void SetGreen(bool SetGreen = true)
        {
            weaponiconframe.SetGreen(SetGreen);
            IsGreen = SetGreen;
        }

        /// <summary>
        /// Each call replaces any previous assign text with a fresh one.
        /// </summary>
        public void AddAssignmentMesage()
        {
            assigntext = new WeaponsAssignment.WeaponsRack.AssignText();
            UsingAssign = true;
        }

        /// <summary>
        /// The reveal component object is reused across calls, but its AddWeapon keeps only the
        /// first image it received.
        /// </summary>
        public void AddRevealComponent(Player player, int WeaponIndex)
        {
            if(revealcomponent == null)
            {
                revealcomponent = new NewWeaponRevealComponent();
            }
            revealcomponent.AddWeapon(weaponimage);
            revealcomponentActive = true;

            // Shows PlusOne when copies are already in reserve, and NewWeapon otherwise. This
            // replaces any new-weapon badge that SetUp created.
            WeaponsAssignment.WeaponsRack.ICONTYPE icontype = WeaponsAssignment.WeaponsRack.ICONTYPE.NewWeapon;
            if (WeaponIndex > -1 && WeaponIndex < player.inventory.weaponsInventory.WeaponInventoryStatus.Length)
            {
                if (player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].NumberHeldInReserve > 0)
                {
                    icontype = WeaponsAssignment.WeaponsRack.ICONTYPE.PlusOne;
                }
            }

            newweaponfoundicon = new WeaponsAssignment.WeaponsRack.NewWeaponFoundIcon(icontype);
            UsingNewWeaponFoundIcon = true;
        }

        public void SelectOrDeselect(bool SelectThisIcon)
        {
            Selected = SelectThisIcon;
        }

        public void SetUp(int WeaponIndex, ViewType viewtype, PlayerInventory playerinventory, Player player)
        {
            // Status and image are rebuilt on each call. The new-weapon badge flag is cleared so
            // that it stays on only when the conditions below hold again.
            weaponstatus = GetWeaponStatus(WeaponIndex,viewtype, playerinventory);

            weaponimage = new WeaponsAssignment.WeaponImage(WeaponIndex, weaponstatus);
            UsingNewWeaponFoundIcon = false;
            if (WeaponIndex > -1 && WeaponIndex < playerinventory.weaponsInventory.WeaponInventoryStatus.Length)
            {
                if (playerinventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].IsNew)
                {
                    // The new-weapon badge is added only in the town hub menu, and only outside
                    // the active weapons grid.
                    if (menuStateManager.menustate == MenuState.TownHub)
                    {
                        if(viewtype != ViewType.ActiveWeaponsGrid)
                        {
                            newweaponfoundicon = new WeaponsAssignment.WeaponsRack.NewWeaponFoundIcon(WeaponsAssignment.WeaponsRack.ICONTYPE.NewWeapon);
                            UsingNewWeaponFoundIcon = true;
                        }
                    }
                }

                // Can only switch the upgrade badge off. It is hidden when there is at least one
                // copy in reserve while the weapon is in use, or two or more copies in reserve.
                // Reserve 1 and not in use keeps the badge; reserve 2 hides it.
                if(UsingWeaponCanBeMergedIcon)
                {
                    if( (playerinventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].NumberHeldInReserve > 0
                        && playerinventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].IsCurrentlyInUse)
                        || playerinventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].NumberHeldInReserve > 1)
                    {
                        UsingWeaponCanBeMergedIcon = false;
                    }
                }
            }
            // Sits outside the index check, so the wear display and frame setup also run for -1
            // and out-of-range indices.
            remainingweaponstrength = new WeaponsAssignment.RemainingBattleWearDisplay(WeaponIndex, viewtype, playerinventory);
            weaponiconframe.SetSetup(player, WeaponIndex);
        }

        /// <summary>
        /// Maps the reserve count to a status: a negative count means undiscovered, zero means
        /// discovered but none held, and a positive count means normal. Indices outside the array
        /// stay Normal.
        /// </summary>
        internal static WeaponIconStatus GetWeaponStatus(int WeaponIndex, ViewType viewtype, PlayerInventory playerinventory)
        {
            WeaponIconStatus tempstatus = WeaponIconStatus.Normal;

            if (WeaponIndex > -1 && WeaponIndex < playerinventory.weaponsInventory.WeaponInventoryStatus.Length)
            {
                if (playerinventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].NumberHeldInReserve < 0)
                {
                    tempstatus = WeaponIconStatus.Undiscovered_Black;
                }
                else if (playerinventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].NumberHeldInReserve == 0)
                {
                    tempstatus = WeaponIconStatus.PreviouslyDiscovered_HoldingNone;
                }
                else
                {
                    tempstatus = WeaponIconStatus.Normal;
                }

                // In the active weapons grid the reserve-based result is overridden: zero or fewer
                // battles remaining gives Broken, anything else gives Normal.
                if (viewtype == ViewType.ActiveWeaponsGrid)
                {
                    if (playerinventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].BattlesRemainingUntilDestroyed <= 0)
                    {
                        tempstatus = WeaponIconStatus.Broken;
                    }
                    else
                    {
                        tempstatus = WeaponIconStatus.Normal;
                    }
                }
            }
            return tempstatus;
        }

        /// <summary>
        /// Returns the frame's update result; IsHeld is passed by reference straight through to the
        /// frame.
        /// </summary>
        public bool UpdateWeaponIconWithStats(float DeltaTime, Vector2 Offset, TouchInput touchinput, ref bool IsHeld, Player player, int WeaponIndex)
        {
            bool tempret = false;
            tempret = weaponiconframe.UodateWeaponFrame(DeltaTime, touchinput, Offset + vLocation, ref IsHeld, player);

            if(revealcomponentActive)
            {
                // When the reveal update returns true, the reserve counter is set to one more than
                // the held count, with -1 treated as 0. A count of -1 shows 1, and a count of 2
                // shows 3.
                if(revealcomponent.UpdateNewWeaponRevealComponent(DeltaTime))
                {
                    int numberHeldInReserve = player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].NumberHeldInReserve;
                    if (numberHeldInReserve == -1)
                    {
                        numberHeldInReserve = 0;
                    }
                    weaponiconframe.reservecounter.SetNewCount(numberHeldInReserve + 1);
                }
            }
            if (UsingNewWeaponFoundIcon)
            {
                newweaponfoundicon.UpdateNewWeaponFoundIcon(DeltaTime);
            }

            if (UsingAssign)
            {
                assigntext.UpdateAssignText(DeltaTime);
            }

            if(UsingWeaponBrokenIcon)
            {
                weaponAboutToBreakIcon.UpdateNewWeaponFoundIcon(DeltaTime);
            }

            if (UsingWeaponCanBeMergedIcon)
            {
                weaponCanBeMergedIcon.UpdateNewWeaponFoundIcon(DeltaTime);
            }
            return tempret;
        }

        public void DrawWeaponIconWithStats(SpriteBatch pointspritebatch, Vector2 Offset, bool BlockingDragBecauseIconIsBeingDragged, bool IsDrawnByDragHandler = false)
        {
            // A green icon is always drawn as if no drag block were active, whatever the argument
            // says.
            if(IsGreen)
            {
                BlockingDragBecauseIconIsBeingDragged = false;
            }

            weaponiconframe.DrawWeaponFrame(pointspritebatch, Offset + vLocation, BlockingDragBecauseIconIsBeingDragged);

            if(UsingNewWeaponFoundIcon)
            {
               // The new-weapon badge is hidden while a drag blocks or when the drag handler draws
               // this icon. In the ReturnFromRaid menu state it is always shown.
               if((BlockingDragBecauseIconIsBeingDragged || IsDrawnByDragHandler) == false
                   || menuStateManager.menustate == MenuState.ReturnFromRaid)
                {
                    newweaponfoundicon.DrawNewWeaponFoundIcon(pointspritebatch, Offset + vLocation);
                }
            }

            if(UsingAssign)
            {
                assigntext.DrawAssignText(pointspritebatch, Offset + vLocation);
            }

            if(UsingWeaponBrokenIcon)
            {
                weaponAboutToBreakIcon.DrawNewWeaponFoundIcon(pointspritebatch, Offset + vLocation);
            }

            if (UsingWeaponCanBeMergedIcon)
            {
                weaponCanBeMergedIcon.DrawNewWeaponFoundIcon(pointspritebatch, Offset + vLocation);
            }
        }

        /// <summary>
        /// Draws the reveal animation from SpriteSheet2 in a separate pass from
        /// DrawWeaponIconWithStats.
        /// </summary>
        public void PostDrawWeaponIconWithStats(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if(revealcomponentActive)
            {
                revealcomponent.DrawNewWeaponRevealComponent(pointspritebatch, weaponimage, Offset + vLocation, AssetContainer.SpriteSheet2,IsGreen);
            }
        }
    }
}
