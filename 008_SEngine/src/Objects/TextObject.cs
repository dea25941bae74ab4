using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Objects
{
    /// <summary>
    /// A line of text with the GameObject's place, scale, colour and alpha. SetText measures it
    /// once, so drawing needs no measuring.
    /// </summary>
    public class TextObject : GameObject
    {
        public string stringToDraw = "";
        /// <summary>
        /// Unscaled size of the measured string.
        /// </summary>
        public Vector2 MeasuredStringSize;

        bool DropShadow = true;
        bool RightJustify;
        float VerticalAllignment;

        /// <summary>
        /// MeasureThis, when given, is measured instead of the text, so changing text keeps its place.
        /// </summary>
        public void SetText(string Text, SpringFont font, bool UpperCase = false, bool DropShadow = true, bool RightJustify = false, string MeasureThis = null)
        {
            stringToDraw = UpperCase ? Text.ToUpper() : Text;
            this.DropShadow = DropShadow;
            this.RightJustify = RightJustify;
            MeasuredStringSize = SpringFontUtil.MeasureString(MeasureThis ?? stringToDraw, font);
        }

        /// <summary>
        /// The share of the text's height drawn above vLocation: 0 top, 0.5 middle, 1 bottom.
        /// </summary>
        public void SetVerticalAllignment(float Allignment)
        {
            VerticalAllignment = Allignment;
        }

        public void DrawText(SpringFont font, SpriteBatch spritebatch, Vector2 Offset, bool CentreJustify = false)
        {
            DrawText(stringToDraw, font, Offset, scale, vLocation, GetColour(), fAlpha, spritebatch, CentreJustify, false);
        }

        public void DrawText(string Text, SpringFont font, Vector2 Offset, float Scale, Vector2 Location, Color colour, float Alpha, SpriteBatch spritebatch, bool CentreJustify, bool UpperCase)
        {
            Vector2 position = Location + Offset;
            position.Y -= MeasuredStringSize.Y * Scale * VerticalAllignment;
            if (CentreJustify)
                position.X -= MeasuredStringSize.X * Scale * 0.5f;
            TextFunctions.DrawTextWithDropShadow(Text, Scale, position, colour, Alpha, font, spritebatch, DropShadow, RightJustify, UpperCase);
        }
    }
}
