/*
 * Sets a constant velocity on the vehicle at start and ends when the vehicle gets close to a
 * target point, zeroing the velocity. The state never moves vLocation itself; it only starts and
 * stops the motion through m_Velocity.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System;
using FendeMex.Game;
using FendeMex.Game.GameBoat;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors;
using static FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.BehaviorList;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates.ActionList
{
    class MoveToLocation : EnemyVehicleState
    {
        EnemyVehicle m_ParentReference;

        bool m_UseDelay;
        float m_DelayTimer;
        float DelayTimerSave;

        EnemyVehicleBehaviorBase m_BaseVehicle;

        Vector2 Target;
        Vector2 Speed;

        /// <summary>
        /// When true, being to the right of the target also ends the state; StateOnStart resets it
        /// to false, so it has to be set after the start to matter.
        /// </summary>
        public bool MovingAway;

        /// <summary>
        /// A PositionToMoveTo of Vector2.Zero means the occupied seat of the parent's target is
        /// used.
        /// </summary>
        public MoveToLocation(EnemyVehicleBehaviorBase _Base,
                              Vector2 SpeedToMoveAt,
                              Vector2 PositionToMoveTo,
                              bool UseDelay = false,
                              float DelayTimer = 0)
        {
            m_BaseVehicle = _Base;
            m_UseDelay = UseDelay;
            m_DelayTimer = DelayTimer;
            DelayTimerSave = DelayTimer;

            Target = PositionToMoveTo;
            Speed = SpeedToMoveAt;
            
            MovingAway = false;


            m_BehaviorType = BehaviorType.MoveToLocation;
        }

        public override void StateOnStart(EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
            m_ParentReference = parent;
            m_ParentReference.IsAnimating = false;
            Vector2 TargetPos = _BoatManager.GetOccupiedSeatLocation(m_ParentReference.TargetIndex);
            // After the first start, Target holds the seat position and is no longer zero, so
            // later restarts keep that position instead of reading the seat again.
            if (Target == Vector2.Zero)
                Target = TargetPos;
            m_ParentReference.m_Velocity = Speed;
            m_DelayTimer = DelayTimerSave;
            MovingAway = false;
        }

        public override void StateOnUpdate(float deltaTime, ingame_BoatManager _BoatManager)
        {
            // Ends when closer than one draw width, so a 150 px wide frame stops at under 150 px;
            // && binds tighter than ||, so the X test only counts while MovingAway.
            if (Math.Abs(Vector2.Distance(m_ParentReference.vLocation, Target)) < m_ParentReference.DrawRect.Width || m_ParentReference.vLocation.X > Target.X && MovingAway)
            {
                m_ParentReference.m_Velocity = Vector2.Zero;
                m_Finished = true;             
            }
        }

        public override void StateOnEnd(EnemyVehicle parent)
        {
            
        }
    }
}
