/*
 * Thin holder for one OceanPiece. The constructor passes YPos by ref so the piece can move it on
 * for the next layer; note that OceanPiece takes the arguments in a different order. Update and
 * draw are forwarded unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Game.World.Ocean
{
    class OceanLayer
    {
        OceanPiece oceanpiece; 

        public OceanLayer(int LayerIndex, ref float YPos, int TotalLayers)
        {
            //LayerIndex is how close to the horizion it is. 0 is horizion.
            oceanpiece = new OceanPiece(LayerIndex, TotalLayers, ref YPos);
        }

        public void UpdateOceanLayer(float DeltaTime)
        {
            oceanpiece.UpdateOceanPiece(DeltaTime);
        }

        public void DrawOceanLayer(SpriteBatch pointspritebatch)
        {
            oceanpiece.DrawOceanPiece(pointspritebatch);
        }

        /// <summary>
        /// Empty, as is DoNewWaveNow; calling either has no effect.
        /// </summary>
        public void SetUpForNewWave()
        {
        }

        public void DoNewWaveNow()
        {
        }
    }
}
