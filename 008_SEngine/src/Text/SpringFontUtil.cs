using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace SEngine
{
    public class SpringFontUtil
    {
        /// <summary>
        /// The content manager that font sheets load through.
        /// </summary>
        public static ContentManager content;

        public static void Init(ref ContentManager contentManager)
        {
            content = contentManager;
        }

        /// <summary>
        /// Unscaled size of one line of text: the sum of the glyph advances by the tallest glyph.
        /// Characters the font lacks take no space.
        /// </summary>
        public static Vector2 MeasureString(string text, SpringFont font)
        {
            Vector2 size = Vector2.Zero;
            SpringFontCharacter glyph;
            foreach (char c in text)
            {
                if (!font.Characters.TryGetValue(c, out glyph))
                    continue;
                size.X += glyph.Advance;
                size.Y = System.Math.Max(size.Y, glyph.Rect.Height + glyph.Offset.Y);
            }
            return size;
        }
    }
}
