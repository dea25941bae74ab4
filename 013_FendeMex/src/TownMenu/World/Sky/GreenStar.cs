/*
 * A drifting green star whose position each frame is its anchor plus the sum of two randomised
 * dual-sine oscillators. The first update replaces the vLocation from GetGreenStarSpawn with this
 * sum. A random Z depth of 0.40 to 0.69 is fixed at construction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Objects;

namespace FendeMex.TownMenu.World.Sky
{
    class GreenStar : GameObject
    {
        private DualSinOscillator smalloscilator;
        private DualSinOscillator BigOscillator;
        private Vector2 Anchor;

        public GreenStar( Vector2 _Anchor)
        {
            Anchor = _Anchor;
            DrawRect = new Rectangle(42, 28, 13, 13);
            SetDrawOriginToCentre();

            scale = SceneData.PixelScale;

          vLocation = VillageData.LayerZero.GetGreenStarSpawn(); 


            // Each oscillator gets two values of 0.05 to 0.19 and two of 10.0 to 29.9, from the
            // Next ranges times 0.01 and 0.1.
            smalloscilator = new DualSinOscillator(Game1.Rnd.Next(5, 20) * 0.01f, Game1.Rnd.Next(5, 20) * 0.01f, Game1.Rnd.Next(100, 300) * 0.1f, Game1.Rnd.Next(100, 300) * 0.1f);


            SetZDepth(Game1.Rnd.Next(40, 70) * 0.01f);
           
            BigOscillator = new DualSinOscillator(Game1.Rnd.Next(5, 20) * 0.01f, Game1.Rnd.Next(5, 20) * 0.01f, Game1.Rnd.Next(100, 300) * 0.1f, Game1.Rnd.Next(100, 300) * 0.1f);
        }

        public void UpdateGreenStar(float DeltaTime)
        {
           

            smalloscilator.UpdateDualSinOscillator(DeltaTime);
            BigOscillator.UpdateDualSinOscillator(DeltaTime);
            vLocation = Anchor + smalloscilator.CurrentOffset + BigOscillator.CurrentOffset;
 
        }
        public void DrawGreenStar(SpriteBatch pointspritebatch)
        {

            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, true);

            
        }
    }
}
