/*
 * Runs one special-attack particle pattern. ActivatePatternManager records the particle types and
 * builds a pattern group from a PartternDataPack. Each UpdatePatternManager call asks that group
 * for at most one new pattern, pairs it with a pooled AttackParticle, advances every particle, and
 * returns the secondary emitter positions the group reported. DrawPatternManager then draws the
 * pool. A caller-owned active flag is passed by ref through the group and every particle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System.Collections.Generic;
using FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender
{
    class PatternManager
    {
        public bool IsActive;
        PatternType patterntype;

        /// <summary>
        /// Pool of particles. Dead entries are reused and none are ever removed, so the list grows
        /// to the largest number alive at one time.
        /// </summary>
        List<AttackParticle> particles;

        Pattern_AngledProjection_Group pattern_angledprojection;

        PARTICLETYPE particletype;
        /// <summary>
        /// Stored on activation but not read inside this class; callers read it through this public
        /// field.
        /// </summary>
        public PARTICLETYPE Seondary_particletype;
        public PatternManager()
        {

            this.IsActive = false;
            patterntype = PatternType.None;

            particles = new List<AttackParticle>();

        }


        /// <summary>
        /// Must run before updates produce anything, because until then patterntype is None and the
        /// update switch skips the group. Only AngledProjection creates a pattern group.
        /// </summary>
        public void ActivatePatternManager(PartternDataPack patternpack,PARTICLETYPE _particletype,PARTICLETYPE _Seondary_particletype,PartternDataPack Secondary_patternpack)
        {
            this.Seondary_particletype = _Seondary_particletype;

            this.patterntype = patternpack.patterntype;
            this.IsActive = true;
            this.particletype = _particletype;

            switch (patterntype)
            {
                case PatternType.AngledProjection:

                    this.pattern_angledprojection = new Pattern_AngledProjection_Group(patternpack);
                    break;
            }

        }


        /// <summary>
        /// The ref flag goes first to the pattern group and then to each particle, and any of them
        /// may write to it. The returned list is new on each call, and it stays empty for every
        /// pattern type except AngledProjection.
        /// </summary>
        public List<Vector2> UpdatePatternManager(float DeltaTime,Vector2 CoreLocation,ref bool _IsActive)
        {
            Pattern_Base newpattern = null;
            List<Vector2> SecondaryEmitterLocations = new List<Vector2>();
            switch (patterntype)
            {
                case PatternType.AngledProjection:

                    newpattern = pattern_angledprojection.UpdatePattern_AngledProjection_Group(DeltaTime,CoreLocation, ref SecondaryEmitterLocations, Game1.Rnd,ref _IsActive);

                    break;

            }

            // A null result means no pattern was produced this frame, so at most one particle is
            // spawned per update.
            if (newpattern !=null)
            {
                SpawnNewParticle(newpattern);
            }

            for (int i = 0; i < particles.Count; i++)
            {


                // Dead particles are updated too; AttackParticle decides what an update does to
                // them.
                particles[i].UpdateAttackParticle(DeltaTime, ref _IsActive);

            }

            return SecondaryEmitterLocations;
        }

        void SpawnNewParticle(Pattern_Base newpattern)
            {
                bool Found = false;
                // Reuses the first dead particle. The Found guard leaves later dead ones
                // untouched, even though the loop keeps scanning to the end.
                for (int i = 0; i < particles.Count; i++)
                {
                    if (!particles[i].IsAlive && !Found)
                    {
                        Found = true;
                        AttackParticleData.SetParticle(particles[i], particletype);
                        particles[i].PairWithPattern(newpattern);
                    }
                }


                //reuseable particle was not found so a new particle will be generated.
                if (!Found)
                {
                    AttackParticle newparticle = new AttackParticle();
                    AttackParticleData.SetParticle(newparticle, particletype);
                    newparticle.PairWithPattern(newpattern);

                    particles.Add(newparticle);
                }
            }

        /// <summary>
        /// Draws every pooled particle with a zero offset, including dead ones; AttackParticle
        /// decides whether a dead one shows anything.
        /// </summary>
        public void DrawPatternManager(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < particles.Count; i++)
            {
                particles[i].DrawParticle(pointspritebatch, Vector2.Zero);
            }
            
        }


    }
}
