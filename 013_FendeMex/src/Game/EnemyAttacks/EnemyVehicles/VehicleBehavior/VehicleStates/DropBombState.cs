/*
 * Enemy-vehicle state that loads an attack body and arms a bomb-drop component over a randomly
 * chosen occupied seat on the boat. It tells the owning behavior once the bomb has been dropped.
 * StateOnStart sets the parent reference and initializes the component, so it must run before
 * StateOnUpdate. StateOnUpdate advances the component each frame and asks the owner to check
 * whether the player can target it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates;
using FendeMex.Game.GameBoat;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates
{
    class DropBombState : EnemyVehicleState
    {
        EnemyVehicle m_ParentReference;
        public BombDrop_BehaviorComponent m_BombDropBehaviorComponent;
        ENEMY_VEHICLE_BODY_TYPE m_EnemyProjectileAnimation;
        ENEMY_VEHICLE_BODY_TYPE m_EnemyAttackAnimation;
        ingame_BoatManager m_BoatManager;
        Vector2 m_TargetRowerPosition;
        int m_TargetIndex;
        EnemyVehicleBehaviorBase m_BaseVehicle;

        Vector2 m_BombOffset;
        Vector2 m_BombFireOffset;
        /// <summary>
        /// Unscaled copies of the offsets. StateOnStart restores from them before scaling, so
        /// repeated starts don't compound the scale: (-7, 15) at scale 2 becomes (-14, 30) on every
        /// start, not (-28, 60) on the second.
        /// </summary>
        Vector2 m_BombOffsetSave;
        Vector2 m_BombFireOffsetSave;

        /// <summary>
        /// Read by the owner's BeforeBodyDraw; reset to false on each start.
        /// </summary>
        public bool m_HasDroppedRock = false;

        public DropBombState(ingame_BoatManager _BoatManager, ENEMY_VEHICLE_BODY_TYPE EnemyProjectileAnimation, ENEMY_VEHICLE_BODY_TYPE EnemyAttackAnimation, EnemyVehicleBehaviorBase _BaseVehicle, Vector2 BombOffset, Vector2 BombFireOffset)
        {
            m_BombDropBehaviorComponent = new BombDrop_BehaviorComponent();
            m_TargetIndex = -1;
            m_EnemyProjectileAnimation = EnemyProjectileAnimation;
            m_EnemyAttackAnimation = EnemyAttackAnimation;
            m_BoatManager = _BoatManager;
            m_BaseVehicle = _BaseVehicle;

            m_BombOffset = BombOffset;
            m_BombFireOffset = BombFireOffset;
            m_BombOffsetSave = BombOffset;
            m_BombFireOffsetSave = BombFireOffset;
        }

        public override void StateOnStart(EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
            m_Finished = false;
            m_ParentReference = parent;

            m_BombOffset = m_BombOffsetSave;
            m_BombFireOffset = m_BombFireOffsetSave;
            m_BombOffset *= m_ParentReference.scale;
            m_BombFireOffset *= m_ParentReference.scale;

            ObjectData tempAttackData = null;
            tempAttackData = EnemyVehicleData_Getter.GetEnemyVehicleData(m_EnemyAttackAnimation);

            if (tempAttackData != null)
            {
                m_ParentReference.LoadVehicle(tempAttackData, false);
            }

            m_BombDropBehaviorComponent.Initialize(parent, EnemyVehicleData_Getter.GetEnemyVehicleData(m_EnemyProjectileAnimation), null, -400);
            m_BombDropBehaviorComponent.SetBombDisplacement(m_BombOffset);
            // The boat position is sampled once, at state start.
            m_BombDropBehaviorComponent.Initialize_Bomb(m_BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset());
            m_ParentReference.ClearFireDisplacement();
            m_ParentReference.AddFireDisplacement(m_BombFireOffset);

            // Picks a random occupied seat, and the call writes its index into m_TargetIndex
            // through ref. Only the seat's X is used as the drop point.
            m_TargetRowerPosition = m_BoatManager.GetRandomOccupiedSeatLocation(ref m_TargetIndex);
            m_BombDropBehaviorComponent.m_BombDropLocationX = m_TargetRowerPosition.X;

            m_HasDroppedRock = false;
        }

        public override void StateOnUpdate(float deltaTime, ingame_BoatManager _BoatManager)
        {
            m_BombDropBehaviorComponent.UpdateBombDropBehavior(deltaTime);

            // Sets the flag only to true, and only after the component has finished and reports a
            // dropped bomb.
            if (m_BombDropBehaviorComponent.FinishedBehavior && m_BombDropBehaviorComponent.GetHasDroppedBomb())
            {
                m_BaseVehicle.SetHasAttacked(true);
            }

            // Uses the boat's plain position, without the oscillator offset used at start.
            m_BaseVehicle.CheckTargettableByPlayer(m_BoatManager.ingameboatpositioncontroller.boat.BoatPosition);
        }

        public override void StateOnEnd(EnemyVehicle parent)
        {
        }
    }
}
