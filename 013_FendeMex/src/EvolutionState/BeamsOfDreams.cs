/*
 * Owns a fixed set of 100 beams, created once, and updates and draws each of them in list order
 * every frame.
 */
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace FendeMex.EvolutionState
{
    class BeamsOfDreams
    {
        List<BeamO> beams;

        public BeamsOfDreams()
        {
            beams = new List<BeamO>();

            // The count never changes afterwards, because beams recycle themselves when they leave
            // the screen.
            for(int i=0; i<100; i++)
            {
                BeamO b = new BeamO();
                beams.Add(b);
            }
        }


        public void UpdateBeamsOfDreams(float DeltaTime)
        {
            for(int i=0; i<beams.Count;i++)
            {
                beams[i].UpdateBeamO(DeltaTime);
            }
        }

        public void DrawBeamsOfDreams(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < beams.Count; i++)
            {
                beams[i].DrawBeam(pointspritebatch);
            }
        }
    }
}
