/*
 * Sends a vehicle swimming in from X 1000 with leftward velocity toward a seat-based X position.
 * The state ends when the shared swim-up behavior reports it has finished, optionally after a
 * delay. StateOnStart picks the target, fixes the rise location and initializes m_SwimUp, while
 * StateOnUpdate only polls FinishedBehavior.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates.ActionList
{
    class SwimUpToLocation : EnemyVehicleState
    {
        public SharedSwimUpBehavior m_SwimUp;
        EnemyVehicle m_ParentReference;
        Vector2 m_DrawOffset;
        Vector2 m_BuddleOffset;
        Vector2 m_TargetLocation;
        int m_TargetPositionByIndex;
        EnemyVehicleBehaviorBase m_BaseVehicle;
        float DelayTimer;
        float SaveDelayTimer;
        bool UseDelay;
        Vector2 RiseLocation;
        public SwimUpToLocation(Vector2 DrawOffset, Vector2 BubbleOffset, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, int TargetPositionByIndex,
            EnemyVehicleBehaviorBase _Base, float _DelayTimer = 0, bool _UseDelay = false) : base()
        {
            m_DrawOffset = DrawOffset;
            m_BuddleOffset = BubbleOffset;
            m_TargetPositionByIndex = TargetPositionByIndex;
            m_BaseVehicle = _Base;
            DelayTimer = _DelayTimer;
            SaveDelayTimer = _DelayTimer;
            UseDelay = _UseDelay;
        }

        public override void StateOnStart(EnemyVehicle parent, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager)
        {
            // A fresh SharedSwimUpBehavior on each start, so no finished flag carries over between
            // runs.
            m_SwimUp = new SharedSwimUpBehavior();
            m_ParentReference = parent;
            m_ParentReference.vLocation.X = 1000f;
            m_ParentReference.m_Velocity.X = -200f;

            // Mode 0 aims one draw width to the right of a random occupied seat. Any index other
            // than 0 or 1 leaves m_TargetLocation as it was.
            if (m_TargetPositionByIndex == 0)
            {
                m_TargetLocation = _BoatManager.GetRandomOccupiedSeatLocation(ref m_BaseVehicle.m_TargetIndex);
                m_TargetLocation.X += m_ParentReference.DrawRect.Width;
            }
            else if (m_TargetPositionByIndex == 1)
            {
                Vector2 BoatCenter = RenderMath.TranslateWorldSpaceToScreenSpace(_BoatManager.ingameboatpositioncontroller.boat.BoatPosition);
                m_TargetLocation = _BoatManager.GetRandomOccupiedSeatLocation(ref m_BaseVehicle.m_TargetIndex);

                // Mode 1 pushes the target right by the seat's distance from the boat centre plus
                // 200. For example, seat X 300 and centre X 400 give 300 + 100 + 200 = 600.
                float Distance = Math.Abs((m_TargetLocation.X - BoatCenter.X));

                m_TargetLocation.X += Distance + 200f;
            }


            // RiseLocation is recorded on the first start only. Later starts place the vehicle at
            // that saved location rather than at the new target.
            if (RiseLocation != Vector2.Zero)
                m_ParentReference.vLocation = RiseLocation;
            else
                RiseLocation = m_TargetLocation;

            // Y is forced to zero after any rise placement.
            m_ParentReference.vLocation.Y = 0;
            m_SwimUp.Initialize(m_ParentReference, m_TargetLocation.X, 0.5f, true, m_DrawOffset, m_BuddleOffset, true);
            // Restored on each start, so repeated runs wait the full delay.
            DelayTimer = SaveDelayTimer;

            m_BehaviorType = BehaviorList.BehaviorType.UnderSea;
        }

        public override void StateOnUpdate(float deltaTime, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager)
        {
            if (m_SwimUp.FinishedBehavior == true)
            {
                // Velocity is zeroed once the swim-up finishes, which stops the leftward movement
                // set at start.
                m_ParentReference.m_Velocity = Vector2.Zero;
                if (UseDelay == true)
                {
                    if (DelayTimer > 0)
                    {
                        DelayTimer -= 1 * deltaTime;
                    }
                    else
                        m_Finished = true;
                }
                else
                    m_Finished = true;
            }
        }

        public override void StateOnEnd(EnemyVehicle parent)
        {
        }
    }
}
