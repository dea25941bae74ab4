/*
 * Draws the calendar's gold title centred at x 512 and y 40 plus the panel offset. Its
 * TextScaleSix size is multiplied by the ultra-wide downward multiplier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.Dailies.Calendar
{
    class mainHeading : GameObject
    {
        private string TextToWrite;
        public mainHeading()
        {
            SetAllColours(ColourData.GoldTextColour);
            scale = AssetContainer.TextScaleSix;
            TextToWrite = Localization.GetText(1503);
            vLocation = new Vector2(512, 40);
        }
        public void DrawmainHeading(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(TextToWrite, scale * Sengine.UltraWideSreenDownardsMultiplier, vLocation + Offset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
        }

    }
}
