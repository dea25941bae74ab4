/*
 * One expanding, spinning, fading vortex ring. While active it grows by Speed per second, rotates,
 * fades in to 0.8 alpha, then fades out, and turns inactive once alpha and its target both reach
 * 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.Adverrtising.TunelWorld.Vortex
{
    class RingObject : GameObject
    {
        float Speed;
        float RotationSpeed;

        public RingObject(int X)
        {
            DrawRect = TunnelData.GetExpandingVortex();
            SetDrawOriginToCentre();
            bActive = false;
            Speed = 20;

            // Next's upper bound is exclusive, so this gives 2.50 to 3.49 radians per second after
            // the 0.01 scale.
            RotationSpeed = Game1.Rnd.Next(250, 350);
            RotationSpeed *= 0.01f;

            // Even indices use the second rectangle, so with ten rings the two looks alternate: 0
            // uses the second rect and 1 uses the first.
            if((X%2)==0)
            {
                DrawRect = TunnelData.GetExpandingVortex2();
            }

        }

        public void ActivateNewRing()
        {
            bActive = true;
            // The ring starts from zero scale. With Speed 20 it reaches scale 10 after 0.5
            // seconds.
            scale = 0;
            SetAlpha(false, 0.1f, 0, 0.8f);
        }

        public void UpdateRingObject(float DeltaTime)
        {
            if(bActive==true)
            {
                UpdateColours(DeltaTime);
                scale += Speed * DeltaTime;

                // When the fade-in reaches exactly 0.8, a fade toward 0 is started. The check
                // below then deactivates the ring so RingManager can reuse it.
                if(fTargetAlpha!=0 && fAlpha==0.8f)
                {
                    SetAlpha(true, 0.4f, 1, 0f);
                }

                if(fAlpha==0
                    && fTargetAlpha==0)
                {
                    bActive = false;
                }

                Rotation += DeltaTime * RotationSpeed;
            }
        }

        public void DrawRingObject(SpriteBatch pointspritebatch, Vector2 Position)
        {
            if(bActive==true)
            {
                Draw(pointspritebatch, AssetContainer.UISheet, Position);
            }
        }
    }
}
