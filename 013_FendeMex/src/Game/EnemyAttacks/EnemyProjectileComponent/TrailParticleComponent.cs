/*
 * Leaves a fading trail behind a parent GameObject by copying the parent's position, rotation,
 * draw rectangle, scale and depth into one of 32 pooled TrailParticle objects at a fixed interval.
 * Initialize must run first: it binds the parent, sets timing and fade length, and loads colour
 * from TrailParticleData for the chosen type. Each update spawns at most one particle, reusing
 * slots in ring order, and advances every particle's colours. Once flagged for deletion, spawning
 * stops, and AllParticles_Inactive reports when the remaining particles have faded out.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
using SEngine;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    class TrailParticleComponent
    {
        private List<TrailParticle> m_TrailObjectList = new List<TrailParticle>();
        
        /// <summary>
        /// Null until Initialize; spawning reads from it, so an unflagged component must be
        /// initialized before its first update.
        /// </summary>
        private GameObject m_ParentReference = null;

        /// <summary>
        /// Copied into each particle at spawn, so a change applies only to particles spawned after
        /// it.
        /// </summary>
        public bool m_PreDraw = true;

        private float m_FadeTime;

        private TrailParticleData m_TrailParticleData;

        private float m_SpawnTimer;
        private float m_SpawnTime;

        /// <summary>
        /// Index which is to be recyled
        /// </summary>
        private int m_CurrentSpawnIndex;

        private const int m_MaxParticleCount = 32;

        private bool m_FlagForDeletion;
        public bool FlagForDeletion { get { return m_FlagForDeletion; } set { m_FlagForDeletion = value; } }

        public TrailParticleComponent()
        {

            for (int i = 0; i < m_MaxParticleCount; i++)
            {
                TrailParticle trailParticle = new TrailParticle();
                m_TrailObjectList.Add(trailParticle);
            }
        }

        public void Initialize( GameObject gameObject, float spawnInterval = 0.1f, float fadeTime = 1.0f, TRAIL_PARTICLE_TYPE trailParticleType = TRAIL_PARTICLE_TYPE.DEFAULT)
        {
            m_PreDraw = true;
            m_ParentReference = gameObject;
            m_FlagForDeletion = false;
            m_SpawnTimer = 0.0f;
            m_SpawnTime = spawnInterval;
            m_FadeTime = fadeTime;
            m_CurrentSpawnIndex = 0;

            m_TrailParticleData = TrailParticleData_Getter.GetTrailParticleData(trailParticleType);

            for (int i = 0; i < m_MaxParticleCount; i++)
            {
                m_TrailObjectList[i].SetAllColours(m_TrailParticleData.m_Color.X, m_TrailParticleData.m_Color.Y, m_TrailParticleData.m_Color.Z);
                // Every particle starts fully transparent, so a freshly initialized component
                // counts as inactive until it spawns.
                m_TrailObjectList[i].fAlpha = m_TrailObjectList[i].fTargetAlpha = 0.0f;
            }
        }

        public void Reset()
        {
            m_CurrentSpawnIndex = 0;
        }

        /// <summary>
        /// Spawning overwrites a particle's scale with the parent's, so this value lasts only until
        /// that slot is reused; SetZDepth behaves the same way.
        /// </summary>
        public void SetScale(float scale)
        {
            for (int i = 0; i < m_TrailObjectList.Count; i++)
            {
                m_TrailObjectList[i].scale = scale;
            }
        }

        public bool AllParticles_Inactive()
        {

            bool result = true;

            for (int i = 0; i < m_TrailObjectList.Count; i++)
            {
                // Any alpha above zero means a particle is still visible; zero or below counts as
                // faded.
                if (m_TrailObjectList[i].fAlpha > 0.0f)
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        public void SetZDepth(float zDepth)
        {
            for (int i = 0; i < m_TrailObjectList.Count; i++)
            {
                m_TrailObjectList[i].SetZDepth(zDepth);
            }
        }

        public void UpdateTrailParticleComponent(float deltaTime)
        {
            // Spawn new particles only if not flagged for deletion
            if (FlagForDeletion == false)
            {
                if (m_SpawnTimer >= m_SpawnTime)
                {
                    // Wraps the slot before use: with 32 particles the 33rd spawn reuses slot 0,
                    // overwriting the oldest particle.
                    m_CurrentSpawnIndex = m_CurrentSpawnIndex % m_TrailObjectList.Count;
                    SpawnTrailParticle(m_ParentReference);
                    m_CurrentSpawnIndex += 1;
                    // Subtracting rather than zeroing keeps the overshoot: with an interval of 0.1
                    // and a timer of 0.13, one particle spawns and 0.03 carries over. A long frame
                    // still spawns only one particle per call.
                    m_SpawnTimer -= m_SpawnTime;
                }

                m_SpawnTimer += deltaTime;
            }


            // Runs even when flagged so existing particles keep fading, which is what lets
            // AllParticles_Inactive eventually return true.
            for (int i = 0; i < m_TrailObjectList.Count; i++)
            {
                m_TrailObjectList[i].UpdateColours(deltaTime);
            }
        }

        /// <summary>
        /// Unlike the two variants below, draws regardless of the deletion flag and lets each
        /// particle pick its own mode.
        /// </summary>
        public void DrawTrailParticleComponent(SpriteBatch spriteBatch, Vector2 offset)
        {
            for (int i = 0; i < m_TrailObjectList.Count; i++)
            {
                m_TrailObjectList[i].DrawTrailParticle(spriteBatch, offset);
            }
        }

        public void DrawTrailParticleComponent_WorldOffsetDistanceDraw(SpriteBatch spriteBatch, Vector2 offset)
        {
            if (FlagForDeletion == false)
            {
                for (int i = 0; i < m_TrailObjectList.Count; i++)
                {
                    m_TrailObjectList[i].WorldOffsetDistanceDraw(spriteBatch, AssetContainer.SpriteSheet2, false, false, false);
                }
            }
        }

        public void DrawTrailParticleComponent_WorldOffsetDraw(SpriteBatch spriteBatch, Vector2 offset)
        {
            if (FlagForDeletion == false)
            {
                for (int i = 0; i < m_TrailObjectList.Count; i++)
                {
                    m_TrailObjectList[i].WorldOffsetDraw(spriteBatch, AssetContainer.SpriteSheet2, m_TrailObjectList[i].vLocation + offset, m_TrailObjectList[i].scale, m_TrailObjectList[i].Rotation);
                }
            }
        }

        private void SpawnTrailParticle( GameObject particleObject)
        {
            // Set Alpha for the trail particles on spawn
            m_TrailObjectList[m_CurrentSpawnIndex].fAlpha =  m_TrailObjectList[m_CurrentSpawnIndex].fTargetAlpha =  m_TrailParticleData.m_Color.W;
            // Starts from the colour's W component and passes m_FadeTime with a target of 0, the
            // level AllParticles_Inactive checks for.
            m_TrailObjectList[m_CurrentSpawnIndex].SetAlpha(true, m_FadeTime, m_TrailObjectList[m_CurrentSpawnIndex].fAlpha, 0);
            
            m_TrailObjectList[m_CurrentSpawnIndex].vLocation =  particleObject.vLocation;
            m_TrailObjectList[m_CurrentSpawnIndex].Rotation =  particleObject.Rotation;
            m_TrailObjectList[m_CurrentSpawnIndex].DrawRect =  particleObject.DrawRect;
            m_TrailObjectList[m_CurrentSpawnIndex].scale =  particleObject.scale;
            m_TrailObjectList[m_CurrentSpawnIndex].SetDrawOriginToCentre();
            m_TrailObjectList[m_CurrentSpawnIndex].SetZDepth(particleObject.Z_Depth);
            m_TrailObjectList[m_CurrentSpawnIndex].m_PreDraw = m_PreDraw;
        }
    }
}
