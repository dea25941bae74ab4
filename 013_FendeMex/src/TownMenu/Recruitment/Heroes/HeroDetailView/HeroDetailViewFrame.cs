/*
 * Draws the recruitment hero detail panel: a frame sprite anchored to the bottom of the screen, a
 * filler behind it, the scrolling hero text and three stat bars. SelectNewHero passes the same
 * hero to the text manager and to the stat bars, and Update drives the text. Drawing is split into
 * two passes: PreDraw lays down the filler, the text and the hero buttons, and Draw then paints
 * the frame and the bars over them. Each method adds the caller's Offset to vLocation, so the
 * whole panel moves together.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Objects;
using FendeMex.HeroInfo;
using FendeMex.GenericUI;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.Economy;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView
{
    class HeroDetailViewFrame : SEngine.GameObject
    {





        /// <summary>
        /// Public so callers can reach its drag controller; PreDraw reads CurrentOffset.Y from it
        /// to scroll the hero buttons.
        /// </summary>
        public HeroTextManager herotextmangr;
        HeroStatBarsMain herostatbars;
        FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons.CremeHoleFiller holefiller;

        public HeroDetailViewFrame(float ParentScale, Player player)
        {

            // The location is raised by the frame height, and the DrawOrigin is set so as
            // to anchor it to the bottom of the screen.
            vLocation = new Vector2(0, 61);
            DrawRect = new Rectangle(863, 778, 73, 176);
            // With a DrawRect height of 176, Y becomes 61 + 176 = 237; a ParentScale of 2 then
            // puts the location at (0, 474).
            vLocation.Y += DrawRect.Height;
            vLocation *= ParentScale;// scaling first
            DrawOrigin.Y = DrawRect.Height;
            this.scale = ParentScale;
            holefiller = new FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons.CremeHoleFiller(ParentScale);



            // The filler's vertical scale serves as the full height of the scroll box, so the
            // filler must be created first; the text zone is the frame size times the scale.
            herotextmangr = new HeroTextManager(HEROTYPE.None, player, holefiller.vScale.Y, vLocation, new Vector2(DrawRect.Width, DrawRect.Height) * scale);
            herostatbars = new HeroStatBarsMain();

        }
        public void SelectNewHero(HEROTYPE herotype, Player player, float ExtraFromButtonsForDetailView)
        {
            herotextmangr.SelectNewHero(herotype, player, ExtraFromButtonsForDetailView);
            herostatbars.SetNewValues(herotype, player);
        }







        public void UpdateDetailViewFrame(float DeltaTime, Player player, Vector2 Offset)
        {
            herotextmangr.UpdateHeroTextManager(DeltaTime, player, vLocation + Offset);
            herostatbars.UpdateHeroStatBarsMain();

        }

        public void PreDrawDetailViewFrame(SpriteBatch pointspritebatch, Vector2 Offset, HeroButtons.HeroSelectButtonManager herobuttons)
        {
            holefiller.DrawCremeHoleFiller(pointspritebatch, vLocation + Offset);


            herotextmangr.DrawHeroTextManager(pointspritebatch, Vector2.Zero + Offset, new Vector2(0, herobuttons.ExtraDrawHeight + HeroButtons.HeroSelectButtonManager.ExtraYForText));
            // The buttons get the text's current drag Y, so they scroll in step with the text.
            herobuttons.DrawHeroButtonManager(pointspritebatch, Offset, this.herotextmangr.herotextdragcontroller.CurrentOffset.Y);
        }

        public void DrawDetailViewFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The vertical scale also takes in the ultra-wide and screen ratio multipliers, while
            // the horizontal scale is ParentScale alone.
            Draw(pointspritebatch, AssetContainer.UISheet, Offset,
                new Vector2(this.scale, this.scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier * Sengine.ScreenRatioUpwardsMultiplier.Y));


            // The bars sit at PowerSummary.HeightForPowerBars, which the HeroStatBarsMain
            // constructor sets up if it is still zero.
            herostatbars.DrawHeroStatBarsMain(pointspritebatch, Offset + FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons.PowerSummary.HeightForPowerBars);
        }
    }
}
