/*
 * Draws the backdrop behind a gacha reveal. A black fill covers the reference resolution, and a
 * strip from the UI sheet, tinted with the drop's rarity colour, is stretched over it; both layers
 * shift by the same exit offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.Gashapon.BlackHandGachaGenerator;

namespace FendeMex.Gashapon.GachaRevealScreen
{
    class GachaRevealBG : GameObject
    {
        Vector2 vscale;
        GameObject blackwall;
        public GachaRevealBG(RarityDropType droptype)
        {
            DrawRect = new Rectangle(0 * 512 + 0 * 512 + 512 * 2 - 2, 0 * 300, 1, 600);
            // The source strip is 1 pixel wide and 600 tall, so this scale makes it 1024 wide and
            // exactly as tall as the reference screen.
            vscale = new Vector2(1024f, Sengine.ReferenceScreenRes.Y / 600);

            SetAllColours(ColourData.GetRarityColour( droptype));

            blackwall = new GameObject();
            blackwall.DrawRect = Game1.WHitePixelRect;
            blackwall.SetAllColours(Vector3.Zero);
        }


        public void DrawGachaRevealBG(SpriteBatch pointspritebatch, Vector2 DrawOffsetForExit)
        {
            // The black wall is drawn first so the tinted strip lands on top of it.
            blackwall.Draw(pointspritebatch, AssetContainer.SpriteSheet, DrawOffsetForExit, Sengine.ReferenceScreenRes);
            Draw(pointspritebatch, AssetContainer.UISheetThree, DrawOffsetForExit, vscale);
          
            
        }


    }
}
