/*
 * Draws one translucent sprite at the vortex centre that spins, pulses in scale and jitters in
 * position, each with randomly chosen rates so several instances look different. Odd indexes spin
 * the other way.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Adverrtising.TunelWorld.Vortex
{
    class SpinningCore : SEngine.GameObject
    {
        float Speed;
        SEngine.Objects.DualSinOscillator oscillator;
        SEngine.Objects.DualSinOscillator oscillatorForScale;
        float BaseScale;
        float ScaleFluctuation;

        public SpinningCore(int Index)
        {
            DrawRect = TunnelData.GetCenterSpinningVortex();
            SetDrawOriginToCentre();

            // Next's upper bound is exclusive, so Speed is 0.90 to 1.19.
            Speed = (Game1.Rnd.Next(90, 120) * 0.01f);
            oscillator = new SEngine.Objects.DualSinOscillator(
                Game1.Rnd.Next(10, 30) * 0.01f,
                Game1.Rnd.Next(25, 45) * 0.01f,
                1f, 1f
                );
            oscillatorForScale = new SEngine.Objects.DualSinOscillator(
                Game1.Rnd.Next(10, 30) * 0.01f,
                Game1.Rnd.Next(25, 45) * 0.01f,
                1f, 1f
                );
            Rotation = Game1.Rnd.Next(0, 25);
            SetAlpha(0.4f);
            BaseScale = 2.8f;
            // 20 to 59, scaled to 0.20 to 0.59.
            ScaleFluctuation = Game1.Rnd.Next(20, 60);
            ScaleFluctuation *= (0.01f);
            scale = BaseScale;


            if (Index % 2 == 1)
            {
                Speed = -Speed;
            }
        }

        public void UpdateSpinningCore(float DeltaTime)
        {
            Rotation += (Speed * DeltaTime);
            oscillator.UpdateDualSinOscillator(DeltaTime);
            oscillatorForScale.UpdateDualSinOscillator(DeltaTime);
            // E.g. a fluctuation of 0.4 and an oscillator X of 0.5 give 2.8 + 0.2 = 3.0.
            scale = BaseScale + (ScaleFluctuation * oscillatorForScale.CurrentOffset.X);
        }

        public void DrawSpinningCore(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch,
                AssetContainer.UISheet,
                Offset + (oscillator.CurrentOffset * new Vector2(5, 5)));
        }
    }
}
