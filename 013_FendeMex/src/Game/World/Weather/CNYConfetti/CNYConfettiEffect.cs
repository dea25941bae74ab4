/*
 * Draws a 3 by 4 grid of confetti tiles whose shared alpha follows a hidden Fader object.
 * Activation clears Deactivating and passes 0.8 to the fader's SetAlpha; deactivation sets
 * Deactivating and passes 0. Each update runs the fader and copies its alpha into every piece.
 * IsActive turns off only once the fader's target and current alpha are both zero while
 * deactivating.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.Game.World.Weather.CNYConfetti
{
    class CNYConfettiEffect
    {
        internal bool IsActive = false;

        /// <summary>
        /// Positions step by 140*3 and 70*3, that is 420 and 210, which matches each piece's 140 by
        /// 70 rect at scale 3.
        /// </summary>
        CNYConfettiPiece[,] cnyconfettipieces;
        SEngine.GameObject Fader;
        bool Deactivating = false;

        public CNYConfettiEffect()
        {
            cnyconfettipieces = new CNYConfettiPiece[3, 4];
            for (int x = 0; x < cnyconfettipieces.GetLength(0); x++)
            {
                for (int y = 0; y < cnyconfettipieces.GetLength(1); y++)
                {
                    cnyconfettipieces[x, y] = new CNYConfettiPiece(x * 140 * 3, y * 70 * 3);
                }
            }

            Fader = new SEngine.GameObject();
            Fader.SetAlpha(0);
        }

        public void ActivateCNYConfettiEffect()
        {
            Deactivating = false;
            IsActive = true;

            Fader.SetAlpha(true, 1, 0, 0.8f);
        }

        public void DeactivateCNYConfettiEffect()
        {
            Deactivating = true;

            Fader.SetAlpha(true, 1, 0, 0);
        }


        public void UpdateCNYConfettiEffect(float DeltaTime)
        {
            if (IsActive)
            {
                Fader.UpdateColours(DeltaTime);
                for (int x = 0; x < cnyconfettipieces.GetLength(0); x++)
                {
                    for (int y = 0; y < cnyconfettipieces.GetLength(1); y++)
                    {
                        cnyconfettipieces[x, y].UpdateCNYConfettiPiece(DeltaTime, Fader.fAlpha);
                    }
                }

                // Reactivating during a fade-out clears Deactivating, so the effect keeps running.
                if (Fader.fTargetAlpha == 0 && Fader.fAlpha == 0 && Deactivating)
                {
                    IsActive = false;
                }
            }
        }


        /// <summary>
        /// There is no IsActive check here, because the manager only calls this while it is active.
        /// </summary>
        public void DrawCNYConfettiEffect(SpriteBatch pointspritebatch)
        {
            for (int x = 0; x < cnyconfettipieces.GetLength(0); x++)
            {
                for (int y = 0; y < cnyconfettipieces.GetLength(1); y++)
                {
                    cnyconfettipieces[x, y].DrawCNYConfettiPiece(pointspritebatch, Vector2.Zero);
                }
            }
        }


    }
}
