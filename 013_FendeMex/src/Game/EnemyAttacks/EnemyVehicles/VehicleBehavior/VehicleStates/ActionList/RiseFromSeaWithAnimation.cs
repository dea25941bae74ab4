/*
 * Plays a rise animation with the vehicle placed at Y = 0, using default or custom frames. It
 * makes the vehicle targetable and fully opaque, and finishes once the animation ends, optionally
 * after a delay countdown. StateOnStart stores the parent reference, so it must run before
 * StateOnUpdate.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Game;
using FendeMex.Game.GameBoat;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors;
using static FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.BehaviorList;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates.ActionList
{
    class RiseFromSeaWithAnimation : EnemyVehicleState
    {
        EnemyVehicle m_ParentReference;
        ENEMY_VEHICLE_BODY_TYPE m_VehicleBodyType;

        bool m_UseDelay;
        float m_DelayTimer;
        float DelayTimerSave;

        Rectangle[] m_customeAnimation;
        EnemyVehicleBehaviorBase m_BaseVehicle;

        public RiseFromSeaWithAnimation(ENEMY_VEHICLE_BODY_TYPE VehicleBodyType,                                     
                                   EnemyVehicleBehaviorBase _BaseVehicle,
                                   bool UseDelay,
                                   float DelayTimer = 0,
                                   Rectangle[] customeRiseAnimation = null)
        {
            m_VehicleBodyType = VehicleBodyType;
            m_UseDelay = UseDelay;
            m_DelayTimer = DelayTimer;
            DelayTimerSave = DelayTimer;
            m_customeAnimation = customeRiseAnimation;
            m_BaseVehicle = _BaseVehicle;

            m_BehaviorType = BehaviorType.RiseFromSeaWithAnimation;
        }

        public override void StateOnStart(EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
            ObjectData TempObjectData = EnemyVehicleData_Getter.GetEnemyVehicleData(m_VehicleBodyType);
            m_ParentReference = parent;

            // Y is set to 0 before loading, and the water line is later taken from this same
            // value, so the water line is 0 here.
            m_ParentReference.vLocation.Y = 0;

            m_ParentReference.ForceSTopAndResetToFrameZero();
            m_ParentReference.AnimationFinished = false;
            m_ParentReference.IsAnimating = true;
            if (m_customeAnimation == null)
                m_ParentReference.LoadVehicle(TempObjectData, true);
            else
                m_ParentReference.LoadVehicle(TempObjectData, true, m_customeAnimation);

            // Uses a fixed X origin of 139 px at the bottom edge of the loaded frame.
            m_ParentReference.DrawOrigin = new Vector2(139, m_ParentReference.DrawRect.Height);
            m_ParentReference.FlipTargetable(true);
            // Both the current and the target alpha are set to 1, so the vehicle starts fully
            // visible.
            m_ParentReference.fAlpha =  m_ParentReference.fTargetAlpha =  1;
            // Restores the full delay for each run of the state.
            m_DelayTimer = DelayTimerSave;

            m_ParentReference.WaterLineForVehicle = (int)m_ParentReference.vLocation.Y;

        }

        public override void StateOnUpdate(float deltaTime, ingame_BoatManager _BoatManager)
        {
            m_ParentReference.UpdateAnimation(deltaTime);
            m_ParentReference.UpdateColours(deltaTime);

            // Without UseDelay, the state finishes on the first update that sees the animation
            // finished; otherwise it waits until the timer is at or below zero.
            if (m_ParentReference.AnimationFinished)
            {
                if(m_UseDelay)
                {
                    if (m_DelayTimer > 0)
                        m_DelayTimer -= 1 * deltaTime;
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
