/*
 * Drives a flying enemy that carries a bomb from right to left across the screen and lets it go
 * over a chosen X position. Initialize stores the parent, the bomb data, optional firing-animation
 * data and the flight speed. Initialize_Bomb then starts a pass: it resets the state and places
 * the parent off the right edge. Each frame, UpdateBombDropBehavior advances both animations,
 * switches from HOLDING_ONTO_BOMB to DROP_BOMB when the carried bomb crosses m_BombDropLocationX,
 * and keeps the bomb sprite pinned under the parent. SetParentDead moves a bomb that has not been
 * dropped into PARENT_DEAD, where it fades and falls.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.Utility;
using FendeMex.TownMenu;
using FendeMex.Game.GameBoat;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    class BombDrop_BehaviorComponent
    {
        /// <summary>
        /// Kept as an int in m_CurrentState. DROP_BOMB is the finished state, and only
        /// Initialize_Bomb moves out of it.
        /// </summary>
        private enum BOMB_DROP_STATE
        {
            HOLDING_ONTO_BOMB,
            DROP_BOMB,
            PARENT_DEAD
        }

        private EnemyVehicle m_ParentReference;

        // Attack Behaviour.
        private ObjectData m_BombObjectData;
        private AnimatedGameObject m_BombAnimation;

        private ObjectData m_FiringAnimationData;
        private AnimatedGameObject m_FiringAnimation;

        /// <summary>
        /// Negative so the parent travels left. Initialize overwrites it, and Initialize_Bomb
        /// copies it into the parent's X velocity.
        /// </summary>
        private float m_FlightSpeed = -400;
        /// <summary>
        /// Fixed Y for every pass, taken as a share of the reference height, e.g. -0.6 × 720 =
        /// -432.
        /// </summary>
        private float m_FlightHeight = -0.6f * Sengine.ReferenceScreenRes.Y;

        // 
        // Execution..
        //
        private int m_CurrentState;

        /// <summary>
        /// Passed to SetAlpha as the fade length when the parent dies.
        /// </summary>
        private float m_FadeTime = 0.25f;
        /// <summary>
        /// Raised on the update that reaches the drop point and cleared at the start of the next
        /// update, so it reads true between exactly one pair of UpdateBombDropBehavior calls,
        /// unless SetHasDroppedBomb changes it.
        /// </summary>
        private bool HasDroppedBomb = false;

        private Vector2 m_BombDisplacement;
        private Vector2 m_FiringAnimationDisplacement;

        /// <summary>
        /// World X that the carried bomb (parent X plus bomb displacement) must reach to be
        /// released. Callers may set it again for each pass.
        /// </summary>
        public float m_BombDropLocationX = -20;

        /// <summary>
        /// Speed of a bomb that was never dropped once its parent dies, (0, 300) by default. It is
        /// added to m_BombDeathDropOffset scaled by delta time.
        /// </summary>
        private Vector2 m_BombDeathDropVelocity;
        private Vector2 m_BombDeathDropOffset;

        public BombDrop_BehaviorComponent()
        {
            // Object Data for animation
            m_BombAnimation = new AnimatedGameObject();

            m_FiringAnimation = new AnimatedGameObject();
            
            m_BombDeathDropVelocity = new Vector2(0, 300);
            m_BombDeathDropOffset = new Vector2(0, 0);

            m_FiringAnimationDisplacement = new Vector2(0, 0);

            m_BombDisplacement = new Vector2(0, 0);
        }

        /// <summary>
        /// Restarts the one-shot firing animation from the firing data, at the parent's scale and
        /// full opacity. BombDropUpdateZero calls it only while AnimationFinished is true.
        /// </summary>
        private void Start_FiringAnimation()
        {
            // Animation data for bomb drop
            m_FiringAnimation.SetUpAnimation(m_FiringAnimationData.m_DrawRect, m_FiringAnimationData.m_AnimationFrameCount, false, m_FiringAnimationData.m_MinAnimationFrameRate, m_FiringAnimationData.m_MaxAnimationFrameRate, Game1.Rnd, false);
            m_FiringAnimation.PlayOnlyOnce = true;
            m_FiringAnimation.scale = m_ParentReference.scale;
            m_FiringAnimation.SetDrawOriginToCentre();
            m_FiringAnimation.fAlpha = m_FiringAnimation.fTargetAlpha = 1;
        }

        // If all conditions are met, have to use this instead of AnimationFinished.
        public bool FinishedBehavior
        {
            get
            {
                // True from the moment of release until the next Initialize_Bomb, since no other
                // path leaves DROP_BOMB.
                return (m_CurrentState == (int)BOMB_DROP_STATE.DROP_BOMB);
            }
        }

        public bool GetHasDroppedBomb()
        {
            return HasDroppedBomb;
        }

        public void SetHasDroppedBomb(bool BombDropped)
        {
            HasDroppedBomb = BombDropped;
        }

        /// <summary>
        /// A bomb that has already been released is left alone. Otherwise the carried bomb starts
        /// fading and, through PARENT_DEAD, starts falling.
        /// </summary>
        public void SetParentDead() {
            if (m_CurrentState != (int)BOMB_DROP_STATE.DROP_BOMB) {
                m_CurrentState = (int)BOMB_DROP_STATE.PARENT_DEAD;
                m_BombAnimation.SetAlpha(true, m_FadeTime, 1.0f, 0.0f); ;
            }
        }

        public void SetDeathDropVelocity(Vector2 _DeathDropVelocity)
        {
            m_BombDeathDropVelocity = _DeathDropVelocity;
        }

        public void SetBombDisplacement(Vector2 _BombDisplacement)
        {
            m_BombDisplacement = _BombDisplacement;
            // Each axis is scaled by the screen-ratio multiplier, e.g. (-9, 21) with a multiplier
            // of (1.5, 1.5) becomes (-13.5, 31.5).
            m_BombDisplacement.X *= Sengine.ScreenRatioUpwardsMultiplier.X;
            m_BombDisplacement.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
        }

        public void SetFiringAnimationDisplacement(Vector2 _FiringAnimationDisplacement)
        {
            m_FiringAnimationDisplacement = _FiringAnimationDisplacement;
            m_FiringAnimationDisplacement.X *= Sengine.ScreenRatioUpwardsMultiplier.X;
            m_FiringAnimationDisplacement.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
        }

        public void Initialize(EnemyVehicle _Parent, ObjectData _BombObjectData = null, ObjectData _FiringAnimationData = null, float _FlightSpeed = -400)
        {
            m_ParentReference = _Parent;
            m_BombObjectData = _BombObjectData;
            m_FlightSpeed = _FlightSpeed;

            // Even without bomb data, the bomb animation still gets a set-up with an empty
            // rectangle and no frames, because UpdateBombDropBehavior updates it every frame
            // regardless.
            if (m_BombObjectData == null)
            {
                m_BombAnimation.SetUpAnimation(new Rectangle(0, 0, 0, 0), 0, false, 0.01f, 0.01f, Game1.Rnd);
            }

            if (_FiringAnimationData != null)
            {
                // Marking the firing animation finished makes BombDropUpdateZero start it fresh
                // the first time the parent enters the firing window.
                m_FiringAnimationData = _FiringAnimationData;
                m_FiringAnimation.PlayOnlyOnce = true;
                m_FiringAnimation.AnimationFinished = true;
            }
        }

        /// <summary>
        /// Must follow Initialize, which supplies the parent and the bomb data. Calling it again
        /// starts a new pass from HOLDING_ONTO_BOMB.
        /// </summary>
        public void Initialize_Bomb(Vector2 _BoatLocation)
        {
            m_CurrentState = (int)BOMB_DROP_STATE.HOLDING_ONTO_BOMB;

            // Set up the bomb animation.
            if (m_BombObjectData != null)
            {
                m_BombAnimation.SetUpAnimation(m_BombObjectData.m_DrawRect, m_BombObjectData.m_AnimationFrameCount, false,
                                                    m_BombObjectData.m_MinAnimationFrameRate, m_BombObjectData.m_MaxAnimationFrameRate, Game1.Rnd);
                
                // Bomb origin to center.
                m_BombAnimation.SetDrawOriginToCentre();

                // Keep looping.
                m_BombAnimation.PlayOnlyOnce = false;
            }

            Vector2 vSpritePosition = RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(Sengine.ReferenceScreenRes.X, 0));
            // Takes the top-right screen corner in world space, subtracts the boat X and adds one
            // scaled sprite width, so the parent's X plus the boat X lands one sprite width past
            // the right edge. For example, edge 1280, boat X 200 and width 100 at scale 2 give
            // 1280 - (200 - 200) = 1280.
            vSpritePosition.X = vSpritePosition.X - (_BoatLocation.X - m_ParentReference.DrawRect.Width * m_ParentReference.scale);
            m_ParentReference.vLocation.X = vSpritePosition.X;
            m_ParentReference.vLocation.Y = m_FlightHeight;
            // Facing left, together with the negative flight speed, carries the parent toward the
            // drop point.
            m_ParentReference.m_IsFacingLeft = true;
            m_ParentReference.m_Velocity.X = m_FlightSpeed;
        }

        /// <summary>
        /// A zero location marks a bomb not yet positioned by BombDropUpdateTwo, so nothing is
        /// drawn before the first update places it.
        /// </summary>
        public void PreDrawBombDropBehavior(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale)
        {
            // Draw the bomb once it has been positioned.
            if (m_BombAnimation.vLocation != Vector2.Zero)
                m_BombAnimation.WorldOffsetDraw(_SpriteBatch, AssetContainer.SpriteSheet2, m_BombAnimation.vLocation + _Offset, _Scale, 0);
        }

        /// <summary>
        /// Draws the firing animation every time it is called. After the drop it stays invisible
        /// because BombDropUpdateZero has set its alpha to 0.
        /// </summary>
        public void DrawBombDropBehavior(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale)
        {
            m_FiringAnimation.WorldOffsetDraw(_SpriteBatch, AssetContainer.SpriteSheet2, m_FiringAnimation.vLocation + _Offset, _Scale, 0);
        }

        public void UpdateBombDropBehavior(float _DeltaTime)
        {
            // Clearing the flag here, before BombDropUpdateZero runs, is what limits
            // HasDroppedBomb to the single update that caused the drop.
            if (FinishedBehavior)
            {
                HasDroppedBomb = false;
            }

            if (m_BombAnimation != null && m_FiringAnimation != null)
            {
                // Animations and colours advance before the state check, so a fade started by
                // SetParentDead keeps progressing every frame.
                BombDropSubUpdate(_DeltaTime);
                BombDropSubUpdateTwo(_DeltaTime);

                BombDropUpdateZero(_DeltaTime);
            }

            // Only in PARENT_DEAD does the fall offset grow; in every other state it keeps its
            // last value.
            if (m_CurrentState == (int)BOMB_DROP_STATE.PARENT_DEAD)
            {
                BombDropUpdateOne(_DeltaTime);
            }

            // With bomb data, the bomb is repositioned every frame, even after release, so the
            // sprite keeps following the parent plus any death fall.
            if (m_BombObjectData != null && m_BombAnimation != null)
            {
                BombDropUpdateTwo(_DeltaTime);
            }
        }

        private void BombDropUpdateZero(float _DeltaTime)
        {
            // Any exception thrown in this check is caught and ignored, and the update carries on
            // with whatever state was reached.
            try
            {
                // Bomb Drop location check..

                // drop the bomb!
                if (m_CurrentState != (int)BOMB_DROP_STATE.DROP_BOMB &&
                        m_ParentReference.vLocation.X + m_BombDisplacement.X <= m_BombDropLocationX)
                {
                    // The drop test also runs in PARENT_DEAD, so a dead parent whose bomb point is
                    // already past the drop X still moves to DROP_BOMB.
                    HasDroppedBomb = true;
                    m_CurrentState = (int)BOMB_DROP_STATE.DROP_BOMB;
                    m_FiringAnimation.fAlpha = m_FiringAnimation.fTargetAlpha = 0;
                }
                else if (m_CurrentState == (int)BOMB_DROP_STATE.HOLDING_ONTO_BOMB)
                {
                    // Seconds left until release at the current speed, e.g. a gap of 200 at speed
                    // -400 gives 0.5. With zero speed, the float division yields infinity or NaN,
                    // so the window test below is never true.
                    float TimeBeforeDrop = Math.Abs((m_BombDropLocationX) - (m_ParentReference.vLocation.X + m_BombDisplacement.X)) / Math.Abs(m_ParentReference.m_Velocity.X);

                    if (m_FiringAnimationData != null)
                    {
                        // The firing window opens once the remaining time is no more than frame
                        // count × max frame rate, e.g. 5 × 0.1 = 0.5, so with the numbers above
                        // firing starts on this frame.
                        if (TimeBeforeDrop <= m_FiringAnimationData.m_AnimationFrameCount * m_FiringAnimationData.m_MaxAnimationFrameRate)
                        {
                            // Play Drop Firing Animation.
                            if (m_FiringAnimation.AnimationFinished == true)
                            {
                                m_FiringAnimation.AnimationFinished = false;
                                Start_FiringAnimation();
                            }

                            // Update the shooting animation
                            m_FiringAnimation.UpdateAnimation(_DeltaTime);
                        }
                        // While holding, the firing animation follows the parent even before its
                        // window opens.
                        m_FiringAnimation.vLocation = m_ParentReference.vLocation + m_FiringAnimationDisplacement;
                    }
                }
            }
            catch
            {

            }
        }

        private void BombDropSubUpdate(float _DeltaTime)
        {
            // Update bomb holder animation
            m_BombAnimation.UpdateAnimation(_DeltaTime);
            m_BombAnimation.UpdateColours(_DeltaTime);
        }


        private void BombDropSubUpdateTwo(float _DeltaTime)
        {
            // Update firing animation colours
            m_FiringAnimation.UpdateColours(_DeltaTime);
        }

        private void BombDropUpdateOne(float _DeltaTime)
        {
            // The offset grows by velocity × delta each frame, e.g. (0, 300) at 0.016 s adds 4.8
            // on Y.
            m_BombDeathDropOffset += (m_BombDeathDropVelocity * _DeltaTime);
        }

        /// <summary>
        /// Places the bomb at the parent's location plus the scaled displacement and the
        /// accumulated death fall.
        /// </summary>
        private void BombDropUpdateTwo(float _DeltaTime)
        {
            // Position it under Griffin
            m_BombAnimation.vLocation = m_ParentReference.vLocation + m_BombDisplacement + m_BombDeathDropOffset;
        }
    }
}
