/*
 * Assembles a hero icon from an empty frame, a star row for the given rank and the hero's
 * portrait. Drawing is split in two. DrawHeroVersion paints the frame, and PostDrawHeroVersion
 * paints stars and portrait on top. A caller can therefore draw extra layers, such as the EX badge
 * in HeroWeaponIcon, between them.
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

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.Icon
{
    class HeroVersion
    {
        HeroPortrait heroportrait;
        public HeroIconFrame iconframe;
        HeroIconStarContainer herostarcontainer;
        public HEROTYPE herotype;

        public HeroVersion(HEROTYPE herotype, int Rank, bool Ex
            )
        {
            iconframe = new HeroIconFrame(EVOLUTIONTYPE.None, false);
            herostarcontainer = new HeroIconStarContainer(Rank);
            heroportrait = new HeroPortrait(herotype, EVOLUTIONTYPE.None);
            // Fits the portrait inside a 60 by 60 box and keeps its aspect ratio. A 20 by 30 frame
            // gives min(3, 2) = 2.
            heroportrait.scale = Math.Min(60f / heroportrait.DrawRect.Width, 60f / heroportrait.DrawRect.Height);
            // Caps the upscaling at 3. A 10 by 10 frame would give 6 but is drawn at 3.
            heroportrait.scale = Math.Min(heroportrait.scale, 3);
        }

        public void UpdateHeroVersion()
        {

        }

        public void DrawHeroVersion(Vector2 Location, SpriteBatch pointspritebatch)
        {
            iconframe.DrawHeroIconFrame(pointspritebatch, Location);
        }

        /// <summary>
        /// Must be called after DrawHeroVersion, or the frame would cover the stars and portrait.
        /// </summary>
        public void PostDrawHeroVersion(Vector2 Location, SpriteBatch pointspritebatch)
        {
            herostarcontainer.DrawHeroStars(pointspritebatch, Location);
            heroportrait.DrawHeroPortrait(pointspritebatch, Location);
        }
    }
}
