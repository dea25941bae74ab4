/*
 * Pulses the highlight drawn on the selected icon, using a sprite from the UI sheet. Each update
 * cycles the colour between white and bright gold, cycles the alpha, and sets the scale from a
 * sine oscillator. If the oscillator gives values from -1 to 1, the scale ranges from PixelScale
 * up to PixelScale + 0.4.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.MapViewer.Icons
{
    internal class SelectedIcon : GameObject
    {
        public SelectedIcon()
        {
            DrawRect = new Rectangle(639, 173, 29, 29);
            SetDrawOriginToCentre();
            BaseScale = SceneData.PixelScale;
        }

        public void UpdateSelectedIcon(float DeltaTime)
        {
            ColourCycle(1f, 1f, 1f, 1f, ColourData.BrightGoldTextColour.X, ColourData.BrightGoldTextColour.Y, ColourData.BrightGoldTextColour.Z);
            AlphaCycle(0.25f, 0.5f, 0.5f);
            UpdateColours(DeltaTime);
            SinValue = SinOscillator.OscillateWithSin(ref OscillatorTime, 2f, DeltaTime);
            // For example, a sine value of 0 gives BaseScale + 0.2, and 1 gives BaseScale + 0.4.
            scale = BaseScale + (SinValue * 0.2f + 0.2f);
        }

        public void DrawSelectedIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }

        private float BaseScale;

        private float OscillatorTime;

        private float SinValue;
    }
}
