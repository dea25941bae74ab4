/*
 * Controls a hovering fire attack. Initialize places the parent off the right side and sends it
 * left at 1000; once its X drops below 30% of the reference width, it stops and enters the attack
 * loop. In that loop a random countdown starts a one-shot firing animation. When the animation
 * completes, the sprite is hidden, a fireball flag is raised for IsAttacking to hand out, and a
 * new countdown begins. While attacking, the parent is nudged left whenever its screen position is
 * beyond 90% of the reference width.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.Game.GameBoat;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    class HoverAttack_BehaviorComponent
    {
        enum HOVER_STATE
        {
            IDLE,
            FLY_PAST_VIKING,
            FLY_TO_VIKING_FRONT,
            ATTACK_VIKING
        }

        EnemyVehicle m_ParentReference;

        /// <summary>
        /// Countdown until the next firing animation, rearmed with a random length from the min–max
        /// range after each shot.
        /// </summary>
        Timer m_FireballCountdown;

        int m_CurrentState;

        AnimatedGameObject m_FiringAnimation;
        ObjectData m_FiringAnimationData;

        Vector2 m_Displacement;
        bool m_StartedFiring;
        public HoverAttack_BehaviorComponent()
        {
            m_FiringAnimation = new AnimatedGameObject();
            m_FireballCountdown = new Timer();
        }

        public void SetDisplacement(Vector2 _Displacement)
        {
            m_Displacement = _Displacement;
        }

        bool m_HasFired_FireBall = false;

        
        /// <summary>
        /// Defaults for the countdown range in seconds; Initialize overwrites both, and with its
        /// own defaults each wait falls between 0.75 and 2.0 s.
        /// </summary>
        float m_MinAttackCountDown = 0.75f;
        float m_MaxAttackCountDown = 2.0f;

        /// <summary>
        /// Sets up the firing sprite as a play-once animation at the parent's scale, fully visible,
        /// and marks firing as started.
        /// </summary>
        private void Start_FiringAnimation()
        {
            m_FiringAnimation.SetUpAnimation(m_FiringAnimationData.m_DrawRect, m_FiringAnimationData.m_AnimationFrameCount - 1, false, m_FiringAnimationData.m_MinAnimationFrameRate, m_FiringAnimationData.m_MaxAnimationFrameRate, Game1.Rnd, false, 0);
            m_FiringAnimation.PlayOnlyOnce = true;

            m_FiringAnimation.scale = m_ParentReference.scale;
            m_FiringAnimation.SetDrawOriginToCentre();

            m_FiringAnimation.fAlpha = m_FiringAnimation.fTargetAlpha = 1.0f;

            m_StartedFiring = true;
        }

        /// <summary>
        /// Chooses the firing sprite by vehicle type; only the default branch writes
        /// m_Displacement, overriding any SetDisplacement value with an offset scaled by the
        /// parent, so the parent must already be set.
        /// </summary>
        private void Load_FiringAnimation(ENEMY_VEHICLE_TYPE _EnemyVehicleType)
        {
            switch (_EnemyVehicleType)
            {
                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_DRAGON:
                    m_FiringAnimationData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_DRAGON_HOVER_JAW_FIRE);
                    break;

                case ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON:
                    m_FiringAnimationData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_PURPLE_DRAGON_HOVER_JAW_FIRE);
                    break;

                case ENEMY_VEHICLE_TYPE.EV_ENEMY_VEHICLE_FIREBONEDRAGON:
                    m_FiringAnimationData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.EV_ENEMY_VEHICLE_FIREBONEDRAGON_HOVER_JAW_FIRE);
                    break;

                default:
                    m_FiringAnimationData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_DRAGON_HOVER_JAW_FIRE);
                    m_Displacement = new Vector2(-15.5f, 6.0f) * m_ParentReference.scale;
                    break;
            }

            m_FiringAnimation.fAlpha = m_FiringAnimation.fTargetAlpha = 0.0f;
        }


        /// <summary>
        /// The parent is stored first because Initiate_FlyToVikingFront and Load_FiringAnimation
        /// both use it. The displacement is scaled by the screen-ratio multiplier only after
        /// loading, so a SetDisplacement call made after Initialize stays unscaled.
        /// </summary>
        public void Initialize(EnemyVehicle parent,float _MinAttackCountDown = 0.75f, float _MaxAttackCountDown = 2.0f)
        {
            m_ParentReference = parent;
            m_MinAttackCountDown = _MinAttackCountDown;
            m_MaxAttackCountDown = _MaxAttackCountDown;
            m_FireballCountdown.InitializeTimer(UtilityFunction.GetRandomFloatRange(m_MinAttackCountDown, m_MaxAttackCountDown));
            m_HasFired_FireBall = false;
            m_CurrentState = (int)HOVER_STATE.FLY_TO_VIKING_FRONT;
            Initiate_FlyToVikingFront();

            Load_FiringAnimation(m_ParentReference.m_EnemyVehicleType);

            m_Displacement.X *= Sengine.ScreenRatioUpwardsMultiplier.X;
            m_Displacement.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;

            m_StartedFiring = false;

            m_ParentReference.FlipTargetable(true);

        }

        /// <summary>
        /// Places the parent beyond the left side at half the reference height, facing right, with
        /// a rightward X velocity of 3000.
        /// </summary>
        public void Initiate_FlyPast()
        {
            m_ParentReference.vLocation.X = -m_ParentReference.DrawRect.Width * TownMenu.SceneData.PixelScale + -Sengine.ReferenceScreenRes.X * 0.5f;
            m_ParentReference.vLocation.Y = -0.5f * Sengine.ReferenceScreenRes.Y;
            m_ParentReference.m_IsFacingLeft = false;
            m_ParentReference.m_Velocity.X = 3000.0f;
        }

        /// <summary>
        /// Places the parent one scaled sprite width plus 1.5 reference widths to the right, at
        /// half the reference height, facing left with an X velocity of -1000.
        /// </summary>
        public void Initiate_FlyToVikingFront()
        {
            m_ParentReference.vLocation.X = m_ParentReference.DrawRect.Width * TownMenu.SceneData.PixelScale + Sengine.ReferenceScreenRes.X * 1.5f;
            m_ParentReference.vLocation.Y = -0.5f * Sengine.ReferenceScreenRes.Y;
            m_ParentReference.m_IsFacingLeft = true;
            m_CurrentState = (int)HOVER_STATE.FLY_TO_VIKING_FRONT;
            m_ParentReference.m_Velocity.X = -1000.0f;
        }

        public void UpdateHoverAttack(float deltaTime)
        {
            if (m_CurrentState == (int)HOVER_STATE.ATTACK_VIKING)
            {

                // The countdown only ticks while no firing animation is running and no fired flag
                // is waiting.
                if(!m_StartedFiring && !m_HasFired_FireBall)
                {
                    // A positive result from Timer.Update is taken as the countdown having run
                    // out.
                    int CHECK = m_FireballCountdown.Update(deltaTime);

                    if (CHECK > 0)
                    {
                        m_StartedFiring = true;
                        Start_FiringAnimation();
                    }
                }
                else
                {
                    m_FiringAnimation.vLocation = m_ParentReference.vLocation + m_Displacement;
                    m_FiringAnimation.UpdateColours(deltaTime);

                    // When UpdateAnimation returns true, the shot is complete: the sprite is
                    // hidden, the flag is raised and the countdown is rearmed.
                    if (m_FiringAnimation.UpdateAnimation(deltaTime))
                    {
                        m_FiringAnimation.fAlpha = m_FiringAnimation.fTargetAlpha = 0.0f;
                        m_HasFired_FireBall = true;
                        m_FireballCountdown.InitializeTimer(UtilityFunction.GetRandomFloatRange(m_MinAttackCountDown, m_MaxAttackCountDown));
                        m_StartedFiring = false;
                    }

                }


                // Adds the static boat position to the parent's X and converts it to screen space;
                // beyond 90% of the reference width, the parent moves left at 200 units per
                // second.
                float TempPos = RenderMath.TranslateWorldSpaceToScreenSpace(new Vector2(GameBoat.inGameBoatPositionController.CurrentBoatPosition + m_ParentReference.vLocation.X, 0.0f)).X;

                if (TempPos > Sengine.ReferenceScreenRes.X * 0.9f)
                {
                    m_ParentReference.vLocation.X += -200.0f * deltaTime;
                }
            }
            else if (m_CurrentState == (int)HOVER_STATE.FLY_TO_VIKING_FRONT)
            {
                // The 30% mark is checked against the parent's X without the boat offset; zeroing
                // the velocity hands movement over to the attack loop.
                if (m_ParentReference.vLocation.X < Sengine.ReferenceScreenRes.X * 0.3f)
                {
                    m_ParentReference.m_Velocity.X = 0.0f;
                    m_CurrentState = (int)HOVER_STATE.ATTACK_VIKING;
                }
            }
            else if (m_CurrentState == (int)HOVER_STATE.FLY_PAST_VIKING)
            {
                // After flying past, the vehicle is placed on the right again and makes another
                // approach.
                if (m_ParentReference.vLocation.X > m_ParentReference.DrawRect.Width * TownMenu.SceneData.PixelScale + Sengine.ReferenceScreenRes.X * 1.5f)
                {
                    Initiate_FlyToVikingFront();
                }
            }
        }


        public void DrawHoverAttack(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale)
        {
            m_FiringAnimation.WorldOffsetDraw(_SpriteBatch, AssetContainer.SpriteSheet2, m_FiringAnimation.vLocation + _Offset, _Scale);
        }


        /// <summary>
        /// Read-and-clear: returns true once per completed shot.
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

        /// <summary>
        /// Clears any pending shot, hides the firing sprite and sets the countdown's Freeze flag;
        /// the state itself is left unchanged.
        /// </summary>
        public void HaltBehaviorCompletely()
        {
            m_HasFired_FireBall = false;

            m_FiringAnimation.fAlpha = m_FiringAnimation.fTargetAlpha = 0.0f;
            m_FireballCountdown.Freeze = true;
        }
    }
}
