/*
 * Draws a TextBox's teletext paragraph inside a nine-slice speech bubble and records where the
 * bubble landed, so taps can be tested against it. Static setters hold the font, sheet and bubble
 * pieces that a box falls back on. The constructor reads the shared params' scale, and every draw
 * reads them again, so SetDefaultSpeechBubbleParams must run before the first draw. Each frame the
 * owner calls UpdateTextBoxWithAnchor and then DrawTextBoxWithAnchor, which sets TopLeft, Size and
 * ScreenRect. CheckTextBoxForTap and the two location getters read those values, so before the
 * first draw they hold zeros.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using GalvoVio.Text;

namespace PixelCharacter.Speech
{
    /// <summary>
    /// A teletext box inside a speech bubble whose tail points at an anchor. The font, sheet and
    /// bubble pieces shared by every box are set once at load.
    /// </summary>
    public class TextBoxWithAnchor
    {
        /// <summary>
        /// DefaultFont stands in at construction when no font is given, and DefaultTexture stands
        /// in at draw time when no texture is passed.
        /// </summary>
        static SpringFont DefaultFont;
        static Texture2D DefaultTexture;
        /// <summary>
        /// Every box draws its bubble from these shared pieces; a box has no params of its own.
        /// </summary>
        static SpeechBubbleParams DefaultParams;

        public static void SetSpringFontToUse(SpringFont font) { DefaultFont = font; }
        public static void SetTextureToUse(Texture2D texture) { DefaultTexture = texture; }
        public static void SetDefaultSpeechBubbleParams(SpeechBubbleParams sbparams) { DefaultParams = sbparams; }

        public TextBox textbox;
        /// <summary>
        /// Fixed at construction; a font passed to the draw replaces it for the text only.
        /// </summary>
        SpringFont font;

        SpeechDirection direction;
        bool DrawBubble;
        float BubbleScale;
        Color BubbleColour;

        //when set, the location given to the draw is where the tail points, otherwise it is the bubble's top left
        bool AnchorIsLocation;
        /// <summary>
        /// Used only when AnchorIsLocation is off. It centres the bubble across Location while the
        /// bubble's top edge stays at Location.Y.
        /// </summary>
        bool DrawFromCentre;

        //the bubble as last drawn, relative to the draw location, and on screen for taps
        Vector2 TopLeft, Size;
        /// <summary>
        /// Kept in screen units with the position and size cut to whole pixels, so it lines up with
        /// tap positions.
        /// </summary>
        Rectangle ScreenRect;

        public TextBoxWithAnchor(SpringFont _font, Vector2 Position, string text, bool SetToUpper, string WidthTemplate, bool FlashingCursorAtEnd, float TextScale, bool _DrawFromCentre = false, float LineHeightModifier = 1f)
        {
            font = _font != null ? _font : DefaultFont;
            textbox = new TextBox();
            //frame scale 0: the bubble's corners pad the text, so the paragraph's own frame adds nothing to its size
            textbox.SetUpTextBox(text, font, Position, WidthTemplate, TextScale, -1, FlashingCursorAtEnd, 0, LineHeightModifier, SetToUpper);
            DrawFromCentre = _DrawFromCentre;
            direction = SpeechDirection.None;
            DrawBubble = true;
            // If the shared params are not set yet, the scale is 1; a later positive scale from
            // SetSpeechBubbleDefaultParams replaces it.
            BubbleScale = DefaultParams != null ? DefaultParams.scale : 1f;
            BubbleColour = Color.White;
        }

        public void SetSpeechBubbleDefaultParams(SpeechDirection _direction, bool _DrawBubble = true, float _BubbleScale = -1f)
        {
            direction = _direction;
            DrawBubble = _DrawBubble;
            // Zero or a negative value keeps the current scale, which is why the default of -1
            // leaves it alone.
            if (_BubbleScale > 0)
            {
                BubbleScale = _BubbleScale;
            }
        }

        public void SetSpeechBubbleColour(Color colour)
        {
            BubbleColour = colour;
        }

        public void UseSpeechAnchorAsVLocation()
        {
            AnchorIsLocation = true;
        }

        public void UpdateTextBoxWithAnchor(float DeltaTime)
        {
            textbox.UpdateTextBox(DeltaTime);
        }

        public Vector2 GetTopLeftLocationOfSpeechBubble()
        {
            return TopLeft;
        }

        public Vector2 GetTopRightLocationOfSpeechBubble()
        {
            return TopLeft + new Vector2(Size.X, 0);
        }

        /// <summary>
        /// A tap on the bubble, widened by the padding, counts. With OnlyWhenComplete a tap on
        /// unfinished text shows the rest of it instead.
        /// </summary>
        public bool CheckTextBoxForTap(TouchInput touchinput, int PaddingX, int PaddingY, Vector2 Offset, bool ConsumeTap, bool OnlyWhenComplete)
        {
            // Rectangle is a struct, so this works on a copy and ScreenRect itself stays as drawn.
            // Inflate grows each side by the padding: a 100 by 40 bubble with PaddingX 10 and
            // PaddingY 5 becomes 120 by 50.
            Rectangle area = ScreenRect;
            area.Offset((int)Offset.X, (int)Offset.Y);
            area.Inflate(PaddingX, PaddingY);

            // The first tap inside the area decides the result. A negative X marks an empty or
            // spent slot, which is why consuming a tap moves it to -100000.
            for (int i = 0; i < touchinput.MultiTouchTapArray.Length; i++)
            {
                Vector2 tap = touchinput.MultiTouchTapArray[i];
                if (tap.X >= 0 && area.Contains((int)tap.X, (int)tap.Y))
                {
                    if (ConsumeTap)
                    {
                        touchinput.MultiTouchTapArray[i].X = -100000;
                    }
                    // A tap that finishes the text still returns false, and with ConsumeTap it is
                    // used up, so it takes a second tap to get true.
                    if (OnlyWhenComplete && !textbox.paragraph.ParagraphIsComplete)
                    {
                        textbox.AutoCompleteParagraph();
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }

        public void DrawTextBoxWithAnchor(SpringFont _font, Texture2D texture, SpriteBatch pointspritebatch, Vector2 Location, bool IsScreenSpace)
        {
            // At zero the box is hidden. A value between 0 and 1 draws a shorter bubble with no
            // text (see the check at the end).
            if (textbox.VerticalScale <= 0)
            {
                return;
            }
            if (!IsScreenSpace)
            {
                // From here Location is in screen units, so the bubble, the tail, ScreenRect and
                // the Automatic side test all use one space.
                Location = RenderMath.TranslateWorldSpaceToScreenSpace(Location);
            }
            if (texture == null) texture = DefaultTexture;
            SpeechBubbleParams p = DefaultParams;

            // The scaled origin is both the size of each corner slice and the padding around the
            // text. For example, origin (8,8) at scale 2 gives 16, and text 100 by 30 then gives
            // Size 132 by 62, or 132 by 31 at VerticalScale 0.5.
            Vector2 corner = p.origin * BubbleScale;
            Vector2 text = textbox.paragraph.textframe.WidthAndHeight;
            Size = new Vector2(text.X + corner.X * 2, (text.Y + corner.Y * 2) * textbox.VerticalScale);
            // Both tails are sized from the bottom-left pointer's rectangle.
            Vector2 tail = new Vector2(p.bottomleftPointer.Width, p.bottomleftPointer.Height) * BubbleScale;

            SpeechDirection dir = direction;
            if (dir == SpeechDirection.Automatic)
            {
                // Automatic is worked out again on every draw: an anchor in the left half of the
                // reference screen puts the bubble to the right, otherwise to the left.
                dir = Location.X < Sengine.HalfReferenceScreenRes.X ? SpeechDirection.Right : SpeechDirection.Left;
            }
            bool below = dir == SpeechDirection.Down || dir == SpeechDirection.DownRight || dir == SpeechDirection.DownLeft;
            // DownRight counts as below but not to the left, so it uses the bottom-left tail.
            bool ToTheLeft = dir == SpeechDirection.Left || dir == SpeechDirection.DownLeft;

            TopLeft = Vector2.Zero;
            if (AnchorIsLocation)
            {
                // With no direction, the bubble is centred on the anchor and no tail is drawn.
                if (dir == SpeechDirection.None) TopLeft = -Size * 0.5f;
                else
                {
                    // A bubble below starts one tail height under the anchor; a bubble above ends
                    // one tail height over it. For example, with tail height 12 and Size.Y 62,
                    // TopLeft.Y is -74.
                    TopLeft.Y = below ? tail.Y : -tail.Y - Size.Y;
                    // Up and Down centre the bubble on the anchor. For Right, the bubble's left
                    // edge sits corner.X left of the anchor, so the tail meets the bubble inside
                    // the bottom-left corner; Left mirrors this, with the right edge corner.X past
                    // the anchor.
                    if (dir == SpeechDirection.Up || dir == SpeechDirection.Down) TopLeft.X = -Size.X * 0.5f;
                    else TopLeft.X = ToTheLeft ? corner.X - Size.X : -corner.X;
                }
            }
            else if (DrawFromCentre)
            {
                TopLeft.X = -Size.X * 0.5f;
            }

            // pos is the bubble's top-left corner on screen, used by all slices, the text and
            // ScreenRect.
            Vector2 pos = Location + TopLeft;
            ScreenRect = new Rectangle((int)pos.X, (int)pos.Y, (int)Size.X, (int)Size.Y);

            if (DrawBubble)
            {
                Color clr = BubbleColour;
                // The middle strips stretch to fill whatever the fixed-size corners leave.
                float midW = Size.X - corner.X * 2, midH = Size.Y - corner.Y * 2;
                // Nine slices, row by row: the corners keep the corner size and the edges stretch
                // in one axis.
                DrawSlice(pointspritebatch, texture, p.topleft, pos, corner, clr, false);
                DrawSlice(pointspritebatch, texture, p.topmiddle, pos + new Vector2(corner.X, 0), new Vector2(midW, corner.Y), clr, false);
                DrawSlice(pointspritebatch, texture, p.topright, pos + new Vector2(Size.X - corner.X, 0), corner, clr, false);
                DrawSlice(pointspritebatch, texture, p.left, pos + new Vector2(0, corner.Y), new Vector2(corner.X, midH), clr, false);
                DrawSlice(pointspritebatch, texture, p.centercenter, pos + corner, new Vector2(midW, midH), clr, false);
                DrawSlice(pointspritebatch, texture, p.right, pos + new Vector2(Size.X - corner.X, corner.Y), new Vector2(corner.X, midH), clr, false);
                DrawSlice(pointspritebatch, texture, p.bottomleft, pos + new Vector2(0, Size.Y - corner.Y), corner, clr, false);
                DrawSlice(pointspritebatch, texture, p.bottommiddle, pos + new Vector2(corner.X, Size.Y - corner.Y), new Vector2(midW, corner.Y), clr, false);
                DrawSlice(pointspritebatch, texture, p.bottomright, pos + Size - corner, corner, clr, false);

                // The tail appears only when Location is the anchor and a direction is set.
                if (AnchorIsLocation && dir != SpeechDirection.None)
                {
                    //the tail's tip is the anchor; below the speaker the tail is turned upside down
                    Vector2 tailpos = new Vector2(ToTheLeft ? Location.X - tail.X : Location.X, below ? Location.Y : Location.Y - tail.Y);
                    // Up and Down centre the tail on the anchor, just as the bubble is centred.
                    if (dir == SpeechDirection.Up || dir == SpeechDirection.Down) tailpos.X -= tail.X * 0.5f;
                    // A bubble to the left uses the bottom-right pointer. A bubble below flips the
                    // tail so it points up at the anchor.
                    DrawSlice(pointspritebatch, texture, ToTheLeft ? p.bottomrightPointer : p.bottomleftPointer, tailpos, tail, clr, below);
                }
            }

            if (textbox.VerticalScale >= 1)
            {
                // The text starts inside the corner padding, so it sits within the bubble's frame.
                textbox.paragraph.DrawParagraphTeletext(_font != null ? _font : font, pointspritebatch, pos + corner, false);
            }
        }

        static void DrawSlice(SpriteBatch pointspritebatch, Texture2D texture, Rectangle source, Vector2 Position, Vector2 Size, Color clr, bool FlipVertically)
        {
            // The position goes through RenderMath.Reposition, and the slice's width and height
            // are multiplied by the factor RenderMath.Rescale returns for 1.
            Vector2 p = RenderMath.Reposition(Position);
            float s = RenderMath.Rescale(1f);
            pointspritebatch.Draw(texture, new Rectangle((int)p.X, (int)p.Y, (int)(Size.X * s), (int)(Size.Y * s)), source, clr, 0f, Vector2.Zero,
                FlipVertically ? SpriteEffects.FlipVertically : SpriteEffects.None, 0f);
        }
    }
}
