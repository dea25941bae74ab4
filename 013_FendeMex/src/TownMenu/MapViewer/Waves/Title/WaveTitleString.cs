/*
 * Draws the gold, drop-shadowed title for one wave at scale 4.
 */
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.MapViewer.Waves.Title
{
    class WaveTitleString: GameObject
    {

        string TitleName;
        
        public WaveTitleString(int WaveNumber)
        {
            // WaveNumber is zero-based, so index 0 is shown as 1 after the localized prefix.
            TitleName = Localization.GetText(LocalizedTextEntries.WaveXTitle) + (WaveNumber + 1).ToString();
            vLocation = new Vector2(0, 0);
            scale = 4;
            SetAllColours(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);            

        }

        public void DrawWaveTitleString(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The location is reset to -40, 8 on every draw, so the text always sits at that fixed
            // spot relative to the offset.
            vLocation = new Vector2(-40, 8);

            TextFunctions.DrawTextWithDropShadow(TitleName, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);
        }
    }
}
