/*
 * Shows an icon for a hero's primary skill type just above a wave marker. SetUp must run first: it
 * turns the icon on, fills DrawRect with the sprite region for the skill type and places the icon.
 * After that, UpdateSubWaveIcon advances the colour changes and DrawSubWaveIcon renders from
 * UISheetThree, but only while the icon is active, until Kill turns it off.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.LandBattles.landBattleEnemyData.UnitTypes;
using FendeMex.HeroInfo.HeroSpecials;
namespace FendeMex.LandBattles.landBattleEnemyData.LandBattlrWaves
{
    class SubWavePrimaryPowerIcon: GameObject
    {
        public void SetUp(HeroSkillPrimaryType heroskillprimarytype, Vector2 LocationOfWaveIcon)
        {
            bActive = true;

         // DrawRect is passed by reference and filled here. The height used for placement below
         // depends on it, so this call has to come before the position is set.
         HeroSpecialsLandBattle.GetHeroSkillPrimaryTypeToString(heroskillprimarytype,ref this.DrawRect);

            this.SetAlpha(false, 0.2f, 0f, 1f);
            this.scale = 1f;

            this.SetDrawOriginToCentre();

            this.vLocation = LocationOfWaveIcon;
            // Lifts the icon two of its own heights above the given point. For example, a rect 20
            // high with a Y multiplier of 1.5 ends up 60 units higher.
            this.vLocation.Y -= 2 * this.DrawRect.Height * Sengine.ScreenRatioUpwardsMultiplier.Y;

        }

        public void Kill()
        {
            this.bActive = false;
        }

        public void UpdateSubWaveIcon(float DeltaTime)
        {
            this.UpdateColours(DeltaTime);

        }

        public void DrawSubWaveIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (this.bActive)
            {
                this.Draw(pointspritebatch, AssetContainer.UISheetThree, Offset);
            }


        }
    }
}
