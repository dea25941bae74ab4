/*
 * Groups the stat bars, a star row and a backing panel into one block of the hero info tab. The
 * constructor fills in the bars from type, ascension and evolution, with the star count taken from
 * the ascension level. DrawHeroStatBars shifts the offset by (700, 200) and draws the panel, then
 * the bars, then the stars slightly lower and to the left.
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
using FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView;
using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.InfoStats
{
    class HeroStatBars
    {
        HeroStatBarsMain herostatbars;
        HeroIconStarContainer herostarcontainer;
        GameObject BG;
        public HeroStatBars(HEROTYPE herotype, int AscensionLevel, int EvolutionLevel)
        {
            herostatbars = new HeroStatBarsMain();
            herostatbars.SetNewValues(herotype, AscensionLevel, EvolutionLevel);
            herostarcontainer = new HeroIconStarContainer(AscensionLevel);
            BG = new GameObject();
            BG.scale = 3;
            // An 84 by 48 panel from UISheet, drawn at 3 times that size.
            BG.DrawRect = new Rectangle(257 + 4, 386 + 3, 84, 48);

            BG.SetDrawOriginToCentre();
        }
        public void DrawHeroStatBars(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Offset += new Vector2(700, 200);
            // Replaces the centred origin from the constructor with (50, 19) on every draw, before
            // the panel is drawn.
            BG.DrawOrigin = new Vector2(50, 19);
            BG.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            // The panel and the bars share the same shifted offset, and the panel is drawn first
            // so the bars sit on top.
            herostatbars.DrawHeroStatBarsMain(pointspritebatch, Offset);
            // Moves the stars 30 upward-ratio units down and 15 left of the bars' anchor.
            Offset.Y += 30 * Sengine.ScreenRatioUpwardsMultiplier.Y;
            Offset.X -= 15;
            herostarcontainer.DrawHeroStars(pointspritebatch, Offset);
        }
    }
}
