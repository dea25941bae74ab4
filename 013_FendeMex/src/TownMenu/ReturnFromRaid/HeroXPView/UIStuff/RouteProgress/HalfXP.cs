/*
 * Draws a black, 80%-opaque 500x40 strip centred 80 units below the given offset, with grey text
 * over it saying that auto-fire earns XP at 50%.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.RouteProgress
{
    class HalfXP
    {
        GameObject BGObj;
        Vector2 Size;
        public HalfXP()
        {
            BGObj = new GameObject();
            BGObj.DrawRect = Game1.WHitePixelRect;
            BGObj.SetDrawOriginToCentre();
            BGObj.SetAlpha(0.8f);
            Size = new Vector2(500, 40);
            BGObj.SetAllColours(0, 0, 0);
            // The draw position is this Y plus the caller's offset; the text below reuses it so
            // that the text stays on the strip.
            BGObj.vLocation.Y = 80;
        }


        public void DrawHalfXP(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            BGObj.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, Size);

            // The text sits 3 units lower than the strip's centre and uses the same location as
            // the strip, so moving the strip also moves the text.
            TextFunctions.DrawJustifiedText("AUTO-FIRE, XP EARNED AT 50%", AssetContainer.TextScaleFour, Offset + BGObj.vLocation + new Vector2(0, 3), Color.Gray, 1, AssetContainer.RevisedPixelFont, pointspritebatch);
        }
    }
}
