/*
 * Rebuilds a paragraph at a new width. The target string of each of its lines is joined with
 * single spaces into one text, and a new paragraph lays that text out with the given font and
 * width, keeping the source's location, line scale, frame scale and colour.
 */
using System.Collections.Generic;
using GalvoVio.Text;
using SEngine;
using SEngine.Text;

namespace FendeMex.GenericUI
{
    /// <summary>
    /// Lays a paragraph's text out again, left-justified, at a narrower width.
    /// </summary>
    static class TextReformatter
    {
        internal static ParagraphTeletext GetNarrowTextLeftJused(ParagraphTeletext paragraph, SpringFont font, int Width)
        {
            List<string> lines = new List<string>();
            foreach (TeleText line in paragraph.linemaker.teletext)
                lines.Add(line.TargetString);
            ParagraphTeletext narrow = new ParagraphTeletext(false);
            narrow.SetUpParagraph(paragraph.linemaker.vLocation, 0, font, paragraph.linemaker.scale, string.Join(" ", lines), "", false, false, paragraph.textframe.scale, 1, false, Width);
            narrow.linemaker.SetAllColours(paragraph.linemaker.GetColourAsVector3());
            return narrow;
        }
    }
}
