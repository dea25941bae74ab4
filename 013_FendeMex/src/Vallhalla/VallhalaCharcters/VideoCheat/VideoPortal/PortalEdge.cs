/*
 * Draws one ring of the video portal. Its Index, 0 to 3, sets its colour, alpha and a random spin
 * speed. The ring stays still until the portal reaches full width; from then on, each update
 * rotates it and advances a DualSinOscillator. Draw adds the oscillator offset and scales the ring
 * by the portal width.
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
    class PortalEdge : GameObject 
    {
        float RotationSpeed;
        bool IsSpinning;
        Vector2 vScale;

        DualSinOscillator dualsinoscillator;

        public PortalEdge(int Index, float ParentScale)
        {
            DrawRect = new Rectangle(711, 451, 92, 92);

            vScale = new Vector2(ParentScale, ParentScale);
            SetDrawOriginToCentre();

            // Indices 0 and 2 spin one way and 1 and 3 the other, with alpha falling from 0.9 to
            // 0.3. An index outside 0 to 3 keeps RotationSpeed at 0 and the default colours.
            if (Index == 0)
            {
                // The float cast makes each channel a real division: 203 / 255 is about 0.80,
                // where integer division would give 0.
                SetAllColours((((float)203) / 255), (((float)75) / 255), (((float)231) / 255));
                RotationSpeed = Game1.Rnd.Next(-50, -30);
                SetAlpha(0.9f);
            }

            if (Index == 1)
            {
                SetAllColours(0.93f, 0.3f, 0.97f);

                RotationSpeed = Game1.Rnd.Next(30, 50);
                SetAlpha(0.6f);
            }

            if (Index == 2)
            {
                SetAllColours(0.96f, 0.5f, 0.99f);
                RotationSpeed = Game1.Rnd.Next(-50, -30);
                SetAlpha(0.4f);
            }

            if (Index == 3)
            {
                SetAllColours((((float)255) / 255), (((float)255) / 255), (((float)255) / 255));

                RotationSpeed = Game1.Rnd.Next(30, 50);

                vScale = new Vector2(ParentScale * 0.95f, ParentScale * 0.95f);

                SetAlpha(0.3f);
            }

            // Next(-50, -30) gives -50 to -31 and Next(30, 50) gives 30 to 49. After the
            // multiplication by 0.02, the speed is -1.0 to -0.62 or 0.6 to 0.98, per unit of
            // DeltaTime.
            RotationSpeed *= 0.02f;

            //For when spinning
            dualsinoscillator = new DualSinOscillator(Game1.Rnd.Next(50, 70) * 0.01f, Game1.Rnd.Next(50, 70) * 0.01f, 3f, 3f);
        }

        public void UpdatePortalEdge(float DeltaTime, Vector2 EntireWidth)
        {
            // IsSpinning latches: once EntireWidth.X has reached 1, the edge keeps spinning even
            // if the width later drops.
            if (!IsSpinning)
            {
                if (EntireWidth.X >= 1f)
                {

                    //Start spinning
                    IsSpinning = true;
                }
            }

            if (IsSpinning)
            {
                //Spin
                Rotation += DeltaTime * RotationSpeed;
                dualsinoscillator.UpdateDualSinOscillator(DeltaTime);
            }
        }

        public void DrawPortalEdge(SpriteBatch pointspritebatch, Vector2 Position, Vector2 EntireWidth)
        {
            // The oscillator advances only while spinning, so before that its offset stays the
            // same from frame to frame.
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Position + dualsinoscillator.CurrentOffset, vScale * EntireWidth);
        }
    }
}
