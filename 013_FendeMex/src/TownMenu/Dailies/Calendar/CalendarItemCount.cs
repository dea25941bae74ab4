/*
 * Draws a reward count such as "x5" with a drop shadow, placed relative to the calendar cell's
 * centre.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.Gashapon;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.Dailies.Calendar
{
    class CalendarItemCount : GameObject
    {
        private string DrawMe;
        public CalendarItemCount(bool isUnlocked, int CNT, bool HasBeenUnlocked)
        {
            DrawMe = "x" + CNT;
            scale = AssetContainer.TextBoxTextSize;

            // Centres the text by moving it left by half its measured width at the initial scale.
            // Unlocked entries then switch to TextScaleTwo and shift 20 right and 10 down (times
            // the upward screen ratio), without re-centring.
            vLocation.X = SpringFontUtil.MeasureString(DrawMe, AssetContainer.RevisedPixelFont).X * scale * -0.5f;

            vLocation.Y += 7 * (Sengine.ScreenRatioUpwardsMultiplier.Y);

            if (HasBeenUnlocked == true)
            {
                scale = AssetContainer.TextScaleTwo;

                vLocation.Y += 10 * (Sengine.ScreenRatioUpwardsMultiplier.Y);
                vLocation.X += 20;
            }
        }

        public void DrawCalendarItemCount(SpriteBatch pointspritebatch, Vector2 Posution)
        {
            SEngine.TextFunctions.DrawTextWithDropShadow(DrawMe, scale, vLocation + Posution, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
        }
    }
}
