/*
 * A single explosion fragment that moves with constant acceleration, fades out over its given
 * lifetime, and reports itself dead once alpha or lifetime runs out.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    class ExplosionParticle : GameObject
    {
        private float m_LifeTime = 0.0f;
        private bool m_IsDead = false;
        public bool IsDead
        {
            get { return m_IsDead; }
        }

        private Vector2 m_Velocity = Vector2.Zero;
        private Vector2 m_Acceleration = Vector2.Zero;

        public ExplosionParticle()
        {
        }

        public void InitializeExplosionParticle(Vector2 spawnLocation, Vector2 velocity, Vector2 acceleration, float lifeTime = 1.0f)
        {
            vLocation = spawnLocation;
            m_Velocity = velocity;
            m_Acceleration = acceleration;

            m_LifeTime = lifeTime;
            SetAlpha(false, m_LifeTime);
            SetColours(false, m_LifeTime * 0.5f, 1.0f, 1.0f, 1.0f, 0.4f, 0.4f, 0.4f);
            m_IsDead = false;
        }

        public void Update(float deltaTime)
        {
            // The check runs before the lifetime drops. A 0.4 lifetime updated in 0.1 steps
            // reaches 0 on the fourth update and is marked dead on the fifth, which also stops its
            // motion.
            if (fAlpha <= 0 || m_LifeTime <= 0)
            {
                m_IsDead = true;
                m_Velocity = Vector2.Zero;
                m_Acceleration = Vector2.Zero;
            }

            UpdateColours(deltaTime);

            m_Velocity += m_Acceleration * deltaTime;
            vLocation += m_Velocity * deltaTime;

            m_LifeTime -= deltaTime;
        }
    }
}
