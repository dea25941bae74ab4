/*
 * Keeps a one- or two-headed enemy vehicle hovering and attacking, and tells the behaviour object
 * whether it attacked this frame. The constructor stores unscaled hover and fire offsets and
 * creates one HoverAttack_BehaviorComponent, or two for two heads. StateOnStart loads the attack
 * body and places each component at its scaled offset. StateOnUpdate advances the components,
 * rebuilds the parent's fire displacements from their attack flags and passes the combined flag to
 * SetHasAttacked. The state never sets m_Finished to true itself.
 */
using FendeMex.Game.GameBoat;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates
{
    class HoverAttackState : EnemyVehicleState
    {
        
        ingame_BoatManager m_BoatManager;
        public HoverAttack_BehaviorComponent m_HoverAttackComponent;
        /// <summary>
        /// Stays null unless the vehicle has two heads, and every use of it is guarded by
        /// m_TwoHeads.
        /// </summary>
        public HoverAttack_BehaviorComponent m_HoverAttackComponent2;
        EnemyVehicle m_ParentReference;
        int m_TargetIndex;
        public bool InState = false;
        public bool m_TwoHeads = false;
        EnemyVehicleBehaviorBase m_BaseVehicle;
        ENEMY_VEHICLE_BODY_TYPE m_EnemyAttackAnimation;
        Vector2 m_HoverOffset;
        Vector2 m_HoverFireOffset;
        Vector2 m_HoverOffset2;
        Vector2 m_HoverFireOffset2;
        /// <summary>
        /// These are kept apart from the working offsets above, which StateOnStart overwrites with
        /// scaled values.
        /// </summary>
        Vector2 m_BaseHoverOffset;
        Vector2 m_BaseHoverFireOffset;
        Vector2 m_BaseHoverOffset2;
        Vector2 m_BaseHoverFireOffset2;


        public HoverAttackState(ingame_BoatManager _BoatManager, EnemyVehicleBehaviorBase _BaseVehicle, ENEMY_VEHICLE_BODY_TYPE _AttackAnimation, bool TwoHeads, Vector2 HoverOffset, Vector2 HoverOffset2, Vector2 HoverFireOffset,Vector2 HoverFireOffset2) {
            m_HoverAttackComponent = new HoverAttack_BehaviorComponent();
            if (TwoHeads) {
                m_HoverAttackComponent2 = new HoverAttack_BehaviorComponent();
                m_TwoHeads = TwoHeads;
            }
            m_EnemyAttackAnimation = _AttackAnimation;
            m_BoatManager = _BoatManager;
            m_BaseVehicle = _BaseVehicle;
            m_HoverOffset = HoverOffset;
            m_HoverOffset2 = HoverOffset2;
            m_HoverFireOffset = HoverFireOffset;
            m_HoverFireOffset2 = HoverFireOffset2;
            m_BaseHoverOffset = HoverOffset;
            m_BaseHoverOffset2 = HoverOffset2;
            m_BaseHoverFireOffset = HoverFireOffset;
            m_BaseHoverFireOffset2 = HoverFireOffset2;
        }

        public override void StateOnStart(EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
            m_Finished = false;
            m_ParentReference = parent;
            // The offsets are scaled from the values given at construction, so each fresh start
            // gives the same result. With a scale of 3, a stored offset of (10,0) becomes (30,0).
            m_HoverOffset = m_BaseHoverOffset * m_ParentReference.scale;
            m_HoverOffset2 = m_BaseHoverOffset2 * m_ParentReference.scale;
            m_HoverFireOffset = m_BaseHoverFireOffset * m_ParentReference.scale;
            m_HoverFireOffset2 = m_BaseHoverFireOffset2 * m_ParentReference.scale;
            m_TargetIndex = -1;
            ObjectData vehicleAnimation = null;
            vehicleAnimation = EnemyVehicleData_Getter.GetEnemyVehicleData(m_EnemyAttackAnimation);
            
            // If no data is found for the attack body, the vehicle keeps whatever body it already
            // had loaded.
            if (vehicleAnimation != null)
            {
                m_ParentReference.LoadVehicle(vehicleAnimation, false);
            }

            // Both heads get the same Initialize arguments and differ only in their displacement.
            m_HoverAttackComponent.Initialize(m_ParentReference, 0.75f, 2);
            m_HoverAttackComponent.SetDisplacement(m_HoverOffset);

            if(m_TwoHeads)
            {
                m_HoverAttackComponent2.Initialize(m_ParentReference, 0.75f, 2);
                m_HoverAttackComponent2.SetDisplacement(m_HoverOffset2);
            }

        }

        public override void StateOnUpdate(float deltaTime, ingame_BoatManager _BoatManager)
        {
            // The second component is updated only for two-headed vehicles; its attack flag is read
            // below.
            m_HoverAttackComponent.UpdateHoverAttack(deltaTime);
            if (m_TwoHeads) m_HoverAttackComponent2.UpdateHoverAttack(deltaTime);
            // Fire displacements are rebuilt from scratch on each update, so an offset applies
            // only on frames that add it.
            m_ParentReference.ClearFireDisplacement();
            if (m_TwoHeads)
            {
                bool attackOne = m_HoverAttackComponent.IsAttacking();
                bool attackTwo = m_HoverAttackComponent2.IsAttacking();

                // True when either head is attacking, because SetHasAttacked receives one flag for
                // both heads.
                var oneOrTwo = attackOne ? true : attackTwo;
                m_BaseVehicle.SetHasAttacked(oneOrTwo);


                m_ParentReference.ClearFireDisplacement();
                // Each attacking head adds its own fire offset, so when both heads attack the
                // parent holds two displacements.
                if ( attackOne) m_ParentReference.AddFireDisplacement(m_HoverFireOffset);
                if ( attackTwo) m_ParentReference.AddFireDisplacement(m_HoverFireOffset2);

            }
            else
            {
                // With one head, the fire offset is added on every update whether or not the
                // component is attacking. Only the flag passed to SetHasAttacked follows
                // IsAttacking.
                m_ParentReference.AddFireDisplacement(m_HoverFireOffset);
                m_BaseVehicle.SetHasAttacked(m_HoverAttackComponent.IsAttacking());
            }
        }

        public override void StateOnEnd(EnemyVehicle parent)
        {
            
        }
    }
}
