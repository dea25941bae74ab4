/*
 * Runs a melee charge for an enemy vehicle. StateOnStart loads the attack animation, using custom
 * frames if given, and records the targeted seat. Each StateOnUpdate then advances the animation.
 * While the animation shows the charge frame, the update either lerps the vehicle's X toward the
 * seat or sets a fixed X velocity. Velocity movement stops once the vehicle is within half its
 * draw width of the seat position recorded at start. On the hit frame, one melee attack is
 * reported through the behaviour base, and the state finishes when the animation ends, optionally
 * after a delay countdown.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Game;
using FendeMex.Game.GameBoat;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors;
using static FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.BehaviorList;


namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates.ActionList
{
    class MeleeChargeAtSpecificFrame : EnemyVehicleState
    {
        ENEMY_VEHICLE_BODY_TYPE m_VehicleBodyType;
        EnemyVehicle m_ParentReference;

        /// <summary>
        /// Both are compared to the parent's current Frame on every update, so the charge step
        /// repeats on each update that lands on the charge frame, not just once.
        /// </summary>
        int m_FrameToChargeOn;
        int m_FrameToHitVikingOn;

        bool m_UseLerpForCharge;
        bool IsMovingWithVelocity;

        bool m_UseDelay;
        /// <summary>
        /// Makes the hit fire only once per run, even if the hit frame lasts several updates;
        /// StateOnStart sets it back to true.
        /// </summary>
        bool CanHit;

        float m_LerpSpeedOut;
        float m_LerpSpeedIn;
        float m_LerpTime;
        float m_VelocityOfCharge;
        float m_DelayTimer;
        /// <summary>
        /// Keeps the constructor's delay so every restart of the state counts down the full delay
        /// again.
        /// </summary>
        float LerpTimerSave;
        /// <summary>
        /// Copy of the LerpTime given to UseLerpForMelee, restored into m_LerpTime by StateOnEnd.
        /// </summary>
        float m_LerpTimeSave;

        Vector2 TargetPos;

        EnemyVehicleBehaviorBase m_BaseVehicle;

        Rectangle[] m_customeAnimation;

        /// <summary>
        /// Charging uses velocity unless UseLerpForMelee is called afterwards; VelocityOfCharge is
        /// applied to X only, so its sign sets the direction of the charge.
        /// </summary>
        public MeleeChargeAtSpecificFrame(ENEMY_VEHICLE_BODY_TYPE VehicleBodyType,
                                          int FrameToChargeOn,
                                          int FrameToHitVikingOn,
                                          EnemyVehicleBehaviorBase BaseVehicle,
                                          bool UseDelay, 
                                          float DelayTimer = 0,
                                          float VelocityOfCharge = 0,
                                          Rectangle[] customeAttackAnimation = null)
        {
            m_VehicleBodyType = VehicleBodyType;
            m_FrameToChargeOn = FrameToChargeOn;
            m_FrameToHitVikingOn = FrameToHitVikingOn;
            m_UseLerpForCharge = false;
            IsMovingWithVelocity = false;
            m_VelocityOfCharge = VelocityOfCharge;
            m_BaseVehicle = BaseVehicle;
            m_UseDelay = UseDelay;
            m_DelayTimer = DelayTimer;
            LerpTimerSave = DelayTimer;
            m_customeAnimation = customeAttackAnimation;

            m_BehaviorType = BehaviorType.MeleeChargeAtSpecificFrame;
        }

        public override void StateOnStart(EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
            ObjectData TempObjectData = EnemyVehicleData_Getter.GetEnemyVehicleData(m_VehicleBodyType);
            m_ParentReference = parent;

            m_ParentReference.ForceSTopAndResetToFrameZero();
            m_ParentReference.AnimationFinished = false;
            m_ParentReference.IsAnimating = true;
            if (m_customeAnimation == null)
                m_ParentReference.LoadVehicle(TempObjectData, true);
            else
                m_ParentReference.LoadVehicle(TempObjectData, true, m_customeAnimation);

            // The origin is a fixed 185 px in X at the bottom edge of the loaded frame.
            m_ParentReference.DrawOrigin = new Vector2(185, m_ParentReference.DrawRect.Height);
            // This seat position is read once and used only for the stop-distance check; the
            // charge and the hit read the seat location fresh each time.
            Vector2 TempTargetPos = _BoatManager.GetOccupiedSeatLocation(m_ParentReference.TargetIndex);
            TargetPos = TempTargetPos;

            // Restores the full delay for this run.
            m_DelayTimer = LerpTimerSave;
            CanHit = true;
        }

        public override void StateOnUpdate(float deltaTime, ingame_BoatManager _BoatManager)
        {
            m_ParentReference.UpdateAnimation(deltaTime);
            m_ParentReference.UpdateColours(deltaTime);

            // With UseDelay, the state ends on the first update after the animation finishes where
            // the timer is at or below zero; for example, 0.5 with steps of about 0.0167 ends
            // roughly 30 updates later.
            if (m_ParentReference.AnimationFinished)
            {
                if (m_UseDelay)
                {
                    if (m_DelayTimer > 0)
                        m_DelayTimer -= 1 * deltaTime;
                    else
                        m_Finished = true;
                }
                else
                    m_Finished = true;
            }

            if (m_ParentReference.Frame == m_FrameToChargeOn)
            {
                Vector2 TempTargetPos = _BoatManager.GetOccupiedSeatLocation(m_ParentReference.TargetIndex);
                if (m_UseLerpForCharge)
                {
                    // The lerp only advances on updates where the frame equals the charge frame,
                    // so movement toward the seat stops once the animation leaves that frame.
                    LerpMath.LerpFloat(deltaTime, m_LerpSpeedOut, m_LerpSpeedIn, ref m_LerpTime, TempTargetPos.X, ref m_ParentReference.vLocation.X);
                }
                else
                {
                    // Only X is set here; Y velocity keeps whatever value the parent already had.
                    m_ParentReference.m_Velocity.X = m_VelocityOfCharge;
                    IsMovingWithVelocity = true;
                }
            }

            if (IsMovingWithVelocity)
            {
                // The distance is compared to half the draw width in pixels; for example, a 200 px
                // wide frame stops the vehicle within 100 px of the seat.
                if (Vector2.Distance(m_ParentReference.vLocation, TargetPos) <= m_ParentReference.DrawRect.Width / 2)
                    m_ParentReference.m_Velocity = Vector2.Zero;
            }

            if (m_ParentReference.Frame == m_FrameToHitVikingOn && CanHit)
            {
                Vector2 TempTargetPos = _BoatManager.GetOccupiedSeatLocation(m_ParentReference.TargetIndex);
                // The fire displacement is cleared and set to the seat's current location before
                // HandleAttacks is called with a melee projectile.
                m_BaseVehicle.SetHasAttacked(true);
                m_ParentReference.ClearFireDisplacement();
                m_ParentReference.AddFireDisplacement(TempTargetPos);
                CanHit = false;
                
                m_BaseVehicle.HandleAttacks(EnemyProjectileType.Melee);
            }
        }

        public override void StateOnEnd(EnemyVehicle parent)
        {
            // The lerp time is reset to the time given to UseLerpForMelee.
            m_LerpTime = m_LerpTimeSave;
          
        }

        /// <summary>
        /// Switches the charge from velocity to a lerp, so it should be called before the state
        /// starts; LerpTime is also saved for StateOnEnd to restore.
        /// </summary>
        public void UseLerpForMelee(float LerpSpeedOut, float LerpSpeedIn, float LerpTime)
        {
            m_UseLerpForCharge = true;
            m_LerpSpeedOut = LerpSpeedOut;
            m_LerpSpeedIn = LerpSpeedIn;
            m_LerpTime = LerpTime;
            m_LerpTimeSave = LerpTime;
        }


    }
}
