/*
 * Handles a melee strike. For a kraken tentacle, Initialize reloads the parent with the swipe
 * sprite. Each update reports whether the parent's frame has reached the attack frame, and the
 * behaviour counts as finished when the parent's animation ends.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    class MeleeAttack_BehaviorComponent
    {
        enum MELEE_ATTACK_STATE
        {
            ATTACK,
            FINISHED
        }

        EnemyVehicle m_ParentReference;

        int m_CurrentState;

        bool m_Finished;

        int m_AttackFrame = 5;

        public MeleeAttack_BehaviorComponent()
        {
        }

        public bool FinishedBehavior
        {
            get
            {
                return m_ParentReference.AnimationFinished;
            }
        }

        public void Initialize(EnemyVehicle parent)
        {
            m_Finished = false;
            m_ParentReference = parent;
            m_CurrentState = (int)MELEE_ATTACK_STATE.ATTACK;

            if (parent.m_EnemyVehicleType == ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_KRAKEN_TENTACLE)
            {
                ObjectData temp = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_KRAKEN_TENTACLE_SWIPE);
                m_ParentReference.LoadVehicle(temp, true);
            }
        }

        /// <summary>
        /// Returns false for frames 0 to 4 and true on every update from frame 5 onward.
        /// </summary>
        public bool UpdateMeleeAttackBehavior(float deltaTime)
        {
            if (!(m_ParentReference.Frame < m_AttackFrame))
                return true;

            else return false;
        }
    }
}
