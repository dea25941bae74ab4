/*
 * Draws a 100x28 frame from the UI sheet at PixelScale. Over it goes a localized label in gold
 * with a drop shadow, placed 10 right and 8 times the screen ratio down from the frame's drawing
 * offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu;

namespace FendeMex.Game.GameUI.Distance
{
    class MainFrameForDistance : GameObject
    {
        GameObject Text;
        public MainFrameForDistance()
        {
            DrawRect = new Rectangle(0,877,100,28);
            scale = SceneData.PixelScale;
            Text = new GameObject();
            Text.vLocation = new Vector2(10, 8*Sengine.ScreenRatioUpwardsMultiplier.Y);
            Text.SetAllColours(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);
        }
        public void UpdateMainFrameForDistance(Player player)
        {
        }

        public void DrawMainFrameForDistance(SpriteBatch pointsoritebatch, Vector2 Offset)
        {
            Draw(pointsoritebatch, AssetContainer.UISheet, Offset);
            // The same Offset is added to the label, so it moves with the frame; its scale of 4
            // does not follow the frame's scale.
            TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(352), 4, Text.vLocation+Offset,Text.GetColour(),Text.fAlpha, AssetContainer.PixelFont, pointsoritebatch);
        }
    }
}
