/*
 * Owns the 15 ocean layers and updates and draws them in creation order, horizon first.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Game.World.Ocean
{
    class OceanRenderer
    {
        private List<OceanLayer> oceanlayers;

        public OceanRenderer()
        {
            // OceanData only has entries for layers 0 to 14, so a larger count would hand extra
            // layers the fallback rectangle. This count also sets each piece's depth spread.
            int TotalNumberToCreate = 15;
            oceanlayers = new List<OceanLayer>();
            // Shared Y cursor: layer 0 sits at -100, and each piece constructor adds 10 * scale
            // before the next layer is built.
            float YPos = -100;
            for (int oo = 0; oo < TotalNumberToCreate; oo++)
            {
                OceanLayer tempOceanLayer = new OceanLayer(oo, ref YPos, TotalNumberToCreate);
                oceanlayers.Add(tempOceanLayer);
            }
        }

        public void UpdateOceanRenderer(float DeltaTime)
        {
            foreach (OceanLayer oo in oceanlayers)
            {
                oo.UpdateOceanLayer(DeltaTime);
            }
        }

        /// <summary>
        /// Empty, as is DoNewWaveNow.
        /// </summary>
        public void SetUpForNewWave()
        {
        }

        public void DoNewWaveNow()
        {
        }

        public void DrawOceanRenderer(SpriteBatch pointspritebatch)
        {
            foreach (OceanLayer oo in oceanlayers)
            {
                oo.DrawOceanLayer(pointspritebatch);
            }
        }
    }
}
