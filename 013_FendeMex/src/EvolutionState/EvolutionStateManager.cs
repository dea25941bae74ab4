/*
 * Builds the evolution screen from a space background, the falling beams and the hero evolve
 * graphics. The constructor turns off the premium currency display at once and sets a static flag
 * on LevelUpViewManager. Each frame updates the beams and the hero graphics, passing the player
 * only to the hero graphics. The background is never updated. Drawing runs from back to front:
 * space, then beams, then hero.
 */
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.LevelUpView;
using FendeMex.PremiumCurrency;
using FendeMex.GenericUI.UIData;

namespace FendeMex.EvolutionState
{
    class EvolutionStateManager
    {
        SpaceBG spaceBG;

        BeamsOfDreams beamsofdreams;

       HeroEvolveGFX herogfx;


        public EvolutionStateManager()
        {

            PremiumCurrencyManager.InstantDisable();
            spaceBG = new SpaceBG();

            beamsofdreams = new BeamsOfDreams();

            herogfx = new HeroEvolveGFX();

            // A static flag that stays set after this screen is built; this class never clears it.
            LevelUpViewManager.CheckEvolution_HackOnReturnToPreviousView = true;
        }

        public void UpdateEvolutionStateManager(float DeltaTime, Player player)
        {
            beamsofdreams.UpdateBeamsOfDreams(DeltaTime);

            herogfx.UpdateHeroEvolveGFX(DeltaTime, player);
        }

    


        public void DrawEvolutionStateManager(SpriteBatch pointspritebatch)
        {
            // Draw order sets layering, with the background first and the hero graphics last.
            spaceBG.DrawSpace(pointspritebatch);

            beamsofdreams.DrawBeamsOfDreams(pointspritebatch);

            herogfx.DrawHeroEvolveGFX(pointspritebatch);
        }
    }
}
