/*
 * Wraps a string into lines that fit a measured width and hands them to a TeletextLineMaker, which
 * reveals and draws them, with a TextFrame sized around the result. One of the SetUpParagraph
 * overloads must run first: it builds the line maker and the frame, and the update, draw, height
 * and line-count members all go through the line maker it creates. The two overloads share the
 * wrapping and frame set-up and differ only in how a string is measured.
 */
using System;
using System.Collections.Generic;
using GalvoVio.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Text
{
    /// <summary>
    /// A block of text wrapped to the width of a template string ('~' breaks a line) and revealed
    /// letter by letter by its line maker, with an optional frame behind it.
    /// </summary>
    public class ParagraphTeletext
    {
        /// <summary>
        /// Gap in unscaled units between the text and the frame edge; it is multiplied by the frame
        /// scale both when sizing the frame and when placing it.
        /// </summary>
        const float FramePadding = 10f;

        public TeletextLineMaker linemaker;
        public TextFrame textframe;

        bool HasFrame;
        bool CentreJustify;

        public ParagraphTeletext(bool HasFrame)
        {
            this.HasFrame = HasFrame;
        }

        /// <summary>
        /// True before any set-up, since there is no line maker yet to wait on.
        /// </summary>
        public bool ParagraphIsComplete
        {
            get { return linemaker == null || linemaker.ParagraphComplete; }
        }

        /// <summary>
        /// Reads the line maker, so it needs a SetUpParagraph call first.
        /// </summary>
        public int Numberoflines
        {
            get { return linemaker.GetNumberOfLines(); }
        }

        public void SetUpParagraph(Vector2 Position, float LinesPerPage, SpringFont font, float Scale, string Text, string WidthTemplate, bool Animate, bool FlashingCursorAtEnd = false, float FrameScale = 2, float LineHeightModifier = 1, bool CentreJustify = false, float ForceWidth = -1)
        {
            // Width is kept in unscaled font units: a forced width of 300 at Scale 1.5 becomes
            // 200, the same units the measuring delegate returns, and it is multiplied back by
            // Scale when the frame is sized.
            float width = ForceWidth > 0 ? ForceWidth / Scale : SpringFontUtil.MeasureString(WidthTemplate, font).X;
            List<string> lines = WrapText(Text, width, s => SpringFontUtil.MeasureString(s, font).X);
            linemaker = new TeletextLineMaker(lines, font, FlashingCursorAtEnd, true, LineHeightModifier, Scale);
            SetUp(Position, LinesPerPage, Scale, width, FrameScale, Animate, CentreJustify);
        }

        public void SetUpParagraph(Vector2 Position, float LinesPerPage, SpriteFont font, float Scale, string Text, string WidthTemplate, bool Animate, bool FlashingCursorAtEnd = false, float FrameScale = 2, float LineHeightModifier = 1, bool CentreJustify = false, float ForceWidth = -1)
        {
            float width = ForceWidth > 0 ? ForceWidth / Scale : font.MeasureString(WidthTemplate).X;
            List<string> lines = WrapText(Text, width, s => font.MeasureString(s).X);
            linemaker = new TeletextLineMaker(lines, font, FlashingCursorAtEnd, true, LineHeightModifier, Scale);
            SetUp(Position, LinesPerPage, Scale, width, FrameScale, Animate, CentreJustify);
        }

        void SetUp(Vector2 Position, float LinesPerPage, float Scale, float Width, float FrameScale, bool Animate, bool CentreJustify)
        {
            this.CentreJustify = CentreJustify;
            linemaker.vLocation = Position;
            // A fractional page size is truncated, so 2.7 allows two lines; zero or less skips
            // setting a limit.
            if (LinesPerPage > 0)
                linemaker.SetLineLimit_BeforeScroll((int)LinesPerPage);
            textframe = new TextFrame();
            textframe.scale = FrameScale;
            // Padding is added on both sides of both axes: with Width 200, Scale 1.5 and
            // FrameScale 2 the frame is 300 + 40 = 340 wide.
            textframe.WidthAndHeight = new Vector2(Width * Scale, linemaker.calculatTotalHeight()) + new Vector2(FramePadding * FrameScale * 2);
            // Without animation the whole paragraph is shown at once.
            if (!Animate)
                linemaker.AutoCompleteLineMaker();
        }

        /// <summary>
        /// Splits on '~' and then on spaces, so no line measures wider than Width.
        /// </summary>
        static List<string> WrapText(string Text, float Width, Func<string, float> Measure)
        {
            List<string> lines = new List<string>();
            // Each '~' part starts a new line and always yields at least one line, so "a~~b" gives
            // three lines with an empty one in the middle.
            foreach (string part in Text.Split('~'))
            {
                string line = "";
                foreach (string word in part.Split(' '))
                {
                    string longer = line.Length == 0 ? word : line + " " + word;
                    // The length check lets a single word wider than Width stand alone on its line
                    // instead of leaving an empty line before it.
                    if (line.Length > 0 && Measure(longer) > Width)
                    {
                        lines.Add(line);
                        line = word;
                    }
                    else
                        line = longer;
                }
                lines.Add(line);
            }
            return lines;
        }

        public void UpdateParagraphTeleText(float DeltaTime)
        {
            linemaker.UpdateLineMaker(DeltaTime);
            linemaker.UpdateColours(DeltaTime);
            textframe.UpdateColours(DeltaTime);
        }

        public void AutoCompleteParagraph()
        {
            linemaker.AutoCompleteLineMaker();
        }

        public float GetHeightOfParagraph()
        {
            return linemaker.calculatTotalHeight();
        }

        public void DrawParagraphTeletext(SpringFont font, SpriteBatch spritebatch, Vector2 Offset, bool CentreJustify = false)
        {
            // The stored flag is OR'd in, so a paragraph set up centred stays centred whatever the
            // caller passes.
            linemaker.DrawLineMaker(linemaker.vLocation, font, spritebatch, Offset, CentreJustify || this.CentreJustify);
        }

        public void DrawParagraphTeletext(SpringFont font, SpriteBatch spritebatch, Texture2D HUDSheet, float VerticalScale, Vector2 Offset, bool DrawText, bool CentreJustify)
        {
            // The frame draws first so the text lands over it.
            DrawFrame(spritebatch, Offset, VerticalScale);
            if (DrawText)
                DrawParagraphTeletext(font, spritebatch, Offset, CentreJustify);
        }

        public void DrawParagraphTeletext(SpriteFont font, SpriteBatch spritebatch, Texture2D HUDSheet, float VerticalScale, Vector2 Offset, bool DrawText, bool CentreJustify)
        {
            DrawFrame(spritebatch, Offset, VerticalScale);
            if (DrawText)
                linemaker.DrawLineMaker(linemaker.vLocation, font, spritebatch, Offset, CentreJustify || this.CentreJustify);
        }

        void DrawFrame(SpriteBatch spritebatch, Vector2 Offset, float VerticalScale)
        {
            // Shifting back by the scaled padding puts the text FramePadding * scale inside the
            // frame's top-left corner, matching the padding added to the frame size.
            if (HasFrame)
                textframe.DrawTextFrame(spritebatch, linemaker.vLocation + Offset - new Vector2(FramePadding * textframe.scale), VerticalScale);
        }
    }
}
