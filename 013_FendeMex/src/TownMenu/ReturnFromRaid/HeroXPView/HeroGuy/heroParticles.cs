/*
 * Spawns rising hero particles from one static pool of 80 that every heroParticles instance
 * shares. The first constructor call creates the pool using its own ParentScale. Each construction
 * then deactivates all particles. Each update waits a random delay under 0.1 seconds, activates
 * the first free particle, and then updates them all.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;

namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.HeroGuy
{
    class heroParticles
    {
        static List<heroParticle> partciles;
        float SpawnTimer;
        public heroParticles(float ParentScale)
        {
            if(partciles == null)
            {
                partciles = new List<heroParticle>();
                for(int i=0;i<80;i++)
                {
                    heroParticle P = new heroParticle(ParentScale);
                    partciles.Add(P);
                }

            }
            for(int i=0;i<partciles.Count;i++)
            {
                partciles[i].bActive = false;
            }
        }
        public void UpdateheroParticles(float DeltaTime)
        {
            SpawnTimer -= DeltaTime;
            if(SpawnTimer<0)
            {
                // Next(0, 100) times 0.001 gives a delay of 0 to 0.099 seconds; for example, 42
                // becomes 0.042.
                SpawnTimer = Game1.Rnd.Next(0, 100);
                SpawnTimer *= 0.001f;
                bool Gotone = false;
                // At most one particle spawns per delay, and if all 80 are active none spawns.
                for(int i=0;i<partciles.Count;i++)
                {
                    if(Gotone==false)
                    {
                        Gotone=partciles[i].TryToSpawnNewParticle();
                        if(Gotone)
                        {
                            break;
                        }
                    }
                }
            }
            for(int i=0;i<partciles.Count;i++)
            {
                partciles[i].UpdateheroParticle(DeltaTime);
            }
        }
        public void DrawheroParticles(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            for(int i=0;i<partciles.Count;i++)
            {
                partciles[i].DrawheroParticle(pointspritebatch, Offset);
            }
        }
    }
}
