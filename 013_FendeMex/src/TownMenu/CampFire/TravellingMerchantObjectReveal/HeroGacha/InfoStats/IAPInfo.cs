/*
 * Picks an explanatory paragraph from hero rank and collection state, and draws it under a
 * localized heading. A rank above 0 puts formatted text 2161 with the rank in front of text 2162.
 * If the player has ever found this hero, that whole text is replaced by text 2163.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.Weapons;
using SEngine;
using SEngine.Localization;
using FendeMex;
using SEngine.Text;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.InfoStats
{
    class IAPInfo
    {
        public ParagraphTeletext paragraph_IAPDescription;
        public ParagraphTeletext paragraph_IAPDescription_HEADING;
        public IAPInfo(HEROTYPE herotype, Player player, int Rank)
        {
            string IAPText = "";
            // A rank of 0 or less skips the formatted prefix, leaving only text 2162. Rank 3 gives
            // text 2161 formatted with 3, followed by text 2162.
            if (Rank > 0)
            { 
                IAPText = string.Format(Localization.GetText(2161), Rank); }

            IAPText += Localization.GetText(2162);

            // herotype is cast to an int index into herostatuses, so each HEROTYPE value needs a
            // matching entry.
            if (player.herostatusinfo.herostatuses[(int)herotype].Getherocollectedstatus() != HeroCollectedState.NeverBeenFound)
            { 
                IAPText = Localization.GetText(2163);
            }

            paragraph_IAPDescription = new ParagraphTeletext(false);
            // The body is given a longer placeholder string than the heading and is drawn at
            // TextBoxTextSize rather than TextScaleFour.
            paragraph_IAPDescription.SetUpParagraph(new Vector2(), 0, AssetContainer.RevisedPixelFont, AssetContainer.TextBoxTextSize, IAPText,
                "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", false, false, 2, 1, false, -1);
            paragraph_IAPDescription.AutoCompleteParagraph();
            paragraph_IAPDescription.linemaker.SetAllColours(ColourData.DarkerGoldTextColour);
            paragraph_IAPDescription.linemaker.scale = AssetContainer.TextBoxTextSize;


            paragraph_IAPDescription_HEADING = new ParagraphTeletext(false);
            paragraph_IAPDescription_HEADING.SetUpParagraph(new Vector2(), 0, AssetContainer.RevisedPixelFont, AssetContainer.TextBoxTextSize, Localization.GetText(2164),
                "XXXXXXXXXXXXXXXXXXXXXXXXXXX", false, false, 2, 1, false, -1);
            paragraph_IAPDescription_HEADING.AutoCompleteParagraph();
            paragraph_IAPDescription_HEADING.linemaker.SetAllColours(ColourData.GoldTextColour);
            paragraph_IAPDescription_HEADING.linemaker.scale = AssetContainer.TextScaleFour;

        }
        public void DrawIAPInfo(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The block starts at (512, 550) from the tab offset, and the body is drawn 40 units
            // below the heading.
            Offset.X += 512;
            Offset.Y += 550;
            paragraph_IAPDescription_HEADING.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset, true);
            Offset.Y += 40;
            paragraph_IAPDescription.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset, true);
        }
    }
}
