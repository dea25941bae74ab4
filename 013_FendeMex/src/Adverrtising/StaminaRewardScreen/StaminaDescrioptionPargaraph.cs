/*
 * Builds a localized, gold-coloured sentence about how much stamina was granted and draws it at a
 * fixed point shifted by the caller's offset. The wording depends on whether the granted amount
 * equals the amount that would have been given without a cap. AutoCompleteParagraph runs at
 * construction, and updates and draws pass straight through to the paragraph.
 */
using SEngine.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Adverrtising.StaminaRewardScreen
{
    class StaminaDescrioptionPargaraph
    {
        public ParagraphTeletext paragraph;
        public Vector2 Pos;

        public StaminaDescrioptionPargaraph(int StaminaGiven, int AmmountToGoveWithoutCap)
        {

            string Text1 = SEngine.Localization.Localization.GetText(52);
            string StaminaGivenText = SEngine.Localization.Localization.GetText(53);
            string Text2 = SEngine.Localization.Localization.GetText(54);
            string Final;
            // Equal amounts give Text1 + number + suffix, e.g. 5 of 5 yields Text1 "5" suffix;
            // otherwise Text2 goes after Text1, e.g. 3 of 5 yields Text1 Text2 "3" suffix.
            if (StaminaGiven == AmmountToGoveWithoutCap)
            {
                Final = Text1 + StaminaGiven.ToString() + StaminaGivenText;
            }
            else
            {
                Final = Text1 + Text2 + StaminaGiven.ToString() + StaminaGivenText;
            }

            Pos = new Vector2(512f, 200);
            paragraph = new ParagraphTeletext(false);
            paragraph.SetUpParagraph(
                Vector2.Zero,
                0,
                AssetContainer.RevisedPixelFont,
                AssetContainer.TextScaleFour,
                Final,
                "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", false
                );
            paragraph.AutoCompleteParagraph();
            paragraph.linemaker.SetAllColours(GenericUI.ColourData.GoldTextColour);
        }

        public void UpdateStaminaDescrioptionPargaraph(float DeltaTime)
        {
            paragraph.UpdateParagraphTeleText(DeltaTime);
        }
        public void DrawStaminaDescrioptionPargaraph(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            paragraph.DrawParagraphTeletext(
                AssetContainer.RevisedPixelFont,
                pointspritebatch,
                Offset + Pos, true);
        }

    }
}
