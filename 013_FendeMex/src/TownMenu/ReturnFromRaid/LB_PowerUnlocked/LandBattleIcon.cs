/*
 * Draws a land-battle skill's icon, looked up by skill into DrawRect, centred at a fixed point and
 * scaled by 7, together with that skill's paragraph text.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine.Text;
using SEngine;
using FendeMex.HeroInfo.HeroSpecials;
using FendeMex.HeroInfo;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.ReturnFromRaid.LB_PowerUnlocked
{
    class LandBattleIcon : GameObject
    {
        ParagraphForNewSkill heroskilltext;
        public LandBattleIcon(HeroSkillPrimaryType skill)
        {
            HeroSpecialsLandBattle.GetHeroSkillPrimaryTypeToString(skill, ref DrawRect);
            base.SetDrawOriginToCentre();
            vLocation = new Vector2(512, 150 * Sengine.UltraWideSreenUpwardsMultiplier);
            heroskilltext = new ParagraphForNewSkill(skill);
            scale = 7.0f;
        }

        public void DrawLandBattleIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Offset is a copy. Zeroing X keeps only the caller's vertical slide, so any
            // horizontal offset passed in is ignored.
            Offset.X = 0;
            base.Draw(pointspritebatch, AssetContainer.UISheetThree, Offset, scale * Sengine.ScreenRationReductionMultiplier.Y, fAlpha);
            heroskilltext.DrawParagraphForNewSkill(pointspritebatch, Offset);
        }
    }
}
