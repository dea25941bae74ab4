/*
 * Runs a decorative fly-by: Initialize sets m_PreDraw, calls FlipTargetable(false) and sets the
 * parent's scale to 3. Each update checks whether the parent has moved far enough right to count
 * as gone.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    class FlyBy_BehaviorComponent
    {
        enum FLY_BY_STATE
        {
            APPEAR,
            FINISHED
        }

        EnemyVehicle m_ParentReference;

        int m_CurrentState;

        bool m_FinishedFlying;

        public FlyBy_BehaviorComponent()
        {
        }

        public bool FinishedBehavior
        {
            get
            {
                return m_FinishedFlying;
            }
        }

        public void Initialize(EnemyVehicle parent)
        {
            m_FinishedFlying = false;
            m_ParentReference = parent;
            m_CurrentState = (int)FLY_BY_STATE.APPEAR;
            Initiate_Appear();
            m_ParentReference.m_PreDraw = true;
            m_ParentReference.FlipTargetable(false);
            m_ParentReference.scale = 3;
        }

        public void Initiate_Appear()
        {
        }   

        /// <summary>
        /// The exit point is the sprite width times SceneData.PixelScale plus 1.5 reference widths;
        /// passing it clears m_PreDraw and sets FinishedBehavior.
        /// </summary>
        public void UpdateFlyByBehavior(float deltaTime)
        {
            if (m_CurrentState == (int)FLY_BY_STATE.APPEAR)
            {
                if (m_ParentReference.vLocation.X > m_ParentReference.DrawRect.Width * SceneData.PixelScale + Sengine.ReferenceScreenRes.X * 1.5f)
                {
                    m_ParentReference.m_PreDraw = false;
                    m_FinishedFlying = true;
                }
            }
            else if (m_CurrentState == (int)FLY_BY_STATE.FINISHED)
            {
                m_FinishedFlying = true;
            }
        }
    }
}
