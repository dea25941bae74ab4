/*
 * One segment of a lightning bolt that stays hidden until its own delay runs out, then draws from
 * the second UI sheet at its world position.
 */
using SEngine;
using System;

namespace FendeMex.LevelUpView.Effects
{
    using Microsoft.Xna.Framework;
    using SEngine;

    class LightningPiece : SEngine.GameObject
    {
        float DelayTimer;

        public LightningPiece(bool LeftToRight, ref Vector2 NextPosition)
        {
            vLocation = NextPosition;
            // getLightningPiece fills NextPosition through ref. That value is then scaled by the
            // pixel scale and added to this piece's location, which gives the point where the next
            // piece starts.
            DrawRect = LightningPieceData.getLightningPiece(LeftToRight, ref DrawOrigin, ref NextPosition);
            scale = TownMenu.SceneData.PixelScale;
            NextPosition = NextPosition * scale;
            NextPosition = NextPosition + vLocation;
            this.bActive = false;
        }

        public void SetLightningPiecDelay(int Index)
        {
            // Index 3 gives 0.03 s. The piece shows on the first update that takes the timer below
            // zero, so index 0 shows on the first update with a positive DeltaTime.
            DelayTimer = (Index * 0.01f);
            bActive = false;
        }

        public void UpdateLightning(float DeltaTime)
        {
            if (bActive == false)
            {
                DelayTimer -= DeltaTime;
                if (DelayTimer < 0f)
                {
                    this.bActive = true;
                }
            }
        }

        public void DrawLightningPiece(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            if (this.bActive == true)
            {
                WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo);
            }
        }

    }
}
