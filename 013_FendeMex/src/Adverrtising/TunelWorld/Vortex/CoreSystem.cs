/*
 * Holds five SpinningCore objects and updates and draws them in index order at a shared offset.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Adverrtising.TunelWorld.Vortex
{
    class CoreSystem
    {
        List<SpinningCore> spinningcores;

        public CoreSystem()
        {
            spinningcores = new List<SpinningCore>();

            // Each core gets its index 0 to 4, so cores can set themselves up differently by
            // index.
            for(int i=0;i<5;i+=1)
            {
                SpinningCore core = new SpinningCore(i);
                spinningcores.Add(core);
            }
        }

        public void UpdateCoreSystem(float DeltaTime)
        {
            for(int i=0;i< spinningcores.Count;i+=1)
            {
                spinningcores[i].UpdateSpinningCore(DeltaTime);
            }
        }

        public void DrawCoreSystem(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            for (int i = 0; i < spinningcores.Count; i += 1)
            {
                spinningcores[i].DrawSpinningCore(pointspritebatch, Offset);
            }
        }
    }
}
