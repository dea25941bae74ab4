/*
 * Draws the translucent black panel behind a paragraph. The constructor fixes its colour and
 * alpha. Each draw stretches one shared white texel over a rectangle whose height scales about its
 * vertical centre, with both corners mapped through RenderMath.Reposition.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Text
{
    /// <summary>
    /// The box behind a paragraph: a dark panel of WidthAndHeight (reference pixels) around the
    /// text, opened vertically by the caller's VerticalScale.
    /// </summary>
    public class TextFrame : GameObject
    {
        public Vector2 WidthAndHeight;
        public float SpechBubbleExtraHeightForTag;

        static Texture2D Pixel;

        public TextFrame()
        {
            SetAllColours(0, 0, 0);
            fAlpha = fTargetAlpha = 0.7f;
        }

        public void DrawTextFrame(SpriteBatch spritebatch, Vector2 TopLeft, float VerticalScale)
        {
            if (Pixel == null)
            {
                Pixel = new Texture2D(spritebatch.GraphicsDevice, 1, 1);
                Pixel.SetData(new[] { Color.White });
            }
            Vector2 size = new Vector2(WidthAndHeight.X, WidthAndHeight.Y * VerticalScale);
            // A height of 100 at VerticalScale 0.5 gives 50, and the top moves down 25, so the
            // panel spans 25 to 75 and stays centred on the full frame.
            Vector2 topleft = RenderMath.Reposition(TopLeft + new Vector2(0, (WidthAndHeight.Y - size.Y) * 0.5f));
            Vector2 bottomright = RenderMath.Reposition(TopLeft + new Vector2(0, (WidthAndHeight.Y - size.Y) * 0.5f) + size);
            spritebatch.Draw(Pixel, new Rectangle((int)topleft.X, (int)topleft.Y, (int)(bottomright.X - topleft.X), (int)(bottomright.Y - topleft.Y)), GetColour() * fAlpha);
        }
    }
}
