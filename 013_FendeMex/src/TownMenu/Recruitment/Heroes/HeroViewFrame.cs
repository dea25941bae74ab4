/*
 * Draws one clickable hero entry in the town recruitment menus and hit-tests touches against it.
 * The entry has a header strip, a taller base bar below it and an icon. The constructor picks one
 * of two layouts: the default one, or a weapons-rack one with other sprite rectangles, another
 * sheet and another hit height. UpdateHeroViewFrame checks drags and release taps against a box of
 * width DrawRect.Width and height FullHEight, scaled by the screen multipliers.
 * PreDrawHeroViewFrame draws a BrownHoleFiller at the frame position as a separate call.
 * DrawHeroViewFrame moves the base bar under the header on every draw, so vLocation can change
 * between frames.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack;

namespace FendeMex.TownMenu.Recruitment.Heroes
{
    class HeroViewFrame : GameObject
    {
        BrownHoleFiller brownhole;
        bool IsForWeaponsRack;
        GameObject DisplayIcon;
        GameObject BaseBar;
        /// <summary>
        /// Unscaled height used for hit-testing: header offset plus base bar height. The default
        /// layout gives 18 + 102 = 120; the weapons rack gives 18 + 103 = 121.
        /// </summary>
        int FullHEight;
        public HeroViewFrame(float ParentScale, bool _IsForWeaponsRack = false)
        {
            DrawRect = new Rectangle(0, 0, 213, 30);
            scale = ParentScale;


            BaseBar = new GameObject();
            BaseBar.DrawRect = new Rectangle(0, 18, 213, 102);
            FullHEight = 120;

            brownhole = new BrownHoleFiller(ParentScale);

            DisplayIcon = new GameObject();
            DisplayIcon.DrawRect = new Rectangle(323, 32, 59, 59);
            float MinHeight = 30;
           
            // Only the part of 148 above the 30 minimum is stretched by the screen ratio. For
            // example, a multiplier of 1.2 gives (148 - 30) * 1.2 + 30 = 171.6.
            DisplayIcon.vLocation.Y += (148) - MinHeight;
            DisplayIcon.vLocation.Y *= SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
            DisplayIcon.vLocation.Y += MinHeight;
            DisplayIcon.scale = 1;

            IsForWeaponsRack = _IsForWeaponsRack;

            // The weapons-rack layout overrides the header rectangle, icon position and icon
            // rectangle, and replaces the base bar with a 103-high one from the other sheet area.
            if (IsForWeaponsRack)
            {
                DrawRect = new Rectangle(811, 389, 213, 25);
                DisplayIcon.vLocation.Y = 0;
                FullHEight = 121;
                DisplayIcon.DrawRect = new Rectangle(400, 60, 68, 59);

                BaseBar = new GameObject();
                BaseBar.DrawRect = new Rectangle(811, 407, 213, 103);
            }
        }

        /// <summary>
        /// Returns true when either check hits: a drag longer than 10 whose start point is inside
        /// the frame (only if CheckDrag is set), or a release tap inside the frame.
        /// </summary>
        public bool UpdateHeroViewFrame(SEngine.Input.TouchInput touchinput, Vector2 Offset, bool CheckDrag = false)
        {
            bool ReturnAsUsed = false;

            if (CheckDrag)
            {
                if (touchinput.DragActive)
                {
                    if (touchinput.DragVector.Length() > 10)
                    {
                        if (MathStuff.CheckPointCollision(false, vLocation + Offset, scale,
              DrawRect.Width, FullHEight * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier, touchinput.TouchStartLocation))
                        {
                            ReturnAsUsed = true;
                        }
                    }
                }
            }

            // A negative X means there is no pending release; RecruitmentPanel moves a consumed
            // tap to -10000 so that it fails this test.
            if (touchinput.ReleaseTapArray[0].X >= 0)
            {
                if (MathStuff.CheckPointCollision(false, vLocation + Offset, scale,
                    DrawRect.Width, FullHEight * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier, touchinput.ReleaseTapArray[0]))
                {
                    ReturnAsUsed = true;
                }
            }

            return ReturnAsUsed;
        }

        public void PreDrawHeroViewFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            brownhole.DrawBrownHoleFiller(pointspritebatch, Offset + vLocation);
        }

        public void DrawHeroViewFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (IsForWeaponsRack)
            {
                fAlpha = 1;
                Draw(pointspritebatch, AssetContainer.UISheet, Offset, new Vector2(scale, scale * Sengine.ScreenRatioUpwardsMultiplier.Y));
                // The base bar sits 18 scaled units below the header, so it overlaps the header's
                // lower edge. Its vertical scale also takes the ultra-wide reduction, which the
                // header in this branch does not.
                BaseBar.vLocation = vLocation + new Vector2(0, 18 * scale * Sengine.ScreenRatioUpwardsMultiplier.Y);
                BaseBar.Draw(pointspritebatch, AssetContainer.UISheet, Offset, new Vector2(scale, scale * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier));
                DisplayIcon.Draw(pointspritebatch, AssetContainer.UISheetTwo, Offset);
            }
            else
            {
                Draw(pointspritebatch, AssetContainer.UISheetTwo, Offset);
                BaseBar.vLocation = vLocation + new Vector2(0, 18 * scale * Sengine.ScreenRatioUpwardsMultiplier.Y);
                BaseBar.Draw(pointspritebatch, AssetContainer.UISheetTwo, Offset, new Vector2(scale, scale * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier));

                // In the default layout the icon follows the frame vertically through vLocation.Y
                // but takes only Offset.X horizontally.
                DisplayIcon.Draw(pointspritebatch, AssetContainer.UISheetTwo, new Vector2(Offset.X, vLocation.Y + Offset.Y));
            }
        }
    }
}
