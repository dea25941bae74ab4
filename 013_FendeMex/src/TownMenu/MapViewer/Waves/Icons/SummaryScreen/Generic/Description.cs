/*
 * Keeps a summary screen's flavour text in a ParagraphTeletext that is completed in the
 * constructor, tinted gold and drawn 200 units below the caller's offset; Description holds
 * nothing.
 */
using Microsoft.Xna.Framework.Graphics;
using SEngine.Text;
using FendeMex.GenericUI;
using Microsoft.Xna.Framework;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic
{
    class Description
    {
        public Description()
        {

        }
    }

    /// <summary>
    /// Draws the flavour text on the Summary Screens.
    /// </summary>
    class DescriptionLB
    {

        public ParagraphTeletext paragraph;
        public Vector2 Pos;

        public DescriptionLB(string TextToWrite)
        {
            Pos = new Vector2(0f, 200f);

            paragraph = new ParagraphTeletext(false);
            paragraph.SetUpParagraph(Vector2.Zero, 0f, AssetContainer.RevisedPixelFont, AssetContainer.TextBoxTextSize, TextToWrite,
                "XXXXXXXXXXXXXXXXXXXXXXXXXX", false, false, 2f, 1f, false, -1f);

            // Completing the paragraph here lets the full text show from the first draw.
            paragraph.AutoCompleteParagraph();

            paragraph.linemaker.SetAllColours(ColourData.GoldTextColour);
        }

        public void Darken()
        {
            // Darkening scales the gold colour by 0.5, and this class has no call that brings back
            // full gold.
            paragraph.linemaker.SetAllColours(ColourData.GoldTextColour * 0.5f);
        }

        public void UpdateDescription(float DeltaTime)
        {
            paragraph.UpdateParagraphTeleText(DeltaTime);
        }

        public void DrawDescription(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset + Pos, true);
        }
    }
}
