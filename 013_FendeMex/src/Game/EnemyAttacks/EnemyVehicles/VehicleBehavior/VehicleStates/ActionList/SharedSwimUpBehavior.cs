/*
 * A helper rather than a state: it shows a swimming shadow and bubbles under an enemy vehicle
 * while the vehicle travels toward an X position. Initialize builds two cross-fading shadow
 * animations and a bubble animation, and hides the vehicle by zeroing its alpha. It also turns the
 * remaining distance divided by the vehicle's X velocity into a countdown. Each
 * UpdateSwimUpBehavior call moves the effects to the vehicle, plus optional offsets, and ticks the
 * countdown; when it runs out, FinishedBehavior becomes true and the effects fade out, optionally
 * after the shadows grow. Initialize reads m_Velocity.X, so it needs the vehicle's velocity to be
 * set first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using FendeMex.Utility;
using FendeMex.TownMenu;
using SEngine;
using FendeMex.Game;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates.ActionList
{
    class SharedSwimUpBehavior
    {
        /// <summary>
        /// Stored as an int in m_CurrentState and compared by casting.
        /// </summary>
        private enum SWIM_UP_STATE { IDLE,
                                    SWIMMING, 
                                    FINISHED};

        bool m_UseOffset;
        /// <summary>
        /// False until Initialize runs, so drawing before that draws nothing.
        /// </summary>
        bool canDraw;
        bool m_UseTheOffset;
        bool RisingFromSea;
        bool m_WhenFinishedKeepAndGrowShadow;

        /// <summary>
        /// Shared timer for both shadow scale lerps; Initialize sets it to 2.
        /// </summary>
        float LerpTimer;
        /// <summary>
        /// The size the shadows grow toward: 1.5 times shadow one's starting scale.
        /// </summary>
        float FinalSize;

        public Vector2 m_OffsetToUse;
        Vector2 m_BubbleOffset;
        public CrossFadeObject m_CrossFadeObject;
        AnimatedGameObject m_BubbleAnimation; 
        EnemyVehicle m_ParentReference;

        int m_CurrentState;

        bool m_FinishedBehavior;

        /// <summary>
        /// Time left, in deltaTime units, before the vehicle is expected to reach the end X.
        /// </summary>
        float m_DelayTime;

        /// <summary>
        /// The effect objects are created here but only get their animations in Initialize.
        /// </summary>
        public SharedSwimUpBehavior()
        {
            m_UseTheOffset = false;
            m_CrossFadeObject = new CrossFadeObject();
            m_BubbleAnimation = new AnimatedGameObject();
            m_CurrentState = (int)SWIM_UP_STATE.IDLE;
        }
        public bool FinishedBehavior
        {
            get { return m_FinishedBehavior; }
        }

        public void IsRisingFromSea()
        {
            RisingFromSea = true;
        }

        public void Initialize(EnemyVehicle _Parent, float _EndPositionX, float _CrossFadeTime, bool UseOffset, Vector2 OffsetToUse, Vector2 BubbleOffset, bool WhenFinishedKeepAndGrowShadow = false)
        {
            canDraw = false;
            m_UseOffset = UseOffset;
            m_OffsetToUse = OffsetToUse;
            m_BubbleOffset = BubbleOffset;

            AnimatedGameObject TempAnimatedGameObject1 = new AnimatedGameObject();
            AnimatedGameObject TempAnimatedGameObject2 = new AnimatedGameObject();

            ObjectData TempObjectData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_SEA_SHADOW_1);
            TempAnimatedGameObject1.SetUpAnimation(TempObjectData.m_DrawRect, 
                                                                TempObjectData.m_AnimationFrameCount, 
                                                                false, 
                                                                TempObjectData.m_MinAnimationFrameRate,
                                                                TempObjectData.m_MaxAnimationFrameRate, 
                                                                Game1.Rnd, 
                                                                false, 0);
            TempAnimatedGameObject1.scale = SceneData.PixelScale;
            TempAnimatedGameObject1.SetDrawOriginToCentre();

            TempObjectData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_SEA_SHADOW_2);
            TempAnimatedGameObject2.SetUpAnimation(TempObjectData.m_DrawRect,
                                                                TempObjectData.m_AnimationFrameCount,
                                                                false,
                                                                TempObjectData.m_MinAnimationFrameRate,
                                                                TempObjectData.m_MaxAnimationFrameRate,
                                                                Game1.Rnd,
                                                                false, 0);
            TempAnimatedGameObject2.scale = SceneData.PixelScale;
            TempAnimatedGameObject2.SetDrawOriginToCentre();

            // The cross fade time is started before the two shadow animations are loaded into the
            // cross fade object.
            m_CrossFadeObject.StartCrossFading(_CrossFadeTime);
            m_CrossFadeObject.LoadCrossFadeObject(TempAnimatedGameObject1, TempAnimatedGameObject2);

            TempObjectData = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_SEA_BUBBLES);
            m_BubbleAnimation.SetUpAnimation(TempObjectData.m_DrawRect,
                                                                TempObjectData.m_AnimationFrameCount,
                                                                false,
                                                                TempObjectData.m_MinAnimationFrameRate,
                                                                TempObjectData.m_MaxAnimationFrameRate,
                                                                Game1.Rnd,
                                                                false, 0);
            m_BubbleAnimation.scale = SceneData.PixelScale;
            m_BubbleAnimation.SetDrawOriginToCentre();
            // Bubbles start fully opaque; they are faded later through SetAlpha.
            m_BubbleAnimation.fAlpha = m_BubbleAnimation.fTargetAlpha = 1;


            m_ParentReference = _Parent;
            m_FinishedBehavior = false;

            // For example, a vehicle at X 800 heading to 200 with X velocity -150 gives a distance
            // of 600 and a countdown of 4; both values are absolute, so the direction does not
            // matter.
            float DistanceToEndPos = Math.Abs (m_ParentReference.vLocation.X - _EndPositionX);
            float Speed = Math.Abs(DistanceToEndPos / m_ParentReference.m_Velocity.X);

            m_DelayTime = Speed;


            m_CurrentState = (int)SWIM_UP_STATE.SWIMMING;

            // The vehicle itself is made invisible, so only the shadow and bubbles show while
            // swimming.
            m_ParentReference.fTargetAlpha = m_ParentReference.fAlpha = 0;

            canDraw = true;

            LerpTimer = 2;

            FinalSize = m_CrossFadeObject.m_AnimatedGameObject1.scale * 1.5f;

            m_WhenFinishedKeepAndGrowShadow = WhenFinishedKeepAndGrowShadow;
        }

        public void Start_Swimming()
        {
            m_CurrentState = (int)SWIM_UP_STATE.SWIMMING;
        }

        public void UpdateSwimUpBehavior(float _DeltaTime)
        {
            // All updating happens in SWIMMING, which both Initialize and Start_Swimming enter.
            if (m_CurrentState == (int)SWIM_UP_STATE.SWIMMING)
            {
                // After the countdown reaches zero, every later update sets the flag again, while
                // the effects keep following the vehicle and fading.
                if (m_DelayTime <= 0)
                {
                    m_FinishedBehavior = true;


                    if (m_WhenFinishedKeepAndGrowShadow)
                    {
                        // Both lerps pass the same LerpTimer by ref, so the second call works from
                        // the value the first one left.
                        LerpMath.LerpFloat(_DeltaTime, 0.05f, 0.25f,
                                            ref LerpTimer, FinalSize,
                                            ref m_CrossFadeObject.m_AnimatedGameObject1.scale);
                        LerpMath.LerpFloat(_DeltaTime, 0.05f, 0.25f,
                                            ref LerpTimer, FinalSize,
                                            ref m_CrossFadeObject.m_AnimatedGameObject2.scale);
                    
                        // Fading starts once both shadows reach 80% of FinalSize; for example, a
                        // starting scale of 3 gives a FinalSize of 4.5 and fading begins at 3.6.
                        if(m_CrossFadeObject.m_AnimatedGameObject1.scale >= FinalSize * 0.8 &&
                            m_CrossFadeObject.m_AnimatedGameObject2.scale >= FinalSize * 0.8)
                        {
                            m_CrossFadeObject.StartFadingBothOut();
                            m_BubbleAnimation.SetAlpha(true, 0.25f, 1, 0);
                        }
                    }
                    else
                    {
                        m_CrossFadeObject.StartFadingBothOut();
                        m_BubbleAnimation.SetAlpha(true, 0.25f, 1, 0);
                    }
                }
                else
                {
                    // Subtracts deltaTime directly, so the countdown is in the same units as the
                    // distance-over-velocity value.
                    m_DelayTime -= _DeltaTime;
                }

                // With the offset, the bubbles sit at vehicle plus offset plus bubble offset;
                // without it, both effects sit on the vehicle and BubbleOffset is ignored.
                if (m_UseOffset)
                {
                    m_CrossFadeObject.Location = m_ParentReference.vLocation + m_OffsetToUse;
                    m_BubbleAnimation.vLocation = m_ParentReference.vLocation + m_OffsetToUse + m_BubbleOffset;
                }
                else
                {
                    m_CrossFadeObject.Location = m_ParentReference.vLocation;
                    m_BubbleAnimation.vLocation = m_ParentReference.vLocation;
                }
           

                m_CrossFadeObject.UpdateCrossFadeObject(_DeltaTime);
                
                m_BubbleAnimation.UpdateAnimation(_DeltaTime);
                m_BubbleAnimation.UpdateColours(_DeltaTime);
            }

            if (m_CurrentState == (int)SWIM_UP_STATE.FINISHED)
            {
                m_FinishedBehavior = true;
            }
        }

        public void DrawSwimUpBehavior(SpriteBatch _SpriteBatch, Vector2 _Offset)
        {
            if (canDraw)
            {
                m_CrossFadeObject.DrawCrossFadeObject(_SpriteBatch, _Offset);
                // The bubbles are drawn from SpriteSheet2 at their location shifted by the same
                // offset given to the cross fade draw.
                m_BubbleAnimation.WorldOffsetDraw(_SpriteBatch, AssetContainer.SpriteSheet2, m_BubbleAnimation.vLocation + _Offset, m_BubbleAnimation.scale, m_BubbleAnimation.Rotation);
            }
               
        }
    }
}
