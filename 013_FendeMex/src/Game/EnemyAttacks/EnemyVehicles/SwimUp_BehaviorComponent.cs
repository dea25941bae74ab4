/*
 * Shows an enemy approaching under water before it surfaces. Initialize hides the parent, sets up
 * a cross-fade between two shadow sprites plus a bubble animation, and computes how long the
 * parent takes to reach a given X at its current velocity. Each update counts that time down while
 * moving the shadow and bubbles with the parent. When it runs out, the behaviour reports finished
 * and both effects start fading.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    class SwimUp_BehaviorComponent
    {
        enum SWIM_UP_STATE
        {
            IDLE,
            SWIMMING,
            FINISHED
        }

        /// <summary>
        /// Set false at the start of Initialize and true at its end, so DrawSwimUpBehavior draws
        /// nothing before the effects are built.
        /// </summary>
        private bool canDraw;

        EnemyVehicle m_ParentReference;
        int m_CurrentState;

        bool m_FinishedBehavior;

        /// <summary>
        /// Seconds left until the parent reaches the end position.
        /// </summary>
        float m_DelayTime;

        public CrossFadeObject m_CrossFadeObject;

        public AnimatedGameObject m_BubbleAnimation;

        public SwimUp_BehaviorComponent()
        {
            m_CrossFadeObject = new CrossFadeObject();
            m_BubbleAnimation = new AnimatedGameObject();

            m_CurrentState = (int)SWIM_UP_STATE.IDLE;
        }

        public bool FinishedBehavior
        {
            get
            {
                return m_FinishedBehavior;
            }
        }

        public void Initialize(EnemyVehicle _Parent, float _EndPositionX, float _CrossFadeTime)
        {
            canDraw = false;
            AnimatedGameObject OldFrame = new AnimatedGameObject();
            AnimatedGameObject NewFrame = new AnimatedGameObject();
            ObjectData RawData;

            RawData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_SEA_SHADOW_1);
            // Both shadow frames and the bubbles use SceneData.PixelScale rather than the parent's
            // scale, and are drawn from their centres.
            OldFrame.SetUpAnimation(RawData.m_DrawRect, RawData.m_AnimationFrameCount, false, RawData.m_MinAnimationFrameRate, RawData.m_MaxAnimationFrameRate, Game1.Rnd, false,0);
            OldFrame.scale = SceneData.PixelScale;
            OldFrame.SetDrawOriginToCentre();

            RawData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_SEA_SHADOW_2);
            NewFrame.SetUpAnimation(RawData.m_DrawRect, RawData.m_AnimationFrameCount, false, RawData.m_MinAnimationFrameRate, RawData.m_MaxAnimationFrameRate, Game1.Rnd, false,0);
            NewFrame.scale = SceneData.PixelScale;
            NewFrame.SetDrawOriginToCentre();

            // Starts a cross-fade lasting _CrossFadeTime and loads the two shadow frames into it.
            m_CrossFadeObject.StartCrossFading(_CrossFadeTime);
            m_CrossFadeObject.LoadCrossFadeObject(OldFrame, NewFrame);

            RawData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_SEA_BUBBLES);
            m_BubbleAnimation.SetUpAnimation(RawData.m_DrawRect, RawData.m_AnimationFrameCount, false, RawData.m_MinAnimationFrameRate, RawData.m_MaxAnimationFrameRate, Game1.Rnd, false,0);
            m_BubbleAnimation.scale = SceneData.PixelScale;
            m_BubbleAnimation.SetDrawOriginToCentre();

            m_ParentReference = _Parent;
            m_FinishedBehavior = false;

            // Travel time is distance over the absolute X velocity: 600 units at -200 gives 3 s. A
            // zero X velocity makes the float division give infinity or NaN, so the countdown
            // never reaches zero.
            float Distance = System.Math.Abs(m_ParentReference.vLocation.X - _EndPositionX);
            float Time = System.Math.Abs(Distance / m_ParentReference.m_Velocity.X);
            m_DelayTime = Time;

            m_CurrentState = (int)SWIM_UP_STATE.SWIMMING;
            // The parent is made fully transparent, so only the shadow and bubbles show while it
            // swims.
            m_ParentReference.fAlpha = m_ParentReference.fTargetAlpha = 0.0f;
            canDraw = true;

        }

        public void Start_Swimming()
        {
            m_CurrentState = (int)SWIM_UP_STATE.SWIMMING;
        }

        public void UpdateSwimUpBehavior(float _DeltaTime)
        {
            if (m_CurrentState == (int)SWIM_UP_STATE.SWIMMING)
            {
                // When the delay is used up, FinishedBehavior turns true and both effects start
                // fading; the state stays SWIMMING, so the effects keep updating.
                if (m_DelayTime <= 0.0f)
                {
                    m_FinishedBehavior = true;
                    m_CrossFadeObject.StartFadingBothOut();

                    m_BubbleAnimation.SetAlpha(true, 0.25f, 1.0f, 0.0f);
                }
                else
                {
                    m_DelayTime -= _DeltaTime;
                }

                // The effects follow the parent's position every update, also after finishing, so
                // their fade-out plays where the parent is.
                m_CrossFadeObject.Location = m_ParentReference.vLocation;


                m_BubbleAnimation.vLocation = m_ParentReference.vLocation;
                m_CrossFadeObject.UpdateCrossFadeObject(_DeltaTime);
                m_BubbleAnimation.UpdateAnimation(_DeltaTime);
                m_BubbleAnimation.UpdateColours(_DeltaTime);
            }
            else if (m_CurrentState == (int)SWIM_UP_STATE.FINISHED)
            {
                m_FinishedBehavior = true;
            }
        }

        /// <summary>
        /// Draws the cross-fade and the bubbles at their locations plus the offset, with the
        /// bubbles' own scale and rotation.
        /// </summary>
        public void DrawSwimUpBehavior(SpriteBatch _SpriteBatch, Vector2 _Offset)
        {
            if(canDraw)
            {
                m_CrossFadeObject.DrawCrossFadeObject(_SpriteBatch, _Offset);
                m_BubbleAnimation.WorldOffsetDraw(_SpriteBatch, AssetContainer.SpriteSheet2, m_BubbleAnimation.vLocation + _Offset, m_BubbleAnimation.scale, m_BubbleAnimation.Rotation);
            }
        }

    }
}
