/*
 * Drives an enemy vehicle through repeated carpet-bombing passes. Each pass places it beyond the
 * right screen edge at a fixed height and sends it left. While it crosses a horizontal firing
 * band, it plays a one-shot firing animation and raises a fireball flag that IsAttacking hands out
 * once. When the vehicle's screen position has fully left the left edge, the strike count drops;
 * if strikes remain, the next update restarts the pass from the right. Initialize must run before
 * UpdateCarpetBomb, since it sets the parent, the firing data and the first pass.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.GameBoat;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    class CarpetBomb_BehaviorComponent
    {
        enum CARPET_BOMB_STATE
        {   
            IDLE,
            CARPET_BOMB,
            RESET_CARPET_BOMB
        }

        private int m_StrikeCount;
        private bool m_StartedFiring;
        private bool m_KeepFiring;
        bool hasStartedFiring;

        EnemyVehicle m_ParentReference;

        private Vector2 m_Displacement;

        private AnimatedGameObject m_FiringAnimation;
        ObjectData m_FiringAnimationData;

        /// <summary>
        /// True once the strike counter has been decremented to exactly zero; with a starting count
        /// of 3, that is after the third pass leaves the screen on the left.
        /// </summary>
        public bool FinishedBehavior
        {
            get
            {
                return m_StrikeCount == 0;
            }
        }

        public CarpetBomb_BehaviorComponent()
        {
            m_FiringAnimation = new AnimatedGameObject();
        }

        public void SetDisplacement(Vector2 _Displacement)
        {
            m_Displacement = _Displacement;
        }

        /// <summary>
        /// Held as an int cast from CARPET_BOMB_STATE and starts as IDLE, in which UpdateCarpetBomb
        /// only updates the firing sprite's colours and position.
        /// </summary>
        private int m_CurrentState = (int)CARPET_BOMB_STATE.IDLE;

        private bool m_HasFired_FireBall = false;

        private float m_FireDelayTimer = 0.0f;
        private float m_FireTimer = 0.0f;

        /// <summary>
        /// Flight height and firing band are read from the reference resolution when the object is
        /// built; the band spans 25% to 50% of the reference width in the parent's X, e.g. 320 to
        /// 640 for a width of 1280.
        /// </summary>
        private float m_FlightHeight = -0.5f * Sengine.ReferenceScreenRes.Y;

        private float m_LeftFiringRange = Sengine.ReferenceScreenRes.X * 0.25f;
        private float m_RightFiringRage = Sengine.ReferenceScreenRes.X * 0.5f;

        private const float m_FlightSpeed = -400.0f;

        /// <summary>
        /// Seconds of firing-animation time before a shot is prepared, then seconds of further
        /// delay before the fireball flag is raised.
        /// </summary>
        private const float m_FireTime = 0.75f;
        private const float m_FireDelay = 0.25f;


        public void Initiate_CarpetBomb(Vector2 _BoatLocation)
        {
            m_FireDelayTimer = 0.0f;
            m_FireTimer = 0.0f;

            // Converts the reference screen's right edge to world space, then subtracts the boat X
            // and adds one scaled sprite width, so parent X plus boat X lands one sprite width
            // past the edge; the update adds the boat position back when checking the left edge.
            Vector2 Temppos = RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(Sengine.ReferenceScreenRes.X, 0.0f));

            Temppos.X -= _BoatLocation.X - (m_ParentReference.DrawRect.Width * m_ParentReference.scale);

            m_ParentReference.vLocation.X = Temppos.X;
            m_ParentReference.vLocation.Y = m_FlightHeight;

            m_ParentReference.m_IsFacingLeft = true;
            m_ParentReference.m_Velocity.X = m_FlightSpeed;

            m_CurrentState = (int)CARPET_BOMB_STATE.CARPET_BOMB;

            // Each pass turns firing back on and hides the firing sprite until the vehicle reaches
            // the band.
            m_KeepFiring = true;

            m_StartedFiring = false;
            
            m_FiringAnimation.fAlpha = m_FiringAnimation.fTargetAlpha = 0.0f;

            CheckPossibleToFireWithRemainingDistance();

            // Clearing this lets the next in-range update call Start_FiringAnimation once more for
            // this pass.
            hasStartedFiring = false;

        }

        /// <summary>
        /// Restarts the firing sprite as a play-once animation at the parent's scale and makes it
        /// fully visible. It also sets m_StartedFiring, so the update after the first in-range one
        /// goes straight to the delay phase.
        /// </summary>
        private void Start_FiringAnimation()
        {
            m_FiringAnimation.SetUpAnimation(m_FiringAnimationData.m_DrawRect, m_FiringAnimationData.m_AnimationFrameCount - 1, false, m_FiringAnimationData.m_MinAnimationFrameRate, m_FiringAnimationData.m_MaxAnimationFrameRate, Game1.Rnd, false, 0);
            m_FiringAnimation.PlayOnlyOnce = true;

            m_FiringAnimation.scale = m_ParentReference.scale;
            m_FiringAnimation.SetDrawOriginToCentre();

            m_FiringAnimation.fAlpha = m_FiringAnimation.fTargetAlpha = 1.0f;

            m_StartedFiring = true;

            hasStartedFiring = true;
        }

        /// <summary>
        /// Picks the firing sprite for the vehicle type. Only the default branch writes
        /// m_Displacement, replacing any SetDisplacement value with an offset scaled by the parent,
        /// so m_ParentReference must already be set.
        /// </summary>
        private void Load_FiringAnimation(ENEMY_VEHICLE_TYPE _EnemyVehicleType)
        {
            switch(_EnemyVehicleType)
            {
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_DRAGON:
                    m_FiringAnimationData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_DRAGON_GLIDING_JAW_FIRE);
                    break;
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON:
                    m_FiringAnimationData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON_GLIDING_JAW_FIRE);
                    break;

                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_UNICORN:
                    m_FiringAnimationData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_UNICORN_ATTACK_CHARGE);
                    break;
                case ENEMY_VEHICLE_TYPE.EV_ENEMY_VEHICLE_FIREBONEDRAGON:
                    m_FiringAnimationData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.EV_ENEMY_VEHICLE_FIREBONEDRAGON_GLIDING_JAW_FIRE);
                    break;
                default:
                    m_FiringAnimationData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_DRAGON_HOVER_JAW_FIRE);
                    m_Displacement = new Vector2(-15.5f, 6.0f) * m_ParentReference.scale;
                    break;
            }

            m_FiringAnimation.fAlpha = m_FiringAnimation.fTargetAlpha = 0.0f;
        }

        /// <summary>
        /// The parent is stored before Load_FiringAnimation and Initiate_CarpetBomb read it. The
        /// displacement is scaled by the screen-ratio multiplier after loading, so both the default
        /// offset and an earlier SetDisplacement value get scaled; a SetDisplacement call made
        /// after Initialize is not scaled.
        /// </summary>
        public void Initialize(EnemyVehicle _Parent, int _StrikeCount, ENEMY_VEHICLE_TYPE _EnemyVehicleType, Vector2 _BoatLocation)
        {
            m_StrikeCount = _StrikeCount;

            m_ParentReference = _Parent;

            Load_FiringAnimation(_EnemyVehicleType);

            m_StartedFiring = false;

            Initiate_CarpetBomb(_BoatLocation);

            m_Displacement.X *= Sengine.ScreenRatioUpwardsMultiplier.X;
            m_Displacement.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
        }

        /// <summary>
        /// Compares the parent's X alone, without the boat offset, against the band; both ends are
        /// exclusive.
        /// </summary>
        private bool CheckDragonWithinFiringRange()
        {
           return m_ParentReference.vLocation.X > m_LeftFiringRange && m_ParentReference.vLocation.X < m_RightFiringRage;
        }

        private void CheckPossibleToFireWithRemainingDistance()
        {
            // Once the parent is left of the band, firing stays off for the rest of this pass
            // until Initiate_CarpetBomb turns it back on.
            if(m_ParentReference.vLocation.X < m_LeftFiringRange)
                m_KeepFiring = false;
        }

        public void UpdateCarpetBomb(float _DeltaTime,FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager)
        {
            m_FiringAnimation.UpdateColours(_DeltaTime);

            if (m_CurrentState == (int)CARPET_BOMB_STATE.CARPET_BOMB)
            {
                // Adds the boat position, oscillation included, before converting to screen space;
                // the pass ends when that X is at or below minus one scaled sprite width, i.e. the
                // sprite is wholly off screen.
                Vector2 Temppos = RenderMath.TranslateWorldSpaceToScreenSpace(m_ParentReference.vLocation + _BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset());

                if (Temppos.X <= -m_ParentReference.DrawRect.Width * m_ParentReference.scale)
                {
                    --m_StrikeCount;

                    // At zero the state stays CARPET_BOMB and FinishedBehavior reports true;
                    // otherwise the reset state restarts the pass on the next update.
                    if (m_StrikeCount != 0)
                    {
                        m_CurrentState = (int)CARPET_BOMB_STATE.RESET_CARPET_BOMB;
                        m_FireTimer = 0.0f;
                    }
                }

                else if (CheckDragonWithinFiringRange() && m_KeepFiring)
                {
                    if (!m_StartedFiring)
                    {
                        // Firing-up phase: the animation advances and m_FireTimer grows until at
                        // least 0.75 s have passed and the play-once animation has ended.
                        if(m_FireTimer >= m_FireTime && m_FiringAnimation.AnimationFinished)
                        {
                            m_StartedFiring = true;
                            // Overshoot carries into the delay timer; a timer of 0.8 adds 0.05 to
                            // m_FireDelayTimer.
                            m_FireDelayTimer += (m_FireTimer - m_FireTime);
                            m_FireTimer = 0.0f;
                        }

                        else
                        {

                            if(!hasStartedFiring)
                                Start_FiringAnimation();
                            m_FiringAnimation.UpdateAnimation(_DeltaTime);
                            m_FireTimer += _DeltaTime;
                        }
                    }

                    else if (m_StartedFiring)
                    {
                        // The delay only counts once the parent is left of the band's midpoint,
                        // 37.5% of the reference width (480 for a width of 1280).
                        if (m_ParentReference.vLocation.X < m_LeftFiringRange + (m_RightFiringRage - m_LeftFiringRange)/2.0f)
                        {
                            if (m_FireDelayTimer >= m_FireDelay)
                            {
                                m_HasFired_FireBall = true;
                                m_StartedFiring = false;

                                // Delay overshoot carries back into m_FireTimer, then the
                                // remaining-distance check may stop further shots this pass.
                                m_FireTimer += (m_FireDelayTimer - m_FireDelay);
                                m_FireDelayTimer = 0.0f;

                                CheckPossibleToFireWithRemainingDistance();
                            }
                            else
                            {
                                m_FireDelayTimer += _DeltaTime;
                            }
                        }
                    }
                }
                else
                    m_FiringAnimation.fAlpha = m_FiringAnimation.fTargetAlpha = 0.0f;
            }
            else if(m_CurrentState == (int)CARPET_BOMB_STATE.RESET_CARPET_BOMB)
            {
                // Restarts the pass from the right, using the boat's current oscillating position;
                // this sets the state back to CARPET_BOMB.
                Initiate_CarpetBomb(_BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset());
            }


            
            // Runs in every state, so the firing sprite keeps following the parent plus the
            // offset.
            m_FiringAnimation.vLocation = m_ParentReference.vLocation + m_Displacement;
        }

        public void DrawCarpetBomb(SpriteBatch _SpriteBatch, Vector2 _Offset,Vector2 _Scale)
        {
            m_FiringAnimation.WorldOffsetDraw(_SpriteBatch, AssetContainer.SpriteSheet2, m_FiringAnimation.vLocation + _Offset, _Scale);
        }

        /// <summary>
        /// Read-and-clear: each raised shot is reported as true to exactly one caller.
        /// </summary>
        public bool IsAttacking()
        {
            if (m_HasFired_FireBall)
            {
                m_HasFired_FireBall = false;
                return true;
            }
            else
                return false;
        }


    }
}
