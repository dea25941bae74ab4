/*
 * Plays one animation as a state, with the behaviour type passed in so the same class can fill
 * several melee slots. StateOnStart loads the default or the supplied frames and sets the draw
 * origin. StateOnUpdate can report one melee attack on a chosen frame, and it ends the state once
 * the animation has finished, after an optional delay. It never calls UpdateAnimation itself, so
 * it relies on the parent's Frame and AnimationFinished being changed by other code.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Game;
using FendeMex.Utility;
using FendeMex.Game.GameBoat;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors;
using static FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.BehaviorList;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates.ActionList
{
    class MeleePrepAndFinish : EnemyVehicleState
    {
        EnemyVehicle m_ParentReference;

        bool m_UseDelay;
        /// <summary>
        /// Set true once AnimationFinished is seen and not cleared until the next start, so the
        /// delay keeps counting even if AnimationFinished changes back.
        /// </summary>
        bool CanStartDelay;
        float m_DelayTimer;
        float SaveDelayTime;
        ENEMY_VEHICLE_BODY_TYPE m_VehicleBodyType;
        bool m_AnimationWillAttack;
        int m_FrameToAttackOn;
        EnemyVehicleBehaviorBase m_BaseVehicle;

        Rectangle[] m_AnimationToPlay;
        Vector2 m_DrawOrg;

        /// <summary>
        /// Limits the attack to once per run; it is re-armed in StateOnStart.
        /// </summary>
        bool CanFire;

        /// <summary>
        /// A DrawOrg of Vector2.Zero means the origin is computed at start; the attack frame is
        /// only checked when AnimationWillAttack is true.
        /// </summary>
        public MeleePrepAndFinish(ENEMY_VEHICLE_BODY_TYPE VehicleBodyType,
                                  EnemyVehicleBehaviorBase _BaseVehicle,
                                  Vector2 DrawOrg,
                                  BehaviorType WhichState, //to allow to use this for diff attacks
                                  Rectangle[] AnimationToPlay = null,
                                  bool AnimationWillAttack = false,
                                  int FrameToAttackOn = 0,
                                  bool UseDelay = false,
                                  float DelayTimer = 0)
        {
            m_VehicleBodyType = VehicleBodyType;
            m_BaseVehicle = _BaseVehicle;
            CanStartDelay = false;
            m_AnimationWillAttack = AnimationWillAttack;
            m_FrameToAttackOn = FrameToAttackOn;
            m_DelayTimer = DelayTimer;
            m_UseDelay = UseDelay;
            m_AnimationToPlay = AnimationToPlay;
            SaveDelayTime = DelayTimer;
            m_DrawOrg = DrawOrg;

            m_BehaviorType = WhichState;
        }

        public override void StateOnStart(EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
            m_ParentReference = parent;
            ObjectData TempObjectData = EnemyVehicleData_Getter.GetEnemyVehicleData(m_VehicleBodyType);

            m_ParentReference.ForceSTopAndResetToFrameZero();
            m_ParentReference.IsAnimating = true;
            if (m_AnimationToPlay == null)
                m_ParentReference.LoadVehicle(TempObjectData, true);
            else
                m_ParentReference.LoadVehicle(TempObjectData, true, m_AnimationToPlay);

            // Zero acts as "use bottom centre"; for example, a 120 by 80 frame gets origin (60,
            // 80), using integer division on the width.
            if (m_DrawOrg == Vector2.Zero)
                m_ParentReference.DrawOrigin = new Vector2(m_ParentReference.DrawRect.Width / 2, m_ParentReference.DrawRect.Height);
            else
                m_ParentReference.DrawOrigin = m_DrawOrg;

            m_ParentReference.IsAnimating = true;
            m_ParentReference.AnimationFinished = false;
            // Restores the full delay and clears the finished latch so a restarted state waits for
            // its own animation.
            m_DelayTimer = SaveDelayTime;
            CanStartDelay = false;

            CanFire = true;

        }

        public override void StateOnUpdate(float deltaTime, ingame_BoatManager _BoatManager)
        {
            if (m_ParentReference.AnimationFinished)
                CanStartDelay = true;

            if (m_AnimationWillAttack)
            {
                // The seat location is read at the moment of the attack, then the fire
                // displacement is set to it before HandleAttacks runs.
                if (m_ParentReference.Frame == m_FrameToAttackOn && CanFire)
                {
                    m_BaseVehicle.SetHasAttacked(true);
                    m_ParentReference.ClearFireDisplacement();
                    Vector2 TargetPos = _BoatManager.GetOccupiedSeatLocation(m_ParentReference.TargetIndex);
                    m_ParentReference.AddFireDisplacement(TargetPos);
                    m_BaseVehicle .HandleAttacks(EnemyProjectileType.Melee);
                    CanFire = false;
                }
            }

            // Without UseDelay, the state finishes on the same update the animation is first seen
            // finished; otherwise it waits until the timer is at or below zero.
            if (CanStartDelay)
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
        }

        public override void StateOnEnd(EnemyVehicle parent)
        {
        }
    }
}
