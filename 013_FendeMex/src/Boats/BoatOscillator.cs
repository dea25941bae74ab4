using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Objects;
using Microsoft.Xna.Framework.Input;

using FendeMex;
using FendeMex.TownMenu;

using SEngine;
namespace FendeMex.Boats
{
    //This class is a way to simulate the movement of a boat using sinusoidal oscillators
    class BoatOscillator
    {

        DualSinOscillator oscillator;

        public Vector2 BoatOffset;

        public BoatOscillator()
        {
            // Each boat gets its own random speeds, 0.10 to 0.29 and 0.25 to 0.44, so several
            // boats on screen do not bob in unison.
            oscillator = new DualSinOscillator(Game1.Rnd.Next(10, 30) * 0.01f, Game1.Rnd.Next(25, 45) * 0.01f,4,2);
        }

        public void UpdateBoatOscillator(float DeltaTime)
        {
            oscillator.UpdateDualSinOscillator(DeltaTime);
            // The offset is copied out every update, so readers see the value from the last update
            // only.
            BoatOffset = new Vector2(oscillator.CurrentOffset.X, oscillator.CurrentOffset.Y);
        }

    }
}
