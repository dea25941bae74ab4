/*
 * Manages a group of 8 animated swarm objects that follow a parent GameObject. Initialize binds
 * the parent, gives every object the animation, scale and full alpha from the supplied data, and
 * activates the component. While the component is unflagged, each update pins every object to the
 * parent's location and advances it. The first object whose alpha reaches exactly 0 flags the
 * whole component. Colour updates keep running whenever the component is active, even after
 * flagging. ScatterSwarm releases the parent and sends the objects off in random directions while
 * starting an alpha change. Reset deactivates the component and resets its objects, but leaves the
 * deletion flag for Initialize to clear.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System.Collections.Generic;
using FendeMex.TownMenu;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    class SwarmComponent
    {
        private const int m_MaxSwarmCount = 8;
        private const float m_ScatterSpeed = 500.0f;

        private bool m_FlagForDeletion = false;

        public bool FlagForDeletion
        {
            get { return m_FlagForDeletion; }
            set { m_FlagForDeletion = value; }
        }

        public void ScatterSwarm()
        {
            // With the parent cleared, UpdateSwarmComponent stops copying the parent's location,
            // so the objects keep the scatter velocity set below rather than being pulled back.
            m_ParentReference = null;

            for (int i = 0; i < m_SwarmObjectList.Count; ++i)
            {
                // Each object gets its own random angle from the 0 to 360 range, scaled to a speed
                // of 500, so the swarm spreads out in different directions.
                m_SwarmObjectList[i].m_Velocity = UtilityFunction.GetVector2FromAngle(UtilityFunction.GetRandomFloatRange(0.0f, 360.0f)) * m_ScatterSpeed;
                m_SwarmObjectList[i].SetAlpha(true, 5.0f, 1.0f, 0.0f);
            }
        }

        private List<SwarmObject> m_SwarmObjectList = new List<SwarmObject>();
        private GameObject m_ParentReference = null;

        public bool m_PreDraw = true;
        public bool m_Active = false;

        public SwarmComponent()
        {
            for (int i = 0; i < m_MaxSwarmCount; ++i)
            {
                SwarmObject it = new SwarmObject();
                m_SwarmObjectList.Add(it);
            }
        }

        public void Initialize(GameObject gameObject, ObjectData _SwarmData)
        {
            m_PreDraw = false;
            m_ParentReference = gameObject;
            m_FlagForDeletion = false;
            m_Active = true;

            for (int i = 0; i < m_SwarmObjectList.Count; ++i)
            {
                m_SwarmObjectList[i].SetUpAnimation(
                    _SwarmData.m_DrawRect, 
                    _SwarmData.m_AnimationFrameCount, 
                    true, 
                    _SwarmData.m_MinAnimationFrameRate, 
                    _SwarmData.m_MaxAnimationFrameRate, Game1.Rnd);

                m_SwarmObjectList[i].scale = SceneData.PixelScale;
                m_SwarmObjectList[i].SetAllColours(1, 1, 1);
                // Current and target alpha are both set to 1, so no fade is pending when the swarm
                // starts.
                m_SwarmObjectList[i].fAlpha = m_SwarmObjectList[i].fTargetAlpha= 1;

                // Objects sit at the origin until the first update copies the parent's location
                // onto them.
                m_SwarmObjectList[i].vLocation = Vector2.Zero;
                
            }
        }

        public void Reset()
        {
            m_Active = false;

            for (int i = 0; i < m_SwarmObjectList.Count; ++i)
            {
                m_SwarmObjectList[i].Reset();
            }
        }

        public void SetScale(float scale)
        {
            for (int i = 0; i < m_SwarmObjectList.Count; ++i)
            {
                m_SwarmObjectList[i].scale = scale;
            }
        }

        /// <summary>
        /// This stops at the first object with alpha above zero. It returns true only when all 8
        /// objects are fully transparent.
        /// </summary>
        public bool AllParticles_Inactive()
        {
            bool allInactive = true;
            for (int i =0; i < m_SwarmObjectList.Count; ++i)
            {
                if(m_SwarmObjectList[i].fAlpha > 0)
                {
                    allInactive = false;
                    break;
                }
            }
            return allInactive;
        }

        public void SetZDepth(float zDepth)
        {
            for (int i = 0; i < m_SwarmObjectList.Count; ++i)
            {
                m_SwarmObjectList[i].SetZDepth(zDepth);
            }
        }

        public void UpdateSwarmComponent(float deltaTime)
        {
            if (m_Active)
            {
                if (!FlagForDeletion)
                {
                    for (int i = 0; i < m_SwarmObjectList.Count; ++i)
                    {
                        // A scattered swarm has no parent, so its objects keep the positions their
                        // own updates give them.
                        if (m_ParentReference != null)
                        {
                            m_SwarmObjectList[i].vLocation = m_ParentReference.vLocation;
                        }
                        m_SwarmObjectList[i].UpdateSwarmObject(deltaTime);
                        // The loop does not break here. The remaining objects still update this
                        // frame, and from the next frame only colour updates run.
                        if (m_SwarmObjectList[i].fAlpha == 0 && !FlagForDeletion)
                        {
                            FlagForDeletion = true;
                        }
                    }
                }

                // Colours keep updating while the component is active, even after it is flagged,
                // so fades in progress can finish.
                for (int i = 0; i < m_SwarmObjectList.Count; ++i)
                {
                    m_SwarmObjectList[i].UpdateColours(deltaTime);
                }
            }
        }

        public void DrawSwarmComponent(SpriteBatch spriteBatch, Vector2 offset)
        {
            // Unlike the two world-offset variants, this draw ignores the deletion flag and draws
            // whenever the component is active.
            if (m_Active)
            {
                for (int i = 0; i < m_SwarmObjectList.Count; ++i)
                {
                    m_SwarmObjectList[i].DrawSwarmObject(spriteBatch, offset);
                }
            }
        }

        public void DrawSwarmComponent_WorldOffsetDistanceDraw(SpriteBatch spriteBatch, Vector2 offset)
        {
            if (m_Active)
            {
                if (!FlagForDeletion)
                {
                    //Draw it
                    for (int i = 0; i < m_SwarmObjectList.Count; ++i)
                    {
                        m_SwarmObjectList[i].WorldOffsetDistanceDraw(
                           spriteBatch,
                           AssetContainer.SpriteSheet2,
                           false, false, false, false, 1f, 0.0f, 0.0f
                           );
                    }
                }
            }
        }

        public void DrawSwarmComponent_WorldOffsetDraw(SpriteBatch spriteBatch, Vector2 offset)
        {
            if (m_Active)
            {
                if (!FlagForDeletion)
                {
                    //Draw it
                    for (int i = 0; i < m_SwarmObjectList.Count; ++i)
                    {
                        m_SwarmObjectList[i].WorldOffsetDraw(
                           spriteBatch,
                           AssetContainer.SpriteSheet2,
                           (m_SwarmObjectList[i].vLocation + offset),
                           m_SwarmObjectList[i].scale,
                           m_SwarmObjectList[i].Rotation
                           );
                    }
                }
            }
        }
    }
}
