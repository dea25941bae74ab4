/*
 * Holds 16 reusable explosion fragments created once in the constructor. Explode relaunches all of
 * them from one point. Each gets a random direction, a speed of 800 to 1000, a constant pull of
 * 2000 down the screen, a lifetime of 0.3 to 0.5, and a sprite drawn from the table for the
 * explosion type. Each update advances every fragment. The component flags itself for deletion
 * only when all fragments are dead and Explode has been called, and drawing stops once it is
 * flagged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    class ExplosionParticleComponent
    {
        private const int m_MaxParticleCount = 16;
        private const float m_MinParticleSpeed = 800.0f;
        private const float m_MaxParticleSpeed = 1000.0f;
        private const float m_MinFadeTime = 0.3f;
        private const float m_maxFadeTime = 0.5f;

        private Vector2 m_SpawnLocation = new Vector2();
        private bool m_FlagForDeletion = false;
        public bool m_Exploded = false;

        public bool FlagForDeletion
        {
            get { return m_FlagForDeletion; }
            set { m_FlagForDeletion = value; }
        }

        private void SpawnParticle(int index, Vector2 explodeLocation, EXPLOSION_PARTICLE_TYPE type)
        {
            // A random angle in the 0 to 2π range becomes a unit vector; for example, π/2 gives
            // (0, 1). Multiplying by the random speed sets the launch velocity.
            double randDouble = UtilityFunction.GetRandomDoubleRange(0, 2 * Math.PI);
            Vector2 randomVector = new Vector2((float)Math.Cos(randDouble), (float)Math.Sin(randDouble));
        
            randomVector *= UtilityFunction.GetRandomFloatRange(m_MinParticleSpeed, m_MaxParticleSpeed);
            // Screen Y grows downward in XNA, so this positive Y acceleration bends every
            // fragment's path down the screen.
            var acceleration = new Vector2(0, 2000.0f);
           
            m_ExplosionParticleList[index].InitializeExplosionParticle(explodeLocation, randomVector, acceleration, UtilityFunction.GetRandomFloatRange(m_MinFadeTime, m_maxFadeTime));

            // A random sprite rectangle and scale for the type are applied, and then the draw
            // origin is centred for that sprite.
            var explosionParticle = ExplosionParticleData_Getter.GetRandomParticle_AccordingToType(type);
            m_ExplosionParticleList[index].DrawRect = explosionParticle.m_DrawRect;
            m_ExplosionParticleList[index].scale= explosionParticle.m_Scale;
            m_ExplosionParticleList[index].SetDrawOriginToCentre();
        }

        public void Explode(Vector2 explodeLocation, EXPLOSION_PARTICLE_TYPE type = EXPLOSION_PARTICLE_TYPE.EXPLOSION_PARTICLE_BOULDER)
        {
            m_Exploded = true;
            for (int i = 0; i < m_MaxParticleCount; ++i)
            {
                SpawnParticle(i, explodeLocation, type);
            }
        }

        private List<ExplosionParticle> m_ExplosionParticleList = new List<ExplosionParticle>();

        public ExplosionParticleComponent()
        {
            for (int i = 0; i < m_MaxParticleCount; ++i)
            {
                ExplosionParticle it = new ExplosionParticle();
                m_ExplosionParticleList.Add(it);
            }
        }

        public void UpdateExplosionParticleComponent(float deltaTime)
        {
            bool allDead = true;
            for (int i = 0; i < m_ExplosionParticleList.Count; ++i)
            {
                m_ExplosionParticleList[i].Update(deltaTime);
                if (m_ExplosionParticleList[i].IsDead == false)
                {
                    allDead = false;
                }
            }

            // A fragment that has never been launched has zero lifetime and is marked dead on its
            // first update. Without m_Exploded, a fresh component would flag itself before ever
            // exploding.
            if (allDead && m_Exploded)
            {
                m_FlagForDeletion = true;
            }
        }

        public void DrawExplosionParticleComponent( SpriteBatch spriteBatch, Vector2 offset)
        {
            if (!FlagForDeletion)
            {
                //Draw it
                for (int i = 0; i < m_ExplosionParticleList.Count; ++i)
                {
                    m_ExplosionParticleList[i].WorldOffsetDraw(
                       spriteBatch,
                       AssetContainer.SpriteSheet2,
                       (m_ExplosionParticleList[i].vLocation + offset),
                       m_ExplosionParticleList[i].scale,
                       m_ExplosionParticleList[i].Rotation
                       );
                }
            }
        }
    }
}
