/*
 * Builds two text blocks for the hero info tab once, when constructed. The body lists the heading
 * of each of the hero's skills, and the heading is localized text 2761 followed by ":~". Both are
 * completed at once and coloured gold, and drawing only positions them relative to the tab offset.
 */
using System;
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
    class HeroDescription
    {
        public ParagraphTeletext paragraphHeading;
        public ParagraphTeletext paragraph;
        public HeroDescription(HEROTYPE herotype, Player player)
        {
            HeroInfoPack info = HeroData.GetHeroInfo(herotype);

            string FullString = "";

            // Each skill heading is followed by "~". Two skills give "A~B~", with a trailing
            // marker after the last entry.
            for (int i = 0; i < info.heroskills.Count; i++)
            {
                FullString += HeroSpecials_Descriptions.GetHEROSKILLToHeading(info.heroskills[i].heroskill);
                FullString += "~";
            }

            // With no skills, the heading for HEROSKILL.None is used so the body is never empty.
            if (info.heroskills.Count == 0)
            {
                FullString += HeroSpecials_Descriptions.GetHEROSKILLToHeading(HEROSKILL.None);
            }
            // Upper-casing runs after the list is built, so it applies to every heading, including
            // the None fallback.
            FullString = FullString.ToUpper();
            paragraph = new ParagraphTeletext(false);
            paragraph.SetUpParagraph(new Vector2(), 0, AssetContainer.RevisedPixelFont, AssetContainer.TextBoxTextSize, FullString,
                "XXXXXXXXXXXXXXXXXXXXXXXXXXX", false, false, 2, 1, false, -1);
            paragraph.AutoCompleteParagraph();
            // The body uses the darker gold and the heading below uses the brighter gold; both use
            // TextScaleFour.
            paragraph.linemaker.SetAllColours(ColourData.DarkerGoldTextColour);
            paragraph.linemaker.scale = AssetContainer.TextScaleFour;


            paragraphHeading = new ParagraphTeletext(false);
            paragraphHeading.SetUpParagraph(new Vector2(), 0, AssetContainer.RevisedPixelFont, AssetContainer.TextBoxTextSize, Localization.GetText(2761) + ":~",
                "XXXXXXXXXXXXXXXXXXXXXXXXXXX", false, false, 2, 1, false, -1);
            paragraphHeading.AutoCompleteParagraph();
            paragraphHeading.linemaker.SetAllColours(ColourData.GoldTextColour);
            paragraphHeading.linemaker.scale = AssetContainer.TextScaleFour;

        }
        public void UpdateHeroDescription()
        {

        }
        public void DrawHeroDescription(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Offset is a struct copy, so these shifts affect only this call. At an upward ratio
            // of 1, the heading lands at (670, 320) from the caller's offset and the body 40 units
            // lower.
            Offset.X += 670;
            Offset.Y += 220 + (100 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            paragraphHeading.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset, true);
            Offset.Y += 40;
            paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset, true);
        }
    }
}
