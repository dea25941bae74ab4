/*
 * Wraps a teletext paragraph that reveals a given string in gold at scale 4 and draws it 160 units
 * above the offset it is given. Callers update it each frame and may call AutoCompleteParagraph to
 * push the reveal forward.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Text;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex
{
    class TextDisplay
    {
        
        public ParagraphTeletext paragraph;

        Vector2 VerticalOffset;


        public TextDisplay(string StringToDraw)
        {
            VerticalOffset = new Vector2(0, -160);

            
            paragraph = new ParagraphTeletext(false);
            paragraph.SetUpParagraph(new Vector2(0,0), 0, AssetContainer.RevisedPixelFont, 4, StringToDraw, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", false, false, 2, 1,false,-1);
            paragraph.linemaker.scale = 4;
            paragraph.linemaker.SetAllColours(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);
        }
        public void AutoCompleteParagraph()
        {
            if (!paragraph.ParagraphIsComplete)
            {
                // Advances the line maker by a fixed step of 10 instead of the frame's delta time,
                // and does nothing once the paragraph is complete.
                paragraph.linemaker.UpdateLineMaker(10);
            }
        }

        public void UpdateTextDisplay(float DeltaTime)
        {
            paragraph.UpdateParagraphTeleText(DeltaTime);
        }

        public void DrawTextDisplay(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset + VerticalOffset, true);
        }
    }
}
