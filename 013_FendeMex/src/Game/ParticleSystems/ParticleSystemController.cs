/*
 * Ties one 256-particle ParticleSystem to an optional parent GameObject so that emission follows
 * it: each UpdateController copies the parent's location, and its rotation when m_AllowRotation is
 * set, into the system before advancing it. Reset zeroes the system and sets the deletion flag.
 * The FlagForDeletion property reports true only once that flag is set and no particle is alive,
 * so a flagged controller that was not reset keeps running until its particles die.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
namespace FendeMex.Game.ParticleSystems
{
  class ParticleSystemController
    {
        public GameObject m_ParentReference;

        public ParticleSystem m_ParticleSystem = new ParticleSystem(256);
        public bool m_FlagForDeletion = false;
        public bool m_AllowRotation = false;
        public bool m_BelongsToEnemy = false;
        public int m_InitialEmissionRate = 0;

        public void Reset()
        {
            m_ParticleSystem.emissionRate = 0;
            m_ParticleSystem.KillAllParticles();
            m_ParticleSystem.Reset();
            // Reset has freed every particle, so FlagForDeletion reads true right after this.
            this.m_FlagForDeletion = true;
            this.m_BelongsToEnemy = false;
            this.m_ParentReference = null;
            this.m_AllowRotation = false;
        }

        public void StopEmission()
        {
            // Only the base rate is zeroed, because each batch still adds emissionRateVariance.
            m_ParticleSystem.emissionRate = 0;

        }

        public void StartEmission()
        {
            
        }

        private bool ZeroParticlesAlive()
        {
            // All slots free means no particle is active.
            return (this.m_ParticleSystem.FreeParticlesCount == this.m_ParticleSystem.Particles.Count);
        }

        public bool FlagForDeletion
        {
            get
            {
                return (m_FlagForDeletion && ZeroParticlesAlive());
            }
        }

        public void UpdateController(float _DeltaTime)
        {
            if (m_ParentReference != null)
            {
                // Copied on every update, so particles spawned this step start at the parent's
                // current position.
                m_ParticleSystem.origin = m_ParentReference.vLocation;
                if(m_AllowRotation)
                {
                    m_ParticleSystem.rotation = m_ParentReference.Rotation;
                }
            }

            m_ParticleSystem.OnUpdate(_DeltaTime);
        }
        public void DrawController(SpriteBatch _PointSpriteBatch, Texture2D _SpriteSheet, Vector2 _Offset)
        {
            m_ParticleSystem.OnDrawWithOffset(_PointSpriteBatch, _SpriteSheet, _Offset);
        }

    }
}
