/*
 * Wraps one particle system for an enemy projectile and counts how long it has been updated. The
 * manager loads a system, calls Initialize with emission off, and sets the emission rate.
 * StartEmission then switches the system between that rate and zero. The manager reads
 * AllParticlesDead and TotalLifeTime to decide when a component can be recycled. Reset drops the
 * system, so the lazy creation in the setter and in UpdateParticleComponentPosition keeps those
 * calls from failing on a reset component.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.ParticleSystems;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    class EnemyProjectileParticleComponent
    {
        private bool m_FlagForDeletion = false;
        private bool m_StartEmission = false;
        public float TotalLifeTime = 0.0f;
        public ParticleSystem m_ParticleSystem;
        public int m_EmissionRate = 5;

        public bool FlagForDeletion
        {
            get { return m_FlagForDeletion; }
            set { m_FlagForDeletion = value; }
        }
        public bool StartEmission
        {
            get { return m_StartEmission; }
            set
            {
                m_StartEmission = value;

                // Both branches create a 24-particle system if none is loaded, so toggling
                // emission after Reset still has a system to act on.
                if (m_StartEmission)
                {
                    if (m_ParticleSystem == null)
                    {
                        m_ParticleSystem = new ParticleSystem(24);
                    }
                    // The current m_EmissionRate is copied in here. A later change to
                    // m_EmissionRate has no effect until StartEmission is set to true again.
                    m_ParticleSystem.emissionRate = m_EmissionRate;
                }

                else
                {
                    if (m_ParticleSystem == null)
                    {
                        m_ParticleSystem = new ParticleSystem(24);
                    }
                    m_ParticleSystem.emissionRate = 0;
                }
            }
        }

        public EnemyProjectileParticleComponent()
        {
        }

        public void LoadParticleSystem(ParticleSystem _ParticleSystem)
        {
            m_ParticleSystem = _ParticleSystem;
        }

        /// <summary>
        /// This dereferences m_ParticleSystem, so LoadParticleSystem (or a lazy creation) must have
        /// run first.
        /// </summary>
        public void Initialize()
        {
            TotalLifeTime = 0.0f;
            m_ParticleSystem.emissionRate = 0;
            m_StartEmission = false;
            m_FlagForDeletion = false;
        }

        public void Reset()
        {
            m_StartEmission = false;
            m_FlagForDeletion = false;
            m_ParticleSystem = null;
        }

        /// <summary>
        /// Particles are all gone once every slot is free, for example 24 free out of a capacity of
        /// 24.
        /// </summary>
        public bool AllParticlesDead()
        {
            return (m_ParticleSystem.FreeParticlesCount == m_ParticleSystem.MaxCapacity);
        }

        public void UpdateParticleComponentPosition(Vector2 position)
        {
            if (m_ParticleSystem == null)
            {
                // The fallback system created here holds only 4 particles, unlike the 24 created
                // by the StartEmission setter.
                m_ParticleSystem = new ParticleSystem(4);
            }
            m_ParticleSystem.origin = position;
        }

        public void UpdateParticleComponent(float deltaTime)
        {
            // The manager flags components whose total exceeds 30 when its pool overflows.
            TotalLifeTime += deltaTime;
           
            m_ParticleSystem.OnUpdate(deltaTime);
        }

        public void DrawParticleComponent(SpriteBatch spriteBatch, Vector2 offset)
        {
            m_ParticleSystem.OnDrawWithOffset(spriteBatch, AssetContainer.SpriteSheet2, offset);
        }
    }
}
