/*
 * Draws a grey, one-based day label with a corner sprite in the top-left of an unreached calendar
 * cell, so index 0 shows 1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;

namespace FendeMex.TownMenu.Dailies.Calendar
{
    class DayNumber : GameObject
    {
        private string DrawMe;
        private GameObject Corner;
        public DayNumber(int Day)
        {
            DrawMe = ((Day + 1)).ToString();
            scale = AssetContainer.TextScaleTwo;

            vLocation.Y -= 30;
            vLocation.X -= 30;

            Corner = new GameObject();
            Corner.DrawRect = new Rectangle(129, 160, 11, 11);
            Corner.vLocation = new Vector2(-45, -45 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            Corner.scale = 3;
        }


        public void DrawDayNumber(SpriteBatch pointspritebatch, Vector2 Posution)
        {
            Corner.Draw(pointspritebatch, AssetContainer.UISheet, Posution);
            // Position and colour are reset on every draw to (-40, -40 times the upward ratio) and
            // 0.7 grey, replacing the -30 offsets set in the constructor.
            vLocation = new Vector2(-40, -40 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            SetAllColours(0.7f,0.7f,0.7f);
            SEngine.TextFunctions.DrawTextWithDropShadow(DrawMe, scale, vLocation + Posution, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
        }
    }
}
