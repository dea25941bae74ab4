/*
 * Moves a chest along a throw arc: X is lerped from start to end while Y follows a simple
 * ballistic path. Y starts with velocity -2000 and gains 4000 per second, so its upward motion
 * stops after 0.5 seconds. Y is clamped so it never passes EndPos.Y. The move ends once both
 * coordinates are within 1 unit of the end point, which is then snapped into place.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls
{
    class VomitBallLerper
    {
        LerpHandler_Float Horizontallerper;
        float UpwardVelocity;
        float Gravity;
        public Vector2 CurrentPosition;
        public Vector2 EndPos;

        public bool IsActive;
        
        public VomitBallLerper(Vector2 StartingPosition, Vector2 EndPosition)
        {
            Horizontallerper = new LerpHandler_Float();
            Horizontallerper.SetLerp(true, StartingPosition.X, EndPosition.X, 0.48f, false);
            UpwardVelocity = -2000;
            Gravity = 4000;
            CurrentPosition = StartingPosition;
            EndPos = EndPosition;
            IsActive = true;
        }

        public void UpdateVomitBallLerper(float DeltaTime)
        {
            if (IsActive)
            {
                Horizontallerper.UpdateLerpHandler(DeltaTime);

                UpwardVelocity += Gravity * DeltaTime;
                CurrentPosition.Y += UpwardVelocity * DeltaTime;

                // Once the fall reaches the landing height, Y stays there while X may still be
                // catching up.
                if (CurrentPosition.Y > EndPos.Y)
                {
                    CurrentPosition.Y = EndPos.Y;
                }

                CurrentPosition.X = Horizontallerper.Value;

                // Needs both axes close, so the throw ends only when the horizontal lerp has also
                // arrived.
                if ((CurrentPosition - EndPos).Length() < 1)
                {
                    CurrentPosition = EndPos;
                    IsActive = false;
                }
            }
        }
    }
}
