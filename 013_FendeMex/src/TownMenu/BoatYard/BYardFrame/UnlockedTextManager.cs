/*
 * Prepares a gold-coloured, auto-completed paragraph of localized text and draws it at (512, 200)
 * plus the caller's offset. The default is text 2176. When the all-boats flag is set, a random
 * roll picks text 2177 one time in five and text 2178 otherwise.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Text;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.BoatYard.BYardFrame
{
    class UnlockedTextManager
    {
        public ParagraphTeletext paragraph;
        public UnlockedTextManager(Player player, bool IsForAllBoatsUnlocked = false)
        {
            Vector2 ParentVector = new Vector2(512, 200 * Sengine.ScreenRatioUpwardsMultiplier.Y);

            paragraph = new ParagraphTeletext(false);

            string TextToSay = Localization.GetText(2176);

            if (IsForAllBoatsUnlocked == true)
            {
                // Next(0, 5) returns 0 to 4, so rrr == 0 has a 1 in 5 chance.
                int rrr = Game1.Rnd.Next(0, 5);

                if (rrr == 0)
                {
                    TextToSay = Localization.GetText(2177);
                }
                else
                {
                    TextToSay = Localization.GetText(2178);
                }

            }

            paragraph.SetUpParagraph(Vector2.Zero, 0, AssetContainer.RevisedPixelFont, AssetContainer.TextBoxTextSize, TextToSay, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", false, false, 2.0f, 1, false);

            paragraph.AutoCompleteParagraph();

            paragraph.linemaker.SetAllColours(ColourData.GoldTextColour);


        }
        public void DrawParagraphTeletext(SpriteBatch pointspritebatch, Vector2 Offset)
        {

            paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset + new Vector2(512, 200), true);
        }

    }
}
