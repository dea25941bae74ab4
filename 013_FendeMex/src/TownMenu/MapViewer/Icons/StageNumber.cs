/*
 * Draws the stage number above an icon as shadowed pixel-font text. The number is WaveNumber + 1 +
 * Wave × 25; for example, WaveNumber 3 with Wave 2 shows 54. The text is centred horizontally
 * using its measured width times the scale of 3, and placed 65 up, scaled by the screen ratio.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.MapViewer.Icons
{
    internal class StageNumber : GameObject
    {
        public StageNumber(int WaveNumber, int Wave)
        {
            StageString = (WaveNumber + 1 + Wave * 25).ToString() ?? "";
            scale = 3f;
            SetAllColours(0.2f, 0.3f, 0.3f);
            Vector2 textSize = SpringFontUtil.MeasureString(StageString, AssetContainer.PixelFont);
            // Half the scaled width, negated, centres the text on the icon's position.
            vLocation.X = -(textSize.X * scale * 0.5f);
            vLocation.Y = -65f * Sengine.ScreenRatioUpwardsMultiplier.Y;
        }

        public void UpdateStageNumber()
        {
        }

        public void DrawStageNumber(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            SEngine.TextFunctions.DrawTextWithDropShadow(StageString, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);
        }

        private string StageString;
    }
}
