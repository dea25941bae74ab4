/*
 * Shows the reserve-weapon grid after a raid and slides it and its waves frame in vertically. It
 * first scrolls the grid to the new weapon, then lets the player drag it. A tap or the back input,
 * accepted only after half a second, starts the slide-out. The update returns true once the slide
 * passes the reference screen height. The frame gets only the vertical slide, while the grid also
 * gets the drag offset.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack.ReservedWepaonsGrid;
using FendeMex.TownMenu.MapViewer;
using FendeMex.HeroInfo;
#endregion


namespace FendeMex.TownMenu.ReturnFromRaid.NewWeaponView
{
    class NewWeaponViewManager
    {
        WeaponsInReserveManager weaponsreserve;
        WavesFrame waveframe;

        bool Exiting_Back;

        /// <summary>
        /// Set once in the constructor. Dragging is enabled only while it is negative.
        /// </summary>
        float DragYMax;
        Vector2 DragOffset;
        Vector2 VerticalOffset;
        LerpHandler_Float VerticalMasterLerper;

        float Timer;


        /// <summary>
        /// Scroll target from the grid, reduced by 300 and clamped at 0.
        /// </summary>
        float StartY;
        LerpHandler_Float lerperforcenteringOnNewWeapon;
        bool LerpingToStartY;
        public NewWeaponViewManager(Player player)
        {
            waveframe = new WavesFrame(RETURNFROMRAID_STATE.Frame_NewWeapon, player);
            weaponsreserve = new WeaponsInReserveManager(player, 3.0F, true, out StartY);

            // Example: a StartY of 700 becomes 400 and the grid scrolls to -400. Anything at or
            // under 300 becomes 0, and no scroll lerp is created.
            StartY = Math.Max(0, StartY - 300f);

            // The centring lerper exists only when this branch runs, and is used only while
            // LerpingToStartY is true.
            if (StartY > 0)
            {
                LerpingToStartY = true;
                lerperforcenteringOnNewWeapon = new LerpHandler_Float();
                lerperforcenteringOnNewWeapon.SetLerp(true, 0, -StartY, 3.0f, false);
            }


            VerticalMasterLerper = new LerpHandler_Float();
            VerticalMasterLerper.SetLerp(true, Sengine.ReferenceScreenRes.Y, 0, 3.0f, false);

            Exiting_Back = false;

            // Example: for a height of 768, 1000 - 768 = 232. That is negated to -232, then scaled
            // by the upward ratio multiplier.
            DragYMax = 1000f;
            DragYMax -= Sengine.ReferenceScreenRes.Y;
            DragYMax = -DragYMax;
            DragYMax *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            Timer = 0;
        }

        public bool UpdateNewWeaponViewManager(float DeltaTime, Player player)
        {
            bool Complete=false;

            //Drag Offsets
            if (LerpingToStartY)
            {
                lerperforcenteringOnNewWeapon.UpdateLerpHandler(DeltaTime);
                DragOffset.Y = lerperforcenteringOnNewWeapon.Value;

                // Exact equality with TargetValue ends the scroll, and the springy drag takes over
                // from the next update.
                if (lerperforcenteringOnNewWeapon.Value == lerperforcenteringOnNewWeapon.TargetValue)
                {
                    LerpingToStartY = false;
                }
            }
            else
            if (DragYMax < 0)
            {
                // The spring result is added to the current offset, which is also passed in.
                DragOffset.Y = DragOffset.Y + SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.Y, 100, -300, 0, DragOffset.Y, true);
            }

            VerticalMasterLerper.UpdateLerpHandler(DeltaTime);
            VerticalOffset = new Vector2(0, VerticalMasterLerper.Value);

            bool PickingupWeapon = false;
            int ID = -1;
            //::UPDATE GRIDS
            weaponsreserve.UpdateWeaponsInReserveManager(DeltaTime, false, Vector2.Zero, player.player.touchinput, ref PickingupWeapon, ref ID, false, player, out _, false);

            Timer += DeltaTime;
            // Input is ignored for the first half second.
            if (Timer > 0.5F)
            {
                if ((player.player.touchinput.MultiTouchTapArray[0].X >= 0) || (player.inputmap.BackTapped))
                {
                    if (Exiting_Back == false)
                    {
                        Exiting_Back = true;
                        // The slide-out aims 100 past the screen height, so the check below can
                        // pass.
                        VerticalMasterLerper.SetLerp(false, 0, Sengine.ReferenceScreenRes.Y + 100, 3.0f, true); //Slide back down
                    }
                }
            }

            if (Exiting_Back)
            {
                // Completion stays true for every later call.
                if (VerticalMasterLerper.Value > Sengine.ReferenceScreenRes.Y)
                {
                    Complete = true;
                }
            }
            return Complete;
        }

        public void DrawNewWeaponViewManager(SpriteBatch pointspritebatch)
        {
            waveframe.PreDrawWavesFrame(pointspritebatch, VerticalOffset);
            //::DRAW GRIDS
            weaponsreserve.DrawWeaponsInReserveManager(pointspritebatch, VerticalOffset + DragOffset, true);
            waveframe.DrawWavesFrame(pointspritebatch, VerticalOffset, false);
        }
    }
}//EOF
