/*
 * Draws a hero skill's icon at level 1 from UISheetThree, taking its source rectangle from the
 * land battle power-up data, centring its origin and then moving the origin by (-25, 25).
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using FendeMex.HeroInfo;
using HeroSpecials = FendeMex.HeroInfo.HeroSpecials;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroIcons
{
    class LandBattleSkillIcon : SEngine.GameObject
    {
        public LandBattleSkillIcon(HEROSKILL heroskill)
        {
            Vector3 DrawOrigins = Vector3.Zero;
            HeroSpecials.landBattlePowerUpData.GetDescriptorForThisPowerUp(heroskill, 1, ref DrawOrigins, ref DrawRect);
            scale = 1.0f;
            SetDrawOriginToCentre();
            this.DrawOrigin += new Vector2(-25, 25);


        }
        public void DrawSkillIcon(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, AssetContainer.UISheetThree, Offset);

        }
    }
}
