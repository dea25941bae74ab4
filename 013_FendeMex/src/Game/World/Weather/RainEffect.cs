/*
 * Draws a 3 by 4 grid of rain tiles whose shared alpha follows a hidden Fader object. Activation
 * clears Deactivating and passes 0.5 to the fader's SetAlpha, and deactivation sets Deactivating
 * and passes 0. Each update runs the fader and copies its alpha into every piece. IsActive turns
 * off only when the fader's target and alpha are both zero during deactivation, which RainManager
 * waits for.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.Game.World.Weather
{
    class RainEffect
    {
        internal bool IsActive = false;

        /// <summary>
        /// Pieces sit at x*420 and y*210, which is the 140 by 70 tile size times the pieces' scale
        /// of 3.
        /// </summary>
        Rain.RainPiece[,] rainpieces;
        SEngine.GameObject Fader;
        bool Deactivating = false;

        public RainEffect()
        {
            rainpieces = new Rain.RainPiece[3,4];
            for (int x = 0; x < rainpieces.GetLength(0); x++)
            {
                for (int y = 0; y < rainpieces.GetLength(1); y++)
                {
                    rainpieces[x, y] = new Rain.RainPiece(x * 140 *3, y * 70 * 3);
                }
            }


            Fader = new SEngine.GameObject();
            Fader.SetAlpha(0);
        }

        public void ActivateRainEffect()
        {
            Deactivating = false;
            IsActive = true;

            Fader.SetAlpha(true, 1, 0, 0.5f);
        }

        public void DeactivateRainEffect()
        {
            Deactivating = true;

            Fader.SetAlpha(true, 1, 0, 0);
        }


        public void UpdateRainEffect(float DeltaTime)
        {
            if (IsActive)
            {
                Fader.UpdateColours(DeltaTime);
                for (int x = 0; x < rainpieces.GetLength(0); x++)
                {
                    for (int y = 0; y < rainpieces.GetLength(1); y++)
                    {
                        rainpieces[x, y].UpdateRainPiece(DeltaTime, Fader.fAlpha);
                    }
                }

                // Reactivating mid fade-out clears Deactivating and keeps the effect running.
                if (Fader.fTargetAlpha == 0 && Fader.fAlpha == 0 && Deactivating)
                {
                    IsActive = false;
                }
            }
        }


        /// <summary>
        /// There is no IsActive check, because RainManager guards the call.
        /// </summary>
        public void DrawRainEffect(SpriteBatch pointspritebatch)
        {
            for (int x = 0; x < rainpieces.GetLength(0); x++)
            {
                for (int y = 0; y < rainpieces.GetLength(1); y++)
                {
                    rainpieces[x, y].DrawRainPiece(pointspritebatch, Vector2.Zero);
                }
            }
        }


    }
}
