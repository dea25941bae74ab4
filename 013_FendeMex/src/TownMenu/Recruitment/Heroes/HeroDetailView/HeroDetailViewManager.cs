/*
 * Owns the hero detail panel and slides it sideways with a float lerp between -512 and 0. Each
 * update advances the lerp, rebuilds Offset, updates the frame at MainOffset plus the slide,
 * applies any tapped hero, clears release taps in the left strip and reports whether the question
 * mark button was tapped. Both draw passes hand the same combined offset to the frame, and the
 * button is drawn in the second pass.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.HeroInfo;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView
{
    class HeroDetailViewManager
    {
        public HeroDetailViewFrame detailviewframe;
        SEngine.LerpHandler_Float lerper;
        Vector2 Offset;
        QuestionMarkButton questionmarkbutton;

        public HeroDetailViewManager(float ParentScale, Player player)
        {
            // TopOfTextPosition must be current before the question mark location below reads it,
            // so it is computed again here even if set before.
            FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView.HeroTextManager.SetTopPosition();
            this.detailviewframe = new HeroDetailViewFrame(ParentScale, player);

            lerper = new LerpHandler_Float();
            // Starts the panel sliding in from -512 to 0.
            LerpOn(false);
            questionmarkbutton = new QuestionMarkButton();
            // The button sits 108 units above the text top, scaled by the same ratio and
            // ultra-wide multipliers.
            questionmarkbutton.vLocation = new Vector2(180f, HeroTextManager.TopOfTextPosition - (108f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier));

        }

        public void LerpOn(bool LerpOff = false)
        {
            if (LerpOff)
            {
                lerper.SetLerp(false, 0f, -512f, 3f, true);
            }
            else
            {
                lerper.SetLerp(true, -512f, 0f, 3f, true);

            }
            // Offset is set at once, so any draw before the next update uses the lerp's starting
            // value.
            Offset = new Vector2(lerper.Value, 0);
        }

        public bool UpdateDetailViewManager(float DeltaTime, HEROTYPE herotypetapped, Player player,
            Vector2 MainOffset, float ExtraFromButtonsForDetailView)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(lerper.Value, 0);
            detailviewframe.UpdateDetailViewFrame(DeltaTime, player, MainOffset + Offset);
            // HEROTYPE.None means no hero was tapped this frame; the frame has already been
            // updated, so a new selection takes effect from the next update.
            if (herotypetapped != HEROTYPE.None)
            {
                detailviewframe.SelectNewHero(herotypetapped, player, ExtraFromButtonsForDetailView);
            }
            // Wipe taps in window because it's confusing
            if (player.player.touchinput.ReleaseTapArray[0].X < 200)
            {
                // Any code that reads ReleaseTapArray[0] after this call sees the far off-screen
                // point instead of a tap with X below 200.
                player.player.touchinput.ReleaseTapArray[0] = new Vector2(-1000, -1000);
            }
            // The button reads MultiTouchTapArray, not the release array wiped above, and gets the
            // slide offset so that it responds only once the slide has reached 0.
            bool OpenInfo = questionmarkbutton.UpdateQuestionMarkButton(player, Offset);
            return OpenInfo;
        }

        public void PreDrawDetailViewManager(SpriteBatch pointspritebatch,
            Vector2 MainOffset,
            HeroButtons.HeroSelectButtonManager herobuttons)
        {
            detailviewframe.PreDrawDetailViewFrame(pointspritebatch, MainOffset + Offset, herobuttons);
        }

        public void DrawDetailViewManager(SpriteBatch pointspritebatch, Vector2 MainOffset)
        {
            detailviewframe.DrawDetailViewFrame(pointspritebatch, MainOffset + Offset);
            questionmarkbutton.DrawQuestionMarkButton(pointspritebatch, MainOffset + Offset);
        }


    }
}
