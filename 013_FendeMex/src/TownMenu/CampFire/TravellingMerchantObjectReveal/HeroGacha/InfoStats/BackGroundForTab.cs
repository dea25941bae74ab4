/*
 * Builds one fixed-size frame whose heading is the hero's display name from HeroNames, and draws
 * it at the slide offset of the info tab. Only the heading depends on the hero; every other frame
 * setting is a constant.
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
using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;
using FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.InfoStats
{
    class BackGroundForTab
    {
        GenericFrame_Revised frame;
        public BackGroundForTab(HEROTYPE herotype)
        {
            // Width 700 and height 1000, anchored at (512, 20); the remaining arguments are passed
            // as fixed values.
            frame = new GenericFrame_Revised(700, 1000, new Vector2(512, 20), 0, 0.0f, false, true);
            frame.SetHeading(HeroNames.GetHeroTypeToString(herotype));
        }
        public void UpdateBackGroundForTab()
        {

        }
        /// <summary>
        /// The whole frame moves with Offset, so it slides together with the other parts of the
        /// tab.
        /// </summary>
        public void DrawBackGroundForTab(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            frame.DrawGenericFrame_Revised(pointspritebatch, Offset);
        }
    }
}
