/*
 * Enemy-vehicle state that switches the parent to an attack body and runs a carpet-bomb component
 * until it reports completion. StateOnStart must run before StateOnUpdate, because it sets the
 * parent reference and initializes the component. StateOnUpdate passes the component's attacking
 * status to the owning behavior each frame and raises m_Finished, which the owner reads and
 * resets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates;
using FendeMex.Game.GameBoat;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates
{
    class CarpetBombState : EnemyVehicleState
    {
        public CarpetBomb_BehaviorComponent m_CarpetBombComponent;
        EnemyVehicle m_ParentReference;
        ingame_BoatManager m_BoatManager;
        int m_TargetIndex;
        EnemyVehicleBehaviorBase m_BaseVehicle;

        ENEMY_VEHICLE_BODY_TYPE m_EnemyAttackAnimation;
        Vector2 m_FireBallDropDisplacement;
        Vector2 m_CarpetBombFireOffset;
        Vector2 m_CarpetBombOffset;
        /// <summary>
        /// The owning behavior sets this flag; this state never does. It tells the owner's draw
        /// hook whether to draw m_CarpetBombComponent.
        /// </summary>
        public bool InState = false;

        int m_CarpetBombTimes = 2;

        public CarpetBombState(ingame_BoatManager _BoatManager, EnemyVehicleBehaviorBase _BaseVehicle, ENEMY_VEHICLE_BODY_TYPE _AttackAnimation, int CarpetBombTimes, Vector2 CarpetBombOffset, Vector2 CarpetBombFireOffset)
        {
            m_CarpetBombComponent = new CarpetBomb_BehaviorComponent();
            m_EnemyAttackAnimation = _AttackAnimation;
            m_BoatManager = _BoatManager;
            m_BaseVehicle = _BaseVehicle;
            m_CarpetBombTimes = CarpetBombTimes;
            m_CarpetBombOffset = CarpetBombOffset;
            m_CarpetBombFireOffset = CarpetBombFireOffset;
        }

        public override void StateOnStart(EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
            m_Finished = false;
            m_ParentReference = parent;


            // Scaled copies are used, so the stored fields keep their unscaled values across starts.
            Vector2 scaledFireOffset = m_CarpetBombFireOffset * m_ParentReference.scale;
            Vector2 scaledBombOffset = m_CarpetBombOffset * m_ParentReference.scale;

            ObjectData tempAttackData = null;
            tempAttackData = EnemyVehicleData_Getter.GetEnemyVehicleData(m_EnemyAttackAnimation);

            // With no data for the attack animation, the current body stays loaded.
            if (tempAttackData != null)
            {
                m_ParentReference.LoadVehicle(tempAttackData, false);
            }

            m_FireBallDropDisplacement = scaledBombOffset;
            // The boat position is sampled once, here at state start.
            m_CarpetBombComponent.Initialize(m_ParentReference, m_CarpetBombTimes, m_ParentReference.m_EnemyVehicleType, m_BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset());
            m_CarpetBombComponent.SetDisplacement(m_FireBallDropDisplacement);
            // Clearing first leaves the scaled fire offset as the only fire displacement.
            m_ParentReference.ClearFireDisplacement();
            m_ParentReference.AddFireDisplacement(scaledFireOffset);
        }

        public override void StateOnUpdate(float deltaTime, ingame_BoatManager _BoatManager)
        {
            m_CarpetBombComponent.UpdateCarpetBomb(deltaTime, m_BoatManager);
            // Called every frame with the current value, so false is passed as well as true.
            m_BaseVehicle.SetHasAttacked(m_CarpetBombComponent.IsAttacking());

            // Once set, m_Finished stays true until the owner resets it or the state starts again.
            if (m_CarpetBombComponent.FinishedBehavior)
                m_Finished = true;
        }

        public override void StateOnEnd(EnemyVehicle parent)
        {
        }
    }
}
