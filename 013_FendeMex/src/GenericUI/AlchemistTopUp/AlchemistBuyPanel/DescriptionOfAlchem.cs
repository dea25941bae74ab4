/*
 * Builds the offer text for the alchemist panel once, at construction, and draws it afterwards.
 * The text depends on the offer's spend location (boat seat, new boat or anything else) and on
 * whether the player can afford it. Affordable versions put the cost into the localized text;
 * unaffordable ones do not. The paragraph is completed and coloured gold right after setup.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Newtonsoft.Json;
using SEngine;
using SEngine.Text;
using FendeMex.Annalytics.gpgs;
using Localization = SEngine.Localization;

namespace FendeMex.GenericUI.AlchemistTopUp.AlchemistBuyPanel
{
    class DescriptionOfAlchem
    {
        ParagraphTeletext paragraph;

        public DescriptionOfAlchem(bool CanAfford)
        {
            paragraph = new ParagraphTeletext(false);

            // Every branch below replaces this value.
            string OfferString = " ";

            if(AlchemistTopUpButton.acdc.spendloc == LocationOfSpend.BoatSeat)
            {
                if(CanAfford)
                {
                    // The cost from GetHCS fills the format placeholder of the localized text; the
                    // other two affordable branches do the same.
                    OfferString = string.Format(Localization.Localization.GetText(449),AlchemistTopUpButton.acdc.GetHCS());
                }
                else
                {
                    OfferString = Localization.Localization.GetText(451);
                }
            }
            else if (AlchemistTopUpButton.acdc.spendloc == LocationOfSpend.NewBoat)
            {
                if(CanAfford)
                {
                    OfferString = string.Format(Localization.Localization.GetText(452), AlchemistTopUpButton.acdc.GetHCS());
                }
                else
                {
                    OfferString = Localization.Localization.GetText(454);
                }

            }
            else
            {
                if(CanAfford)
                {
                    OfferString = string.Format(Localization.Localization.GetText(455), AlchemistTopUpButton.acdc.GetHCS());
                }
                else
                {
                    OfferString = Localization.Localization.GetText(457);
                }
            }


            // Setup must come first, since the completion and colouring calls below act on the
            // paragraph it builds.
            paragraph.SetUpParagraph(new Vector2(0f, 80f), 0f, AssetContainer.RevisedPixelFont, AssetContainer.TextScaleFour, OfferString, "XXXXXXXXXXXXXX",false,false,2f);

            paragraph.AutoCompleteParagraph();

            paragraph.linemaker.SetAllColours(ColourData.GoldTextColour);

        

        }

        public void UpdateDescriptionOfAlchem()
        {

        }

        public void DrawDescriptionOfAlchem(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset, true);
        }

    }
}
