/*
 * Draws a 500 by 600 rectangle from the white-pixel rect in a dark colour at 0.6 alpha, centred
 * vertically on the reference screen and at X 256 plus the panel offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.SaveComparison.PlayerInfoPieces
{
    class ItemBackground :GameObject
    {
        Vector2 vScale;
        bool IsLeft;
        public ItemBackground(bool _IsLeft)
        {
            IsLeft = _IsLeft;
           vScale = new Vector2(500, 600);
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            SetAllColours(ColourData.StandardDarkBGCenter);
            vLocation = new Vector2(256f, Sengine.ReferenceScreenRes.Y / 2f);
            if (IsLeft)
            {
                // The left panel shifts right by 1.5 and the right panel shifts left by 1.5, which
                // pulls the two columns 3 units closer.
                vLocation.X += 1.5f;
            }
            else
            {
                vLocation.X -= 1.5f;
            }
            fAlpha = 0.6f;
        }

        public void DrawItemBackground(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            // Y is forced to 0 so the background stays put however far earlier pieces moved
            // Offset; only X slides.
            Offset.Y = 0;
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
            
        }
    }
}
