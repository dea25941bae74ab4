/*
 * Draws a 3 by 4 grid of snow tiles whose alpha follows a hidden object named Snow. Activation
 * calls SetAlpha(0.7f) directly, where the rain and dust effects use the four-argument form.
 * Deactivation sets Deactivating and passes 0. Each update runs Snow's colours and copies its
 * alpha into every piece. IsActive turns off once the target and alpha are both zero during
 * deactivation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.Game.World.Weather.Snow
{
    class SnowEffect
    {
        internal bool IsActive = false;

        /// <summary>
        /// Positions step by 420 and 210, which is the 140 by 70 tile at the pieces' scale of 3.
        /// </summary>
        SnowPiece[,] snowpieces;
        SEngine.GameObject Snow;
        bool Deactivating = false;

        public SnowEffect()
        {
            snowpieces = new SnowPiece[3,4];
            for (int x = 0; x < snowpieces.GetLength(0); x++)
            {
                for (int y = 0; y < snowpieces.GetLength(1); y++)
                {
                    snowpieces[x, y] = new SnowPiece(x * 140 *3, y * 70 * 3);
                }
            }


            Snow = new SEngine.GameObject();
            // Activation sets this alpha again, so snow appears at 0.7 immediately.
            Snow.SetAlpha(0.7f);
        }

        public void ActivateSnowEffect()
        {
            Deactivating = false;
            Snow.SetAlpha(0.7f);
            IsActive = true;
        }

        public void DeactivateSnowEffect()
        {
            Deactivating = true;

            // After this fade reaches zero the alpha stays at zero until reactivation restores it.
            Snow.SetAlpha(true, 1, 0, 0);
        }


        public void UpdateSnowEffect(float DeltaTime)
        {
            if (IsActive)
            {
                Snow.UpdateColours(DeltaTime);
                for (int x = 0; x < snowpieces.GetLength(0); x++)
                {
                    for (int y = 0; y < snowpieces.GetLength(1); y++)
                    {
                        snowpieces[x, y].UpdateSnowPiece(DeltaTime, Snow.fAlpha);
                    }
                }

                // Activating again during a fade-out clears Deactivating and resets the alpha, so
                // the effect keeps running.
                if (Snow.fTargetAlpha == 0 && Snow.fAlpha == 0 && Deactivating)
                {
                    IsActive = false;
                }
            }
        }


        /// <summary>
        /// There is no IsActive check, because SnowManager guards the call.
        /// </summary>
        public void DrawSnowEffect(SpriteBatch pointspritebatch)
        {
            for (int x = 0; x < snowpieces.GetLength(0); x++)
            {
                for (int y = 0; y < snowpieces.GetLength(1); y++)
                {
                    snowpieces[x, y].DrawSnowPiece(pointspritebatch, Vector2.Zero);
                }
            }
        }


    }
}
