/*
 * Runs the star effect shown over a fallen hero. The constructor starts the hero's colour and
 * alpha change and places a star at the hero's middle. Each update grows the star, then sends it
 * drifting toward a random point in the sky while it wobbles and spins. Revive sends the star back
 * to where it started, and once it is within 10 units of that spot the hero is faded back in and
 * the star shrinks away. UpdateHeroStarManager must run each frame before DrawHeroStarManager,
 * which reads the position and scale the update leaves behind.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using SEngine.Objects;

namespace FendeMex.Vallhalla
{
    class HeroStarManager
    {
        GameObject BigStar;

        float BigStarTargetScale;
        DualSinOscillator dualsinoscillator;

        float BigStartRotSpeed;

        float BiStarScaleSpeed;

        float OscilattorMultiplier;
        float TargetOscilationMultiplier;

        /// <summary>
        /// Star centre before the oscillator offset is added; it is copied from the lerper at the
        /// end of every update.
        /// </summary>
        Vector2 Location;

        LerpHandler_Vector2 lerper;

        bool IsLerpingInToSky = false;

        bool IsReviving = false;
        Vector2 OrigiginalLocation;
        bool HasInitiatedFinalStepTopRevive = false;
        public HeroStarManager(Character heroguy)
        {
            IsReviving = false;

            BigStar = new GameObject();

            BigStar.DrawRect = new Rectangle(995, 992, 29, 29);
            BigStar.SetDrawOriginToCentre();
            BigStar.scale = 0;
            heroguy.SetColours(true, 1, 0, 0, 0, 0, 0, 0);
            heroguy.SetAlpha(true, 1f, 2, 0);
            
            
            Location = heroguy.vLocation;
            // Raises the point by half the hero's scaled height, so a 20-pixel-tall sprite at
            // scale 3 puts the star 30 units above the hero's location.
            Location.Y -= (heroguy.DrawRect.Height * 0.5f) * heroguy.scale;

            OrigiginalLocation = Location;
            dualsinoscillator = new DualSinOscillator(1, 1.3f, 1, 1);

            BigStartRotSpeed = 9;

            BigStarTargetScale = 3;

            BiStarScaleSpeed = 0.1f;
            OscilattorMultiplier = 1;
            TargetOscilationMultiplier = 2;

            lerper = new LerpHandler_Vector2();
            // The sky target has an X drawn from -400 up to 99, since Next excludes its upper
            // bound, and a Y fixed at -600. The lerp is only advanced once IsLerpingInToSky is
            // set.
            lerper.SetLerp(true, Location, new Vector2(Game1.Rnd.Next(-400, 100), -600), 0.2f, false);


            IsLerpingInToSky = false;


            HasInitiatedFinalStepTopRevive = false;
        }

        public void Revive()
        {
            lerper.SetLerp(false, Vector2.Zero, this.OrigiginalLocation, 0.3f, false);
            IsReviving = true;
            BigStarTargetScale = 3;
        }

        public void UpdateHeroStarManager(Character heroguy, float DeltaTime)
        {

            heroguy.UpdateColours(DeltaTime);

            BigStar.Rotation += BigStartRotSpeed * DeltaTime;

            if (!(BigStarTargetScale == BigStar.scale))
            {
                // Eases the scale by 10% of the remaining gap each frame, so from 0 toward 3 it
                // goes 0.3, 0.57, 0.81 and so on. It never lands exactly on 3, which is why the
                // check below uses 2.95.
                BigStar.scale += ((BigStarTargetScale - BigStar.scale) * BiStarScaleSpeed);

                // Reaching the peak of a grow to 3 flips the target down to 1, starts the drift
                // into the sky and calms the wobble toward zero. Revive sets the target back to 3,
                // so the same switch fires again during a revive.
                if (BigStar.scale > 2.95f && BigStarTargetScale == 3)
                {
                    BigStarTargetScale = 1f;
                    IsLerpingInToSky = true;
                    TargetOscilationMultiplier = 0;

                }

            }
            if (!(OscilattorMultiplier == TargetOscilationMultiplier))
            {
                // Uses the same 10%-per-frame easing as the scale, moving the wobble strength from
                // 1 toward 2 and later toward 0.
                OscilattorMultiplier += ((TargetOscilationMultiplier - OscilattorMultiplier) * 0.1f);
            }

            dualsinoscillator.UpdateDualSinOscillator(DeltaTime);
            

            if (IsLerpingInToSky)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                if (BigStartRotSpeed > 0.2f)
                {
                    // The spin only slows once the star is within 10 units of its destination,
                    // shedding 1% of its excess over 2 each frame; for example, 9 becomes 8.93.
                    if ((lerper.Value - lerper.TargetValue).Length() < 10)
                    {
                        BigStartRotSpeed -= (BigStartRotSpeed - 2) * 0.01f;
                    }
                }

                


            }

            if (IsReviving)
            {
                if (HasInitiatedFinalStepTopRevive == false)
                {
                    // Checked against the target that Revive gave the lerper; the flag makes sure
                    // the fade-in and shrink are started only once.
                    if ((lerper.Value - lerper.TargetValue).Length() < 10)
                    {
                        heroguy.SetAlpha(true, 0.5f, 0, 1);
                        heroguy.SetColours(true, 0.5f, 1f, 1f, 1f, 1f, 1f, 1f);
                        this.BigStarTargetScale = 0;
                        HasInitiatedFinalStepTopRevive = true;
                    }
                }


            }



            Location = lerper.Value;
        }

        public void DrawHeroStarManager(SpriteBatch pointspritebatch)
        {
            // A star shrunk to 0.02 or below is not drawn, which is how the shrink to 0 after a
            // revive hides it.
            if (BigStar.scale > 0.02f)
            {

                BigStar.vLocation = this.Location + (dualsinoscillator.CurrentOffset * OscilattorMultiplier);

                BigStar.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo);
            }
        }


    }


}
