/*
 * Holds the shared pattern state: the active flag and the location that a paired AttackParticle
 * follows, an emitter width, and an optional secondary emitter that a derived update advances
 * through UpdateBase.
 */
using Microsoft.Xna.Framework;
using System;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController
{
    class Pattern_Base
    {
        public bool IsActive;

        public Vector2 vLocation;
        public float EmiterWidth;

        public bool EmitParticles;
        PatternSecondaryEmiter SecondaryParticleEmiter;
        
        public Pattern_Base()
        {
            EmiterWidth = 0;
        }

        /// <summary>
        /// The rate-acceleration argument becomes the emitter's multiplier on its wait. With
        /// emission off, no emitter is created and UpdateBase never uses one.
        /// </summary>
        public void SetUpSecondaryParticleEmmiter(bool _UsePulseSpawn, float _PulseSpawnRateMin, float _PulseSpawnRateAcceleration, Random Rnd)
        {
            EmitParticles = _UsePulseSpawn;
            if (EmitParticles)
            {
                SecondaryParticleEmiter = new PatternSecondaryEmiter(_PulseSpawnRateMin, Rnd, _PulseSpawnRateAcceleration);
            }
        }

        /// <summary>
        /// AttackParticle.KillParticle calls this, so a dying paired particle stops its pattern.
        /// </summary>
        public void DeactivatePattern_Base()
        {
            IsActive = false;
        }

        /// <summary>
        /// Returns true only on frames when the secondary emitter's countdown fires.
        /// </summary>
        public bool UpdateBase(float DeltaTime)
        {
            bool SecondaryEmit = false;

            if (EmitParticles)
            {
                SecondaryEmit = SecondaryParticleEmiter.UpdateSecondaryEmiter(DeltaTime);
            }



            return SecondaryEmit;
        }
    }
}
