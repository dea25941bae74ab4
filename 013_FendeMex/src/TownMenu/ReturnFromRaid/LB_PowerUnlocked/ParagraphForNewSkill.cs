/*
 * Builds a gold paragraph of localized text for one of three land-battle skills and completes it
 * at once. It is then drawn at a fixed horizontal position, moved down from the caller's offset.
 */
using Microsoft.Xna.Framework.Graphics;
using SEngine.Text;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.LandBattles;
using HeroSpecials = FendeMex.HeroInfo.HeroSpecials;

namespace FendeMex.TownMenu.ReturnFromRaid.LB_PowerUnlocked
{
    class ParagraphForNewSkill
    {
        ParagraphTeletext paragraph;
        public ParagraphForNewSkill(HeroSpecials.HeroSkillPrimaryType skill)
        {
            paragraph = new ParagraphTeletext(false);
            // Any skill other than the three cases keeps this single space.
            string text = " ";


            switch (skill)
            {
                case HeroSpecials.HeroSkillPrimaryType.Critical:
                    {
                        text = Localization.GetText(1533);
                    }
                    break;
                case HeroSpecials.HeroSkillPrimaryType.Evade:
                    {
                        text = Localization.GetText(1534);
                    }
                    break;
                case HeroSpecials.HeroSkillPrimaryType.SpeedUpBar:
                    {
                        text = Localization.GetText(1535);
                    }
                    break;               
            }
            paragraph.SetUpParagraph(new Vector2(0, 80), 0.0f, AssetContainer.RevisedPixelFont, AssetContainer.TextScaleFour, text, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX",false, false, 2f,1,false, -1); ;
            // The paragraph is completed at once, then its lines are recoloured gold.
            paragraph.AutoCompleteParagraph();
            paragraph.linemaker.SetAllColours(ColourData.GoldTextColour);
        }

        public void DrawParagraphForNewSkill(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Offset is a copy. X is fixed at 512 and Y is moved down 200 from the caller's slide.
            Offset.X = 512;
            Offset.Y += 200;
            paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset, true);
        }
    }
}
