/*
 * Builds one slot of a weapons grid. WeaponIconFrame owns a frame sprite plus a WeaponImage, a
 * star row, status bars, a wear display and either a durability bar (active grid) or a reserve
 * counter (other views). Each frame, UodateWeaponFrame ticks the children and hit-tests touches.
 * It returns whether a released tap landed on the slot and reports through IsHeld whether a drag
 * may start. DrawWeaponFrame then layers the frame, image, bar or counter, an optional dark
 * overlay, status bars and stars. SetSetup repoints an existing frame to another weapon index,
 * where -1 means an empty slot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;
using FendeMex.TownMenu.Recruitment.CurrentWeapons;
using FendeMex.Weapons;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment
{
    class WeaponIconFrame : SEngine.GameObject
    {
        RemainingBattleWearDisplay weapondamagedisplay;
        WeaponImage weaponimage;

        /// <summary>
        /// Static, so every frame shares it and each new frame overwrites it. It is a quarter of
        /// the sprite width in screen pixels, for example 48 × 3 × 0.25 = 36 at a pixel scale of 3,
        /// and it shifts the weapon image and durability bar left.
        /// </summary>
        internal static Vector2 ExtraWidthOffset;
        WeaponFrameType frametype;
        DurabilityBar durabilitybar;
        public ReserveCounter reservecounter;

        ViewType viewtype;

        StatUIBars_Wpn statusbars;

        WeaponsIconStarContainer weaponsiconstarcontainer;
        public WeaponIconFrame(int WeaponIndex, WeaponFrameType _frametype, ViewType _viewtype, PlayerInventory playerinventory, Player player)
        {
            viewtype = _viewtype;

            frametype = _frametype;
            weapondamagedisplay = new RemainingBattleWearDisplay( WeaponIndex, viewtype, playerinventory);

            scale = SceneData.PixelScale;

            DrawRect = new Rectangle(863, 675, 48, 32);
            if (frametype == WeaponFrameType.Blocked)
            {
                
            }
            else if (frametype == WeaponFrameType.Full)
            {
                DrawRect = new Rectangle(863, 642, 48, 32);
            }
            // This last assignment decides the rectangle actually used: the centred origin,
            // ExtraWidthOffset, the hit tests and the drag overlay all read DrawRect after it.
            DrawRect = new Rectangle(0, 774, 48, 32);

            SetDrawOriginToCentre();

            ExtraWidthOffset = new Vector2( DrawRect.Width * scale * 0.25f, 0);



            // Only non-active views get a reserve counter, and it must exist before SetSetup,
            // which calls SetNewCount on it; index -1 gives a count of -1.
            if (viewtype != ViewType.ActiveWeaponsGrid)
            {
                reservecounter = new ReserveCounter(WeaponIndex > -1 ? playerinventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].NumberHeldInReserve : -1);
            }
          

            // Runs while statusbars and weaponsiconstarcontainer are still null, so its status-bar
            // and star branches are skipped here and those objects are built just below.
            SetSetup(player, WeaponIndex);

            if (viewtype == ViewType.ActiveWeaponsGrid)
            {
                durabilitybar = new DurabilityBar( WeaponIndex, playerinventory);
            }
            
            statusbars = new StatUIBars_Wpn((Weapons.Weapon)WeaponIndex, player, _viewtype, -1, 1);

            weaponsiconstarcontainer = new WeaponsIconStarContainer(player.inventory, WeaponIndex);
            
        }

        public void SetGreen(bool SetGreen = true)
        {
            if (SetGreen)
            {
                SetAllColours(ColourData.WeaponPlacementGreenForWeaponsFrame);
            }
            else
            {
                SetAllColours(1, 1, 1);
            }
        }

        /// <summary>
        /// Always rebuilds the image from the weapon's current status and refreshes the reserve
        /// count outside the active grid. For a real index, existing status bars are rebuilt
        /// outside the active grid or recoloured inside it. Stars are recounted once their
        /// container exists.
        /// </summary>
        public void SetSetup(Player player, int WeaponIndex)
        {
            weaponimage = new WeaponImage(WeaponIndex, CurrentWeapons.WeaponIconWithStats.GetWeaponStatus(WeaponIndex, viewtype, player.inventory));

            if (viewtype != ViewType.ActiveWeaponsGrid)
            {
                reservecounter.SetNewCount(weaponimage.WeaponIndex > -1 ? player.inventory.weaponsInventory.WeaponInventoryStatus[weaponimage.WeaponIndex].NumberHeldInReserve : -1);

                if (WeaponIndex > -1)
                {
                    if (statusbars != null)
                    {
                        statusbars = new StatUIBars_Wpn((Weapons.Weapon)WeaponIndex, player, viewtype, -1, 1);
                    }
                }
            }
            else
            {
                if (WeaponIndex > -1)
                {
                    if (statusbars != null)
                    {
                        statusbars.SetUpColours(viewtype, player.inventory, WeaponIndex);
                    }
                }
            }

            if (weaponsiconstarcontainer != null)
            {
                weaponsiconstarcontainer.SetCount(player.inventory, WeaponIndex);
            }
        }

        /// <summary>
        /// Returns true when a released tap hit the slot. IsHeld is written only while a touch is
        /// down (negative X means no touch), so otherwise the caller's value survives. A held touch
        /// is still cleared for an empty slot (-1), or, outside the active grid, when none are left
        /// in reserve.
        /// </summary>
        public bool UodateWeaponFrame(float DeltaTime, TouchInput touchinput, Vector2 Offset, ref bool IsHeld, Player player)
        {
            weaponsiconstarcontainer.UpdateWeaponsIconStarContainer();

            weapondamagedisplay.UpdateRemainingBattleWearDisplay(DeltaTime);


           bool hastouched = false;
            if (touchinput.ReleaseTapArray[0].X >= 0)
            {
                // Hit height uses the same ultra-wide and screen-ratio multipliers as the drawn
                // frame, so the touch area matches what is seen.
                hastouched = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height*Sengine.UltraWideSreenDownardsMultiplier*Sengine.ScreenRatioUpwardsMultiplier.Y, touchinput.ReleaseTapArray[0]);
            }
            if (touchinput.TouchLocation.X >= 0)
            {
                IsHeld = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height * Sengine.UltraWideSreenDownardsMultiplier * Sengine.ScreenRatioUpwardsMultiplier.Y, touchinput.TouchLocation);

                if (IsHeld)
                {
                    if (weaponimage.WeaponIndex > -1)
                    {
                        if (viewtype != ViewType.ActiveWeaponsGrid)
                        {
                            if (player.inventory.weaponsInventory.WeaponInventoryStatus[weaponimage.WeaponIndex].NumberHeldInReserve <= 0)
                            {
                                IsHeld = false;
                            }
                        }
                    }
                    else
                    {
                        IsHeld = false;
                    }
                }
            }



            if (viewtype != ViewType.ActiveWeaponsGrid)
            {
                reservecounter.UpdateReserveCounter(DeltaTime);
            }


            return hastouched;
        }

        public void DrawWeaponFrame(SpriteBatch pointspritebatch, Vector2 Offset, bool BlockingDragBecauseIconIsBeingDragged)
        {
           
            Draw(pointspritebatch, AssetContainer.UISheet, Offset, new Vector2(scale, scale*Sengine.ScreenRatioUpwardsMultiplier.Y*Sengine.UltraWideSreenDownardsMultiplier));

            weaponimage.DrawWeaponImage(pointspritebatch, Offset- ExtraWidthOffset);

            if (viewtype == ViewType.ActiveWeaponsGrid)
            {
   
                durabilitybar.DrawDurabilityBar(pointspritebatch, Offset- ExtraWidthOffset, ExtraWidthOffset.X);
            }
            else
            {

                reservecounter.DrawReserveCounter(pointspritebatch, Offset);
            }

            // A black copy of the frame rectangle at alpha 0.6 darkens the slot while another icon
            // is being dragged.
            if (BlockingDragBecauseIconIsBeingDragged)
            {
                Draw(pointspritebatch, AssetContainer.UISheet, Offset + vLocation, new Vector2(scale, scale * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier), 0, DrawRect, 0.6f, Color.Black);
            }



            statusbars.DrawStatUIBars(pointspritebatch, Offset + vLocation);

            // The one-argument Vector2 sets both components, so the stars move 15 × multiplier
            // left and up.
            weaponsiconstarcontainer.DrawWeaponsIconStarContainer(pointspritebatch, Offset + vLocation + new Vector2( -15 *Sengine.UltraWideSreenUpwardsMultiplier));
        }
    }

    /// <summary>
    /// Weapon sprite for one slot. Index -1 makes it inactive and leaves the rectangle unchosen;
    /// otherwise WeaponData supplies it, using the broken variant when the status is Broken.
    /// Undiscovered weapons are tinted black, and both they and previously discovered weapons with
    /// none held get SetAlpha at 0.5.
    /// </summary>
    class WeaponImage : SEngine.GameObject
    {
       public int WeaponIndex;
        public WeaponImage(int _WeaponIndex, CurrentWeapons.WeaponIconStatus weaponstatus)
        {
            WeaponIndex = _WeaponIndex;
            if (WeaponIndex==-1)
            {
                bActive = false;
            }
            else
            {
                
                DrawRect = WeaponData.GetWeaponRect((Weapon)WeaponIndex, weaponstatus== CurrentWeapons.WeaponIconStatus.Broken);
            }

            scale = 2;
            SetDrawOriginToCentre();
            if (weaponstatus == CurrentWeapons.WeaponIconStatus.Undiscovered_Black)
            {
                SetAllColours(0, 0, 0);
                SetAlpha(false, 0.5f, 0.5f, 0.5f);
            }
            else if (weaponstatus == CurrentWeapons.WeaponIconStatus.PreviouslyDiscovered_HoldingNone)
            {
                SetAlpha(false, 0.5f, 0.5f, 0.5f);
            }
        }

        public void UpodateWeaponImage(float DeltaTime)
        {
        }

        public void DrawWeaponImage(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.SpriteSheet2, Offset);
        }
    }

    /// <summary>
    /// Row of MaxStars (5) HeroIconStar objects for a weapon's upgrade level. The first
    /// CurrentUpgradeLevel stars get true as their third argument: level 3 gives stars 0–2 true and
    /// 3–4 false, and any level of 5 or more marks all five.
    /// </summary>
    class WeaponsIconStarContainer
    {
        bool DoDraw;

        TownMenu.Recruitment.Heroes.HeroIcons.HeroIconStar[] herostars;

        internal static int MaxStars = 5;
        public WeaponsIconStarContainer(PlayerInventory inventory, int WeaponIndex)
        {
            herostars = new HeroIconStar[MaxStars];
            // With index -1 the array keeps null entries; DoDraw false stops the draw method from
            // touching them.
            if (WeaponIndex==-1)
            {
                DoDraw = false;
            }
            else
            {
                DoDraw = true;

                int i = inventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].CurrentUpgradeLevel; 

                for (int j = 0; j < herostars.Length; j++)
                {
                    herostars[j] = new HeroIconStar(true, j, j < i, true);
                }
            }




        }



        /// <summary>
        /// Index -1 hides the stars; a later real index fills and shows them again.
        /// </summary>
        public void SetCount(PlayerInventory inventory, int WeaponIndex)
        {
            DoDraw = WeaponIndex > -1;
            if (DoDraw)
            {
                int i = inventory.weaponsInventory.WeaponInventoryStatus[WeaponIndex].CurrentUpgradeLevel;



                // New star objects are created on every call rather than updated in place.
                for (int j = 0; j < herostars.Length; j++)
                {
                    herostars[j] = new HeroIconStar(true, j, j < i, true);
                }
            }

        }


        public void UpdateWeaponsIconStarContainer()
        {
          
        }

        public void DrawWeaponsIconStarContainer(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (DoDraw)
            {
                for (int i = 0; i < herostars.Length; i++)
                {
                    herostars[i].DrawHeroStar(pointspritebatch, Offset);
                }
            }
        }

    }

}
