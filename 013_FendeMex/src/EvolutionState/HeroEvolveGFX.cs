/*
 * Runs the hero evolution animation. The hero portrait eases down from Y 20 toward Y 520, and a
 * soul spinner starts its transition once the portrait passes Y 400. When the spinner reports it
 * has finished, the evolved portrait fades in, the old one fades out and the heading is started. A
 * dual sine oscillator bobs the portraits and spinner together. Drawing layers the old hero, then
 * the spinner, then the evolved hero, then the heading.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.HeroInfo;
using FendeMex.LevelUpView;

namespace FendeMex.EvolutionState
{
    class HeroEvolveGFX
    {
        GenericUI.UIData.HeroSoulSpinner souldspinner;

     
        Vector2 Position;
        float Speed;

        GameObject NonEvolvedHero;
        GameObject EvolvedHero;

        bool Started = false;

        /// <summary>
        /// Set through ref by both portrait lookups. Both hero objects draw with whatever texture
        /// the second lookup leaves here.
        /// </summary>
        Texture2D texturetodrawherowith;

        public HeroEvolveGFX()
        {
           
            souldspinner = new GenericUI.UIData.HeroSoulSpinner(LevelUpViewManager.CostInHSForEvolve,false);
            Speed = 200;
            Position = new Vector2(512, 20);

            NonEvolvedHero = new GameObject();
            EvolvedHero = new GameObject();

            // Same hero id for both portraits; only the last argument differs, false here and true
            // for EvolvedHero.
            NonEvolvedHero.DrawRect = HeroData.GetHeroPortraitRectangle((HEROTYPE)LevelUpViewManager.HeroIDForEvolve,
                                                                             ref texturetodrawherowith,
                                                                        false);
            EvolvedHero.DrawRect = HeroData.GetHeroPortraitRectangle((HEROTYPE)LevelUpViewManager.HeroIDForEvolve,
                                                                            ref texturetodrawherowith,
                                                                true);

            NonEvolvedHero.SetDrawOriginToCentre();
            // After centring, the Y origin moves to the rect's full height, so Position marks the
            // bottom centre of the portrait.
            NonEvolvedHero.DrawOrigin.Y = NonEvolvedHero.DrawRect.Height;
            NonEvolvedHero.scale = 20;


            EvolvedHero.SetDrawOriginToCentre();
            EvolvedHero.DrawOrigin.Y = EvolvedHero.DrawRect.Height;
            EvolvedHero.scale = 20;

            headin = new HeadingManager();

            // The evolved portrait starts invisible and only fades in once the spinner finishes.
            EvolvedHero.SetAlpha(0f);
            NonEvolvedHero.scale = 10f;
            EvolvedHero.scale = 10f;


            Started = false;

            // Computed after scale became 10, so the spinner sits -9*10 = -90 units above
            // Position.
            spinnerOffset = new Vector2(0, -9*EvolvedHero.scale);

            dual = new DualSinOscillator(0.7f, 0.5f, 10, 20);
        }

        public void UpdateHeroEvolveGFX(float DeltaTime, Player player)
        {
            float target = 520;
            // Each frame closes 5*DeltaTime of the remaining gap. At DeltaTime 1/60, starting from
            // 20, the first step reaches about 20 + 500*0.083 ≈ 61.7.
            Position.Y += (target - Position.Y) * DeltaTime * 5;

            // Started latches, so StartTransition is called only once however long Position stays
            // above 400.
            if(Position.Y>400 && Started==false)
            {
                Started = true;
                souldspinner.StartTransition();
            }

            // The clamp matters when DeltaTime*5 exceeds 1 and the easing step would overshoot
            // 520.
            if(Position.Y>target)
            {
                Position.Y = target;
            }


            bool finished = souldspinner.UpdateHeroSoulSpinner(DeltaTime);

            if(finished)
            {
                EvolvedHero.SetAlpha(true, 1f, 0, 1f);
                NonEvolvedHero.SetAlpha(false, 1.4f, 1f, 0);

                headin.Start();
            }

            NonEvolvedHero.UpdateColours(DeltaTime);
            EvolvedHero.UpdateColours(DeltaTime);

            dual.UpdateDualSinOscillator(DeltaTime);


            // The heading updates every frame, but it stays idle until headin.Start has been
            // called.
            headin.UpdateHeadingManager(DeltaTime, player);
        }

        DualSinOscillator dual;
        Vector2 spinnerOffset;

        HeadingManager headin;
        public void DrawHeroEvolveGFX(SpriteBatch pointspritebatch)
        {
            NonEvolvedHero.Draw(pointspritebatch, texturetodrawherowith,
                Position+dual.CurrentOffset);


            // The spinner is drawn between the two portraits, so it layers over the old hero and
            // under the evolved one.
            souldspinner.DrawHeroSoulSpinner(pointspritebatch, Position + spinnerOffset+dual.CurrentOffset);

            EvolvedHero.Draw(pointspritebatch, texturetodrawherowith,
                Position+dual.CurrentOffset);


            headin.DrawHeadingManager(pointspritebatch);
        }
    }
}
