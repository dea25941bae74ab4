/*
 * Keeps a reusable pool of secondary particles placed at given world positions. EmitNewParticle
 * gives each position one particle, first reusing dead pool entries and then adding new ones.
 * Update and Draw run over the whole pool, passing the caller's active flag by ref to each
 * particle. Particles are never removed, so the pool only grows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.LandBattles.SpecialAttack.AttackRender
{
    class TrailController
    {
        List<AttackParticle> Secondaryparticles = new List<AttackParticle>();
        public TrailController()
        {
            this.Secondaryparticles = new List<AttackParticle>();
        }

        public void AddParticleToTrail()
        {

        }


        /// <summary>
        /// Each position gets exactly one particle. Dead particles are reused in list order, and
        /// leftover positions get new ones. Example: with 3 positions and a pool of 5 that holds
        /// one dead particle, one is reused and two are added. An empty list changes nothing.
        /// </summary>
        public void EmitNewParticle(List<Vector2> SecondaryParticleSpawnPositions, PARTICLETYPE SecondaryParticle)
        {

            int FilledPositionCounter = 0;


            for(int i = 0; i <Secondaryparticles.Count; i++)
            {

                // Once every position is filled, remaining dead particles are left as they are.
                if(FilledPositionCounter < SecondaryParticleSpawnPositions.Count)
                {

                    if(!Secondaryparticles[i].IsAlive)
                    {
                        AttackParticleData.SetParticle(Secondaryparticles[i], SecondaryParticle); // this is a unique particle

                        // The position is assigned after SetParticle, so the value from the list
                        // is what the particle keeps.
                        Secondaryparticles[i].vLocation = SecondaryParticleSpawnPositions[FilledPositionCounter];
                        FilledPositionCounter++;

                    }


                }

            }

            // Starts at the first unfilled position, so positions already served by reused
            // particles are not spawned twice.
            for (int i = FilledPositionCounter; i < SecondaryParticleSpawnPositions.Count; i++)
            {
                AttackParticle newparticle = new AttackParticle();
                AttackParticleData.SetParticle(newparticle, SecondaryParticle); // this is a unique particle


                newparticle.vLocation = SecondaryParticleSpawnPositions[i];

                Secondaryparticles.Add(newparticle);

            }




        }




        /// <summary>
        /// Dead particles are updated too, and each particle may write to the shared flag.
        /// </summary>
        public void UpdateTrailController(float DeltaTime, ref bool _isActive)
        {
            for(int i = 0; i < Secondaryparticles.Count; i++)
            {

                Secondaryparticles[i].UpdateAttackParticle(DeltaTime, ref _isActive);

            }

        }

        /// <summary>
        /// Draws every pooled particle with a zero offset; AttackParticle decides whether dead ones
        /// show.
        /// </summary>
        public void DrawTrailController(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < Secondaryparticles.Count; i++)
            {
                Secondaryparticles[i].DrawParticle(pointspritebatch, Vector2.Zero);

            }

        }
    }
}
