/*
 * Keeps a vertical scroll offset for a list of icons within a rectangular touch zone. A drag that
 * starts in the zone moves CurrentOffset through SpringDrag between -MaxDrag and
 * ExtraForScreenRatio. SetNewDrag, or a nonzero target given to the constructor, instead snaps the
 * offset to a set value on the next update.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Input;

namespace FendeMex.TownMenu.Recruitment.Heroes
{
    class HeroWeaponDragController
    {
        public Vector2 CurrentOffset;

        float MaxDrag;
        public bool DragIconsIsActive;

        bool AllowDrag;

        Vector2 TopLeft;
        Vector2 SizeOfZone;

        float TargetY;

        bool ForceDrag;


        bool DragStartedInZone;

        public float ExtraForScreenRatio;
        public HeroWeaponDragController(float HeightOfBox, float EntireHeightOfIcons, Vector2 _TopLeft, Vector2 _SizeOfZone,  float _TargetY, bool IncludeWeirdCalc = true)
        {
            this.DragIconsIsActive = false;

            // How far the list can scroll up: the part of the icons that does not fit in the box.
            this.MaxDrag = EntireHeightOfIcons - HeightOfBox;

            // With a multiplier of 1.25, MaxDrag loses 100, ExtraForScreenRatio becomes 25 and is
            // added back, and the list starts 25 down; a multiplier of 1 or below sets
            // ExtraForScreenRatio to 0.
            if (IncludeWeirdCalc)
            {
                MaxDrag -= (400.0f * Sengine.ScreenRatioUpwardsMultiplier.Y - 400);


            

                ExtraForScreenRatio = ((100.0f * Sengine.ScreenRatioUpwardsMultiplier.Y) - 100);



                if (Sengine.ScreenRatioUpwardsMultiplier.Y > 1.0f)
                {
                    MaxDrag += ExtraForScreenRatio;
                    this.CurrentOffset.Y = ExtraForScreenRatio;


                    if (MaxDrag == 0)
                    {
                        MaxDrag = ExtraForScreenRatio;
                    }
                }
                else
                {
                    this.ExtraForScreenRatio = 0;

                }
            }
            



            // Scrolling is enabled only when the icons are taller than the box; otherwise
            // AllowDrag keeps its default false.
            if (EntireHeightOfIcons > HeightOfBox)
            {
                this.AllowDrag = true;
            }

            this.TopLeft = _TopLeft;
            this.SizeOfZone = _SizeOfZone * Sengine.ScreenRatioUpwardsMultiplier.Y;

            this.TargetY = _TargetY;
            this.ForceDrag = false;
            // A nonzero target is turned into -(target + half the unscaled zone height), e.g. 200
            // with a zone 300 high gives -350, which is applied on the first update.
            if (this.TargetY != 0)
            {
                this.ForceDrag = true;
                this.TargetY = ((this.TargetY+ (_SizeOfZone.Y*0.5f))*-1.0f);
            }
            else
            {
                this.TargetY = this.ExtraForScreenRatio;
                this.CurrentOffset.Y = this.ExtraForScreenRatio;
            }

            this.DragStartedInZone = false;

            // Without the screen ratio step, the offset and any forced target both end up at 0.
            if (!IncludeWeirdCalc)
            {
                this.ExtraForScreenRatio = 0;
                this.TargetY = 0;
            }
        }


        public void SetNewDrag(float TgtY)
        {
            this.ForceDrag = true;
            this.TargetY = TgtY;

        }

        public void UpdateHeroWeaponDragController(TouchInput touchinput, Vector2 Offset, bool OverrideDragStart = false, bool ForceDragStartedInFrame = false)
        {

            // A forced position takes the whole update: touch is ignored for that frame and the
            // flag is cleared.
            if (this.ForceDrag)
            {
                this.CurrentOffset.Y = this.TargetY;
                this.ForceDrag = false;
            }
            else
            {

                if (this.AllowDrag)
                {

                    if (touchinput.DragActive)
                    {
                        // Movement of 10 units or less is not treated as a drag, so plain taps do
                        // not scroll.
                        if (touchinput.DragVector.Length() > 10.0f)
                        {
                            // Decided once per gesture: either the caller's frame test or a hit
                            // test of the touch start point against the zone.
                            if (!this.DragStartedInZone)
                            {
                                if (OverrideDragStart)
                                {
                                    this.DragStartedInZone = ForceDragStartedInFrame;
                                }
                                else
                                {

                                    if (MathStuff.CheckPointCollision(false, this.TopLeft + Offset, 1.0f, this.SizeOfZone.X, this.SizeOfZone.Y, touchinput.TouchStartLocation))
                                    {
                                        this.DragStartedInZone = true;
                                    }
                                }
                            }

                            if (this.DragStartedInZone)
                            {
                                this.DragIconsIsActive = true;

                                this.CurrentOffset.Y += SpringDrag.UpdateSpringyDrag(touchinput.DragActive, touchinput.DragVectorThisFrame.Y, 100f, -this.MaxDrag, ExtraForScreenRatio, this.CurrentOffset.Y);
                                // Stops the finger lift after a scroll from counting as a tap.
                                touchinput.CancelNextTapRelease = true;
                            }
                        }
                    }
                    else
                    {
                        // After release SpringDrag still runs each frame with zero movement and
                        // the same limits, so the offset keeps updating after the finger lifts.
                        this.CurrentOffset.Y += SpringDrag.UpdateSpringyDrag(touchinput.DragActive, 0, 100f, -this.MaxDrag, ExtraForScreenRatio, this.CurrentOffset.Y);

                        if (this.DragIconsIsActive)
                        {
                            this.DragIconsIsActive = false;
                            this.DragStartedInZone = false;
                        }
                    }
                }
            }
        }
    }
}
