/*
 * Tracks a dying enemy vehicle: Initialize stores the parent and enters the dying state. Each
 * update waits for the parent's animation to finish and then moves to the dead state. On the
 * following update it sets the flag that FinishedBehavior reports.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    class Death_BehaviorComponent
    {
        enum DEATH_STATE
        {
            DYING,
            DEAD
        }

        EnemyVehicle m_ParentReference;

        int m_CurrentState;

        bool m_IsAbsolutelyDead;

        public Death_BehaviorComponent()
        {
        }

        public bool FinishedBehavior
        {
            get
            {
                return m_IsAbsolutelyDead;
            }
        }

        public void Initialize(EnemyVehicle parent, float _FadeOutTime)
        {
            m_IsAbsolutelyDead = false;
            m_ParentReference = parent;
            m_CurrentState = (int)DEATH_STATE.DYING;

            Initiate_Death(_FadeOutTime);

        }

        public void Initiate_Death(float fadeOutTime)
        {
        }

        /// <summary>
        /// FinishedBehavior turns true one update after the update that first sees the parent's
        /// animation finished.
        /// </summary>
        public void UpdateDeathBehavior(float deltaTime)
        {
            if (m_CurrentState == (int)DEATH_STATE.DYING)
            {
                if(m_ParentReference.AnimationFinished)
                {
                    m_CurrentState = (int)DEATH_STATE.DEAD;
                }
            }
            else if (m_CurrentState == (int)DEATH_STATE.DEAD)
            {
                m_IsAbsolutelyDead = true;
            }
        }
    }
}
