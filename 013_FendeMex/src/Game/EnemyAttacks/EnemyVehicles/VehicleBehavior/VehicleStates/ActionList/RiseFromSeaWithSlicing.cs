/*
 * Raises the vehicle on a fixed frame, without animating. It places vLocation.Y at the intended
 * height times the scale, then brings Y back to 0 on each update. The rise moves one unit per
 * update, or goes through LerpMath after UseLerpForRise has been called. Once Y reaches 0 the
 * state ends, optionally after a delay. Velocity is zeroed every update, so the rise is the only
 * movement this state makes.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Game;
using FendeMex.Game.GameBoat;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors;
using static FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.BehaviorList;


namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates.ActionList
{
    class RiseFromSeaWithSlicing : EnemyVehicleState
    {
        EnemyVehicle m_ParentReference;
        ENEMY_VEHICLE_BODY_TYPE m_VehicleBodyType;

        bool m_UseDelay;
        bool m_UseLerpForRise;
        bool m_RiseHasFinished;

        float m_DelayTimer;
        /// <summary>
        /// Unscaled height; it is multiplied by parent.scale to get the starting Y.
        /// </summary>
        int DrawRectHeight;

        float m_LerpSpeedOut;
        float m_LerpSpeedIn;
        float m_LerpTime;

        /// <summary>
        /// Holds the constructor's delay, which is copied back into m_DelayTimer on every start.
        /// </summary>
        float LerpTimerSave;

        EnemyVehicleBehaviorBase m_BaseVehicle;

        public RiseFromSeaWithSlicing(ENEMY_VEHICLE_BODY_TYPE VehicleBodyType,                                     
                                      int IntededDrawRectHeight,
                                      EnemyVehicleBehaviorBase _BaseVehicle,
                                      bool UseDelay = false,
                                      float DelayTimer = 0)
        {
            m_UseDelay = UseDelay;
            m_UseLerpForRise = false;
            m_DelayTimer = DelayTimer;

            m_LerpSpeedOut = 0;
            m_LerpSpeedIn = 0;
            m_LerpTime = 0;

            DrawRectHeight = IntededDrawRectHeight;
            m_VehicleBodyType = VehicleBodyType;

            m_RiseHasFinished = false;

            m_BaseVehicle = _BaseVehicle;

            LerpTimerSave = DelayTimer;
        }

        public override void StateOnStart(EnemyVehicle parent, ingame_BoatManager _BoatManager)
        {
            m_ParentReference = parent;

            ObjectData TempObjectData = EnemyVehicleData_Getter.GetEnemyVehicleData(m_VehicleBodyType);
            
            m_ParentReference.ForceSTopAndResetToFrameZero();
            m_ParentReference.IsAnimating = true;
            m_ParentReference.LoadVehicle(TempObjectData, true);
            
            m_ParentReference.DrawOrigin = new Vector2(m_ParentReference.DrawRect.Width / 2, m_ParentReference.DrawRect.Height);

            // For example, a height of 40 with scale 3 starts Y at 120, which the per-update path
            // takes 120 updates to bring to 0.
            m_ParentReference.vLocation.Y = 0 + DrawRectHeight *  m_ParentReference.scale;

            // Animating is turned off after LoadVehicle, so the vehicle stays on its loaded frame
            // during the rise.
            m_ParentReference.IsAnimating = false;
       
            m_ParentReference.FlipTargetable(true);

            m_DelayTimer = LerpTimerSave;
            m_ParentReference.fAlpha =  m_ParentReference.fTargetAlpha =  1;

            m_RiseHasFinished = false;

            // The behaviour type is assigned on start here rather than in the constructor.
            m_BehaviorType = BehaviorType.RiseFromSeaWithSlicing;
        }

        public override void StateOnUpdate(float deltaTime, ingame_BoatManager _BoatManager)
        {
            m_ParentReference.m_Velocity = Vector2.Zero;
            m_ParentReference.UpdateColours(deltaTime);

            if(m_UseLerpForRise)
            {
                // Completion on this path needs Y to equal 0 exactly after the lerp.
                LerpMath.LerpFloat(deltaTime, m_LerpSpeedOut, m_LerpSpeedIn, ref m_LerpTime, 0, ref m_ParentReference.vLocation.Y);
                if (m_ParentReference.vLocation.Y == 0)
                    m_RiseHasFinished = true;
            }
            else
            {
                // Moves one unit per update regardless of deltaTime, and clamps Y to 0 if it goes
                // past.
                m_ParentReference.vLocation.Y--;
                if(m_ParentReference.vLocation.Y <= 0)
                {
                    m_ParentReference.vLocation.Y = 0;
                    m_RiseHasFinished = true;
                }

            }
          
            if(m_RiseHasFinished)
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
            m_LerpTime = LerpTimerSave;
        }

        /// <summary>
        /// Switches the rise to LerpMath, so it should be called before the state starts.
        /// </summary>
        public void UseLerpForRise(float LerpSpeedOut,
                                    float LerpSpeedIn,
                                    float LerpTime)
        {
            m_UseLerpForRise = true;
            m_LerpSpeedOut = LerpSpeedOut;
            m_LerpSpeedIn = LerpSpeedIn;
            m_LerpTime = LerpTime;
        }

    }
}
