/*
 * Plays a vehicle's sink animation from frame zero, then makes it untargetable and invisible,
 * optionally after a delay. StateOnStart reloads the body data with either the default or the
 * custom frames. StateOnUpdate advances animation and colours itself and sets m_Finished once the
 * animation has ended and any delay has run out.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.TownMenu;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates.ActionList
{
    class SinkIntoSeaWithAnimation : EnemyVehicleState
    {
        EnemyVehicle m_ParentReference;
        ENEMY_VEHICLE_BODY_TYPE m_VehicleBodyType;
        bool m_UseDelay;
        float m_DelayTimer;
        Rectangle[] m_customeAnimation = null;
        EnemyVehicleBehaviorBase m_BaseVehicle;
        public SinkIntoSeaWithAnimation(ENEMY_VEHICLE_BODY_TYPE VehicleBodyType, EnemyVehicle _ParentReference,
           EnemyVehicleBehaviorBase _Base, bool UseDelay, float DelayTimer = 0.0f, Rectangle[] customeSinkAnimation = null) : base()
        {
            m_VehicleBodyType = VehicleBodyType;
            m_UseDelay = UseDelay;
            m_DelayTimer = DelayTimer;
            m_customeAnimation = customeSinkAnimation;
            m_BaseVehicle = _Base;
        }

        public override void StateOnStart(EnemyVehicle parent, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager)
        {
            ObjectData vehicleData = EnemyVehicleData_Getter.GetEnemyVehicleData(m_VehicleBodyType);
            m_ParentReference = parent;
            // Resetting to frame zero and clearing AnimationFinished stops an earlier animation's
            // finished flag from ending this state on its first update.
            m_ParentReference.ForceSTopAndResetToFrameZero();
            m_ParentReference.AnimationFinished = false;
            m_ParentReference.IsAnimating = true;



            if (m_customeAnimation == null)
                m_ParentReference.LoadVehicle(vehicleData, true);
            else
                m_ParentReference.LoadVehicle(vehicleData, true, m_customeAnimation);

            m_ParentReference.IsAnimating = true;

            // A bottom-centre origin keeps frames of different heights anchored at vLocation.
            m_ParentReference.DrawOrigin = new Vector2(m_ParentReference.DrawRect.Width / 2, m_ParentReference.DrawRect.Height);
            m_BehaviorType = BehaviorList.BehaviorType.SinkIntoSeaWithAnimation;

        }

        public override void StateOnUpdate(float deltaTime, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager)
        {
            m_ParentReference.UpdateAnimation(deltaTime);
            m_ParentReference.UpdateColours(deltaTime);

            if (m_ParentReference.AnimationFinished == true)
            {
                // This runs on every update after the animation ends, including the updates during
                // the delay countdown.
                m_ParentReference.FlipTargetable(false);

                if (m_UseDelay == true)
                {
                    // The delay only starts once the animation has ended. For example, a
                    // DelayTimer of 0.5 leaves the vehicle drawn for about half a second before
                    // alpha drops to zero.
                    if (m_DelayTimer > 0)
                        m_DelayTimer -= 1 * deltaTime;
                    else
                    {
                        m_Finished = true;

                        m_ParentReference.fAlpha = 0.0f;
                    }
                }
                else
                {
                    m_Finished = true;
                    m_ParentReference.fAlpha = 0.0f;
                }
            }
        }

        public override void StateOnEnd(EnemyVehicle parent)
        {
        }
    }
}
