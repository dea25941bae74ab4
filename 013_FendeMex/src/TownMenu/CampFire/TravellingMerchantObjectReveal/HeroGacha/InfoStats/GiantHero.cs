/*
 * Shows a large hero portrait on the info tab. The constructor sizes the portrait to fit a 200
 * unit box and places it at a fixed spot, and drawing adds the tab's slide offset.
 */
using System;
using System.Linq;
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
using FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.InfoStats;
using FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.InfoStats
{
    class GiantHero
    {
        HeroPortrait heroportrait;


        public GiantHero(HEROTYPE herotype)
        {
            heroportrait = new HeroPortrait(herotype, EVOLUTIONTYPE.None);

            int Size = 200;
            // The float cast keeps the division from being done in integers. A 40 by 50 frame
            // gives min(5, 4) = 4, which fits the box with the aspect ratio kept.
            heroportrait.scale = Math.Min(Size / (float)heroportrait.DrawRect.Width, Size / (float)heroportrait.DrawRect.Height);
            // The cap of 20 limits how far very small frames can be enlarged; a 5 by 5 frame would
            // give 40 but is drawn at 20.
            heroportrait.scale = Math.Min(heroportrait.scale, 20);

            // Places the portrait at (200, 400), that is one box width across and two down.
            heroportrait.vLocation = new Vector2(
                Size, 
                (float)Size * 2);
        }
        public void UpdateGiantHero()
        {

        }
        public void DrawGiantHero(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            heroportrait.DrawHeroPortrait(pointspritebatch, Offset);
        }
    }
}
