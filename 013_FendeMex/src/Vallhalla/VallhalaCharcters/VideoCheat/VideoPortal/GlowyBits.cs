/*
 * Draws one small glowing sprite that floats around the video portal. The constructor picks a
 * random sprite region, a fixed random offset from the portal's centre and two oscillators. Update
 * advances the oscillators. Draw places the sprite at the portal position plus the offset plus
 * both oscillator offsets, scaled by the portal's current width.
 */
using System;
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Vector2 = Microsoft.Xna.Framework.Vector2;
using Vector3 = Microsoft.Xna.Framework.Vector3;
using Vector4 = Microsoft.Xna.Framework.Vector4;

using SEngine;
using SEngine.Objects;

namespace FendeMex.Vallhalla.VallhalaCharcters.VideoCheat.VideoPortal
{
    class GlowyBits : GameObject {
        DualSinOscillator smalloscilator;
        DualSinOscillator BigOscillator;

        Vector2 Anchor;

        public GlowyBits()
        {
            // Next(0, 9) yields 0 to 8. Indices 0 and 1 (2 in 9) pick the first 15x15 region, 2 (1
            // in 9) picks the second, and 3 to 8 (6 in 9) pick the 11x11 region.
            int Index = Game1.Rnd.Next(0, 9);

            if ((Index == 0) || (Index == 1))
            {
                DrawRect = new Rectangle(356, 5, 15, 15);

            }
            else
            {
                if (Index == 2)
                {
                    DrawRect = new Rectangle(340, 5, 15, 15);
                }
                else
                {                  
                    DrawRect = new Rectangle(328, 5, 11, 11);                    
                }
            }


            //Set Random Anchor
            Anchor = new Vector2(Game1.Rnd.Next(-25, 25), Game1.Rnd.Next(-25, 25));

            SetDrawOriginToCentre();
            scale = TownMenu.SceneData.PixelScale;


            // Each Anchor axis comes from Next(-25, 25), so it ranges from -25 to 24. For the
            // oscillators, Next(2, 10) * 0.01f gives 0.02 to 0.09 and Next(100, 300) * 0.1f gives
            // 10.0 to 29.9, so each bit drifts differently.
            smalloscilator = new DualSinOscillator(Game1.Rnd.Next(2, 10) * 0.01f,
                                                        Game1.Rnd.Next(2, 10) * 0.01f,
                                                        Game1.Rnd.Next(100, 300) * 0.1f,
                                                        Game1.Rnd.Next(100, 300) * 0.1f);

            BigOscillator = new DualSinOscillator(Game1.Rnd.Next(2, 10) * 0.01f,
                                                       Game1.Rnd.Next(2, 10) * 0.01f,
                                                       Game1.Rnd.Next(100, 300) * 0.1f,
                                                       Game1.Rnd.Next(100, 300) * 0.1f);
        }

        public void UpdateGlowyBits(float DeltaTime)
        {
            smalloscilator.UpdateDualSinOscillator(DeltaTime);
            BigOscillator.UpdateDualSinOscillator(DeltaTime);
        }

        public void DrawGlowyBits(SpriteBatch pointspritebatch,Vector2 Position, Vector2 EntireWidth)
        {
            // A float scale times the Vector2 width gives a separate scale for each axis, so while
            // EntireWidth.X is 0 the bit is squashed flat horizontally.
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Position + Anchor + smalloscilator.CurrentOffset + BigOscillator.CurrentOffset, scale * EntireWidth);
        }
    }
}
