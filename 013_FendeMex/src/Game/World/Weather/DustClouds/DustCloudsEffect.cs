/*
 * Draws a 3 by 4 grid of dust cloud tiles and times their shutdown with a hidden Fader object.
 * Activation clears Deactivating and passes 0.5 to the fader's SetAlpha; deactivation sets
 * Deactivating and passes 0. Each update runs the fader and hands its alpha to every piece.
 * IsActive turns off only when the fader's target and alpha are both zero while deactivating.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.Game.World.Weather.DustClouds
{
    class DustCloudsEffect
    {
        internal bool IsActive = false;

        /// <summary>
        /// Positions step by 140*3 and 70*3, that is 420 and 210, the same layout as the other
        /// weather grids.
        /// </summary>
        DustCloudsPiece[,] dustcloudpieces;
        SEngine.GameObject Fader;
        bool Deactivating = false;

        public DustCloudsEffect()
        {
            dustcloudpieces = new DustCloudsPiece[3, 4];
            for (int x = 0; x < dustcloudpieces.GetLength(0); x++)
            {
                for (int y = 0; y < dustcloudpieces.GetLength(1); y++)
                {
                    dustcloudpieces[x, y] = new DustCloudsPiece(x * 140 * 3, y * 70 * 3);
                }
            }

            Fader = new SEngine.GameObject();
            Fader.SetAlpha(0);
        }

        public void ActivateDustCloudsEffect()
        {
            Deactivating = false;
            IsActive = true;

            Fader.SetAlpha(true, 1, 0, 0.5f);
        }

        public void DeactivateDustCloudsEffect()
        {
            Deactivating = true;

            Fader.SetAlpha(true, 1, 0, 0);
        }


        public void UpdateDustCloudsEffect(float DeltaTime)
        {
            if (IsActive)
            {
                Fader.UpdateColours(DeltaTime);
                for (int x = 0; x < dustcloudpieces.GetLength(0); x++)
                {
                    for (int y = 0; y < dustcloudpieces.GetLength(1); y++)
                    {
                        dustcloudpieces[x, y].UpdateDustCloudsPiece(DeltaTime, Fader.fAlpha);
                    }
                }

                // Reactivating during a fade-out clears Deactivating, so the effect stays on.
                if (Fader.fTargetAlpha == 0 && Fader.fAlpha == 0 && Deactivating)
                {
                    IsActive = false;
                }
            }
        }


        /// <summary>
        /// Draws without checking IsActive, because the manager guards the call.
        /// </summary>
        public void DrawDustCloudsEffect(SpriteBatch pointspritebatch)
        {
            for (int x = 0; x < dustcloudpieces.GetLength(0); x++)
            {
                for (int y = 0; y < dustcloudpieces.GetLength(1); y++)
                {
                    dustcloudpieces[x, y].DrawDustCloudsPiece(pointspritebatch, Vector2.Zero);
                }
            }
        }


    }
}
