using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// A glyph: its rectangle on its sheet, the gap after it and its draw offset, in texels.
    /// </summary>
    public class SpringFontCharacter
    {
        public char Character;
        public Rectangle Rect;
        public float Spacing;
        public Vector2 Offset;
        public float Kerning;
        public Texture2D Texture;

        public SpringFontCharacter(char Character, Rectangle Rect, float Spacing, float XOffset, float YOffset, float Kerning)
        {
            this.Character = Character;
            this.Rect = Rect;
            this.Spacing = Spacing;
            Offset = new Vector2(XOffset, YOffset);
            this.Kerning = Kerning;
        }

        /// <summary>
        /// How far the pen moves after this glyph.
        /// </summary>
        public float Advance
        {
            get { return Rect.Width + Spacing + Kerning; }
        }
    }
}
