/*
 * Runs a pool of ten ring objects. Every 0.1 seconds it reuses the first inactive ring as a new
 * expanding ring, and it draws all rings at one shared position.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;


namespace FendeMex.Adverrtising.TunelWorld.Vortex
{
    class RingManager
    {
        List<RingObject> rings;
        /// <summary>
        /// Time until the next ring launch. It starts at 0, so the first update with a positive
        /// DeltaTime launches a ring.
        /// </summary>
        float Timer;

        public RingManager()
        {
            rings = new List<RingObject>();

            for(int i=0;i<10;i+=1)
            {
                RingObject ring = new RingObject(i);
                rings.Add(ring);
            }
        }

        public void UpdateRingManager(float DeltaTime)
        {
            for (int i = 0; i < rings.Count; i += 1)
            {
                rings[i].UpdateRingObject(DeltaTime);
            }

            Timer -= DeltaTime;
            if(Timer<0)
            {
                Timer = 0.1f;

                bool activated = false;
                // Only the lowest-indexed inactive ring is started. If all ten are active, nothing
                // starts on this tick and the timer still resets to 0.1.
                for (int i = 0; i < rings.Count; i += 1)
                {
                    if (!activated)
                    {
                        if (rings[i].bActive == false)
                        {
                            activated = true;
                            rings[i].ActivateNewRing();
                        }
                    }
                }
            }
        }

        public void DrawRingManager(SpriteBatch pointspritebatch, Vector2 Position)
        {
            for (int i = 0; i < rings.Count; i += 1)
            {
                rings[i].DrawRingObject(pointspritebatch, Position);
            }
        }
    }
}
