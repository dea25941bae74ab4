/*
 * Draws the title logo with a vertical slide: LogoMananger owns one Logo and a float lerper set up
 * with the values -256 and 0, advances the lerper on each update call and passes its current Value
 * as the Y offset when drawing the logo. The Logo places itself at (-150, -1400), scaled by twice
 * the engine's ultra-wide downward multiplier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.TitleScreen
{
    class Logo : GameObject
    {
        public Logo()
        {
            DrawRect = new Rectangle(0, 8, 338, 96);
            SetDrawOriginToCentre();
            scale = 2 * Sengine.UltraWideSreenDownardsMultiplier;
            vLocation = new Vector2(-150, -1400);

        }
        public void DrawLogo(SpriteBatch pointspritebatch, Vector2 Offset)
        {
           
            WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, vLocation + Offset, scale);
        }
    }
    class LogoMananger
    {
        Logo logo;
        LerpHandler_Float lerper;
        public LogoMananger()
        {
            logo = new Logo();
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -256, 0, 3, false);
        }
        public void UpdateLogoMananger(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }
        public void DrawLogoManager(SpriteBatch pointspritebatch)
        {
            // The logo is drawn only while the world origin's Y is below -400. Otherwise the draw
            // is skipped, but the lerper keeps advancing in UpdateLogoMananger.
            if (Sengine.WorldOriginandScale.Y < -400)
            {
                logo.DrawLogo(pointspritebatch, new Vector2(0, lerper.Value));
            }
        }
    }
}
