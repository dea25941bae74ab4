/*
 * Builds a row of Sea objects spaced along X, starting at 6000, and forwards update and draw calls
 * to each of them in list order.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FendeMex.TownMenu.World.MainLayer;

using SEngine;

namespace FendeMex.TownMenu.MercenaryGacha
{
    class MercenarySea
    {
        List<Sea> sea;

        public MercenarySea()
        {
            int SeaParticles = 20;

            float SeaWidth = 512 * SceneData.PixelScale;

            float SeaLoc = 6000;

            sea = new List<Sea>();
            // The <= bound makes 21 pieces, not 20. Each piece is half a sea width (256 *
            // PixelScale) past the last, so the row spans from 6000 to 6000 + 20 * 256 *
            // PixelScale.
            for (int i = 0; i <= SeaParticles; i++)
            {
                Sea Value = new Sea();
                Value.vLocation.X = SeaLoc;
                SeaLoc += (SeaWidth / 2);

                sea.Add(Value);
            }
        }

        public void UpdateMercenearySea(float DeltaTime)
        {
            foreach (var i in sea)
            {
                i.UpdateSea(DeltaTime);
            }
        }

        public void DrawMercenarySea(SpriteBatch pointspritebatch)
        {
            foreach (var i in sea)
            {
                i.DrawSea(pointspritebatch);
            }
        }


        
    }
}
