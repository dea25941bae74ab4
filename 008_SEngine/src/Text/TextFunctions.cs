using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// Draws text in reference-screen space. Justified text is centred on its position; the drop
    /// shadow is the text in black, ShadowDistance texels down and right, drawn first.
    /// </summary>
    public class TextFunctions
    {
        /// <summary>
        /// With centerhorisonatl false only the height is centred and Position is the left edge.
        /// </summary>
        public static void DrawJustifiedText(string Text, float Scale, Vector2 Position, Color colour, float Alpha, SpringFont font, SpriteBatch spritebatch, bool DropShadow = true, bool UpperCase = false, string TargetString = null, bool DrawShadow = true, bool centerhorisonatl = true)
        {
            if (UpperCase) Text = Text.ToUpper();
            // The full target string sets the width, so text revealed letter by letter stays put.
            Vector2 size = SpringFontUtil.MeasureString(TargetString == null ? Text : (UpperCase ? TargetString.ToUpper() : TargetString), font) * Scale;
            if (!centerhorisonatl) size.X = 0;
            DrawText(Text, Scale, Position - size * 0.5f, colour, Alpha, font, spritebatch, DropShadow && DrawShadow, 1);
        }

        public static void DrawJustifiedText(string Text, float Scale, Vector2 Position, Color colour, float Alpha, SpriteFont font, SpriteBatch spritebatch, bool DropShadow = true, bool UpperCase = false, string TargetString = null, bool DrawShadow = true)
        {
            if (UpperCase) Text = Text.ToUpper();
            Vector2 size = font.MeasureString(TargetString ?? Text) * Scale;
            DrawText(Text, Scale, Position - size * 0.5f, colour, Alpha, font, spritebatch, DropShadow && DrawShadow, 1);
        }

        /// <summary>
        /// Position is the left edge, or the right edge with RightJustify. VerticalJustifier 0 puts
        /// the top of the line there, 1 its middle, 2 its bottom.
        /// </summary>
        public static void DrawTextWithDropShadow(string Text, float Scale, Vector2 Position, Color colour, float Alpha, SpringFont font, SpriteBatch spritebatch, bool dropShadow = true, bool RightJustify = false, bool UpperCase = false, float ShadowDistance = 1, int VerticalJustifier = 0)
        {
            if (UpperCase) Text = Text.ToUpper();
            Vector2 size = SpringFontUtil.MeasureString(Text, font) * Scale;
            DrawText(Text, Scale, Justify(Position, size, RightJustify, VerticalJustifier), colour, Alpha, font, spritebatch, dropShadow, ShadowDistance);
        }

        public static void DrawTextWithDropShadow(string Text, float Scale, Vector2 Position, Color colour, float Alpha, SpriteFont font, SpriteBatch spritebatch, bool dropShadow = true, bool RightJustify = false, bool UpperCase = false, float ShadowDistance = 1, int VerticalJustifier = 0)
        {
            if (UpperCase) Text = Text.ToUpper();
            Vector2 size = font.MeasureString(Text) * Scale;
            DrawText(Text, Scale, Justify(Position, size, RightJustify, VerticalJustifier), colour, Alpha, font, spritebatch, dropShadow, ShadowDistance);
        }

        static Vector2 Justify(Vector2 Position, Vector2 size, bool RightJustify, int VerticalJustifier)
        {
            if (RightJustify) Position.X -= size.X;
            Position.Y -= size.Y * 0.5f * VerticalJustifier;
            return Position;
        }

        static void DrawText(string Text, float Scale, Vector2 TopLeft, Color colour, float Alpha, SpringFont font, SpriteBatch spritebatch, bool Shadow, float ShadowDistance)
        {
            if (Shadow)
                DrawText(Text, Scale, TopLeft + new Vector2(ShadowDistance * Scale), Color.Black, Alpha, font, spritebatch, false, 0);
            SpringFontCharacter glyph;
            foreach (char c in Text)
            {
                if (!font.Characters.TryGetValue(c, out glyph))
                    continue;
                spritebatch.Draw(glyph.Texture, RenderMath.Reposition(TopLeft + glyph.Offset * Scale), glyph.Rect, colour * Alpha, 0, Vector2.Zero, RenderMath.Rescale(Scale), SpriteEffects.None, 0);
                TopLeft.X += glyph.Advance * Scale;
            }
        }

        static void DrawText(string Text, float Scale, Vector2 TopLeft, Color colour, float Alpha, SpriteFont font, SpriteBatch spritebatch, bool Shadow, float ShadowDistance)
        {
            if (Shadow)
                spritebatch.DrawString(font, Text, RenderMath.Reposition(TopLeft + new Vector2(ShadowDistance * Scale)), Color.Black * Alpha, 0, Vector2.Zero, RenderMath.Rescale(Scale), SpriteEffects.None, 0);
            spritebatch.DrawString(font, Text, RenderMath.Reposition(TopLeft), colour * Alpha, 0, Vector2.Zero, RenderMath.Rescale(Scale), SpriteEffects.None, 0);
        }

        /// <summary>
        /// Cuts characters off the end until the text is no wider than MaxWidth (unscaled).
        /// </summary>
        public static string TrimString(float MaxWidth, string Text, SpringFont font, bool UpperCase, out bool WasTrimmed)
        {
            WasTrimmed = false;
            while (Text.Length > 0 && SpringFontUtil.MeasureString(UpperCase ? Text.ToUpper() : Text, font).X > MaxWidth)
            {
                Text = Text.Substring(0, Text.Length - 1);
                WasTrimmed = true;
            }
            return Text;
        }

        /// <summary>
        /// Time left from Now to End as "2D 3H", "3H 4M" or "4M 5S"; "0S" once passed.
        /// </summary>
        public static string GetTimeRemainingStatusString(TimeSpan Now, TimeSpan End)
        {
            TimeSpan left = End - Now;
            if (left <= TimeSpan.Zero)
                return "0S";
            if (left.Days > 0)
                return left.Days + "D " + left.Hours + "H";
            if (left.Hours > 0)
                return left.Hours + "H " + left.Minutes + "M";
            return left.Minutes + "M " + left.Seconds + "S";
        }
    }
}
