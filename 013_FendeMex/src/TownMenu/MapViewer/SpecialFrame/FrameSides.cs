/*
 * Builds the two vertical edges of the special frame from fixed UI-sheet strips and draws each one
 * as two stacked copies. The constructor places the left strip 11 pixel-scaled units inside the
 * left edge of a Width-wide frame and the right strip the same distance inside the right edge.
 * Both strips start ParentDrawRectHeight pixel-scaled units down; FrameTop passes 23, the height
 * of its end caps plus its top strip.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

namespace FendeMex.TownMenu.MapViewer.SpecialFrame
{
    class FrameSides
    {
        GameObject LeftSide = null;
        GameObject RightSide = null;

        public FrameSides(float Width, int ParentDrawRectHeight)
        {
            this.LeftSide = new GameObject();
            this.LeftSide.DrawRect = new Rectangle(239, 326, 5, 147);
            this.LeftSide.vLocation = new Vector2((Width * -0.5f) + 11 * SceneData.PixelScale, ParentDrawRectHeight * 1.0f * SceneData.PixelScale);
            this.LeftSide.scale = SceneData.PixelScale;

            this.RightSide = new GameObject();
            this.RightSide.DrawRect = new Rectangle(404, 326, 5, 147);
            // The right strip's origin is its right edge, so its outer side lines up at Width/2 -
            // 11*PixelScale, mirroring the left strip.
            this.RightSide.DrawOrigin.X = this.RightSide.DrawRect.Width;
            this.RightSide.vLocation = new Vector2((Width * +0.5f) - 11 * SceneData.PixelScale, ParentDrawRectHeight * 1.0f * SceneData.PixelScale);
            this.RightSide.scale = SceneData.PixelScale;

        }

        public void UpdateFrameSides()
        {
        }

        public void DrawFrameSides(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            

            // The vertical stretch includes the screen-ratio and ultra-wide multipliers; the
            // horizontal stretch uses only the plain pixel scale.
            this.LeftSide.Draw(pointspritebatch, AssetContainer.UISheet, Offset, new Vector2(this.LeftSide.scale, this.LeftSide.scale * Sengine.ScreenRatioUpwardsMultiplier.Y*Sengine.UltraWideSreenDownardsMultiplier));
            this.RightSide.Draw(pointspritebatch, AssetContainer.UISheet, Offset, new Vector2(this.RightSide.scale, this.RightSide.scale*Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier));

            // The second copy is shifted down by one strip height at pixel scale (147 *
            // PixelScale), continuing each side below the first.
            Offset.Y += (this.RightSide.DrawRect.Height * this.RightSide.scale);
            this.LeftSide.Draw(pointspritebatch, AssetContainer.UISheet, Offset, new Vector2(this.LeftSide.scale, this.LeftSide.scale * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier));
            this.RightSide.Draw(pointspritebatch, AssetContainer.UISheet, Offset, new Vector2(this.RightSide.scale, this.RightSide.scale * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier));
        }
    }
}
