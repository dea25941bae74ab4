/*
 * Draws the route panel's background as two centred white-pixel rectangles on a shared 0.6 alpha.
 * A black 610x110 rectangle is drawn first, then a brown 600x100 rectangle over it, which leaves a
 * 5-unit black border. Because the same object draws both rectangles, the colour is set again
 * before each draw.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;


namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.UIStuff.RouteProgress
{
    class RouteProgressBGFrame:GameObject
    {
        Vector2 vScale;
        Vector2 Biggvscale;

        public RouteProgressBGFrame()
        {
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            SetAllColours(1,1,1);
            SetAlpha(false, 0, 0.6f, 0.6f);

            vScale = new Vector2(600, 100);
            // The border rectangle is the panel size grown by 10 on each axis, so 5 units show on
            // every side.
            Biggvscale = vScale;
            Biggvscale.X += 10;
            Biggvscale.Y += 10;
        }

        public void UpdateRouteProgressBGFrame()
        {

        }

        public void DrawRouteProgressBGFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            SetAllColours(0.0f, 0, 0);
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, Biggvscale);

            SetAllColours(GenericUI.ColourData.BrownTextColour.X, GenericUI.ColourData.BrownTextColour.Y, GenericUI.ColourData.BrownTextColour.Z);
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
        }
    }
}
