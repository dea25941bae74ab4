/*
 * Runs a kraken tentacle as a per-frame state machine driven by Update. It swims in from beyond
 * the right edge toward a seat location from the boat manager, surfaces, waits a random 2–4 delay
 * and swipes. It then sinks, waits 3–3.5 and resurfaces, repeating until its attack count reaches
 * zero or its health runs out. Each state hands its timing to a behavior component (swim-up,
 * await-animation, melee or death) and moves on when that component reports FinishedBehavior.
 * InitializeBehavior must run before Update, because every step dereferences the parent vehicle it
 * stores, and a landed swipe is reported once through IsAttacking, which clears its flag when
 * read.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Linq;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.TownMenu;
using Spring.Comms;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    /// <summary>
    /// The Kraken's tentacle.
    /// </summary>
    class KrakenTentacleBehaviour : EnemyVehicleBehaviour
    {
        /// <summary>
        /// The current state of behavior for this tentacle.
        /// </summary>
        enum TENTACLE_STATE
        {
            IDLE,           // Initial state. Starts swimming up on the next update.
            ATTACK_DELAY,   // Emerges from the water and waits for some time before attacking. Does nothing.
            ATTACK,         // Attacks the boat.
            HIDE_IN_SEA,    // Wait until our await animation is done, and we hide in the water.
            APPEAR_FROM_SEA,// Initiates the "appear from water" animation.
            APPEAR_DELAY,   // Begins the "delay until we appear".
            SWIM_UP,        // We swim up out of the boat.
            DYING,          // Dies. This tentacle melts.
            /// <summary>
            /// Reached only from HIDE_IN_SEA when the attack count is zero; Update does nothing in
            /// this state.
            /// </summary>
            DEAD,           // We're unused. No more appearing from the sea.
        }

        #region Constants.
        /// <summary>
        /// Bounds for SetRandomAttackDelay; the delay is counted down by deltaTime in ATTACK_DELAY
        /// before each swipe.
        /// </summary>
        const float         m_MinAttackDelay                = 2.0f;
        const float         m_MaxAttackDelay                = 4.0f;

        /// <summary>
        /// Bounds for the submerged wait in APPEAR_DELAY, drawn when the hide animation finishes.
        /// </summary>
        const float         m_MinAppearDelay                = 3.0f;
        const float         m_MaxAppearDelay                = 3.5f;

        /// <summary>
        /// Horizontal sway amplitude: the SinOscillator value is multiplied by this before it is
        /// written to the parent's X offset, so a sine value of 0.5 gives an offset of 1.5.
        /// </summary>
        const float         m_OscillationMultiplier         = 3.0f;
        #endregion

        /// <summary>
        /// Both timers count down by deltaTime and end their state once they reach zero or below,
        /// so overshooting by part of a frame is tolerated.
        /// </summary>
        public float        m_AttackDelayTimer              = 0.0f;
        public float        m_AppearDelayTimer              = 0.0f;


        /// <summary>
        /// Set by InitializeBehavior and null until then, so Update, SetDying and the draw hooks
        /// must not run before it.
        /// </summary>
        EnemyVehicle        m_ParentReference               = null;
        /// <summary>
        /// Stored as an int and compared against casts of TENTACLE_STATE; starting at IDLE makes
        /// the first Update begin the swim-up.
        /// </summary>
        int                 m_CurrentState                  = (int)TENTACLE_STATE.IDLE;

        /// <summary>
        /// Seat position returned by the boat manager; the tentacle surfaces at this plus
        /// m_Displacement.
        /// </summary>
        public Vector2      m_TargetRowerPosition           = Vector2.Zero;

        /// <summary>
        /// Offset from the target seat to the surfacing spot, not scaled by the screen ratio,
        /// unlike the three offsets below; for a seat at (100, 40) the tentacle surfaces at (300,
        /// -35).
        /// </summary>
        Vector2             m_Displacement                  = new Vector2(200, -75);



        /// <summary>
        /// Shifts applied to vLocation when the swipe, death and disappear animations start, each
        /// multiplied by the parent's scale when used; the swipe shift is subtracted again when a
        /// counted swipe ends or the tentacle dies mid-swipe.
        /// </summary>
        Vector2             m_SwipeDisplacementOffset       = new Vector2(-8, 0);
        Vector2             m_DeathDisplacementOffset       = new Vector2(12, 0);
        Vector2             m_DisappearDisplacementOffset   = new Vector2(8, 0);
        /// <summary>
        /// Draw offset for the swim-up effects in BeforeBodyDraw, scaled only by the parent's
        /// scale.
        /// </summary>
        Vector2             m_SwimUpDisplacementOffset      = new Vector2(0, 31);

        float               m_OscillationTimer              = 0.0f;

        /// <summary>
        /// Set once per surfacing when the melee component signals a hit, and cleared by
        /// IsAttacking when read.
        /// </summary>
        bool                m_HasAttacked                   = false;

        /// <summary>
        /// Remaining swipes. The default of -1 is never decremented, so the tentacle keeps
        /// resurfacing until it dies. A positive count sends it to DEAD after that many swipes, and
        /// 0 makes it sink from ATTACK_DELAY without swiping.
        /// </summary>
        int                 m_AttackCount                   = -1;
        /// <summary>
        /// Keeps the melee hit signal to one report per surfacing; reset in Initiate_AppearFromSea.
        /// </summary>
        bool                m_PreventMultipleAttack         = false;

        // Behaviors.
        MeleeAttack_BehaviorComponent   m_MeleeAttackComponent;
        AwaitAnimation_BehaviorComponent m_AwaitAnimationComponent;
        Death_BehaviorComponent         m_DeathBehaviorComponent;
        SwimUp_BehaviorComponent        m_SwimUpComponent;

        public KrakenTentacleBehaviour()
        {
            m_MeleeAttackComponent              = new MeleeAttack_BehaviorComponent();
            m_AwaitAnimationComponent           = new AwaitAnimation_BehaviorComponent();
            m_DeathBehaviorComponent            = new Death_BehaviorComponent();
            m_SwimUpComponent                   = new SwimUp_BehaviorComponent();

            // Scales the fixed pixel offsets to the current screen ratio once, here; with a
            // multiplier of 1.5 the swipe offset (-8, 0) becomes (-12, 0).
            m_SwipeDisplacementOffset.X         *= Sengine.ScreenRatioUpwardsMultiplier.X;
            m_SwipeDisplacementOffset.Y         *= Sengine.ScreenRatioUpwardsMultiplier.Y;

            m_DeathDisplacementOffset.X         *= Sengine.ScreenRatioUpwardsMultiplier.X;
            m_DeathDisplacementOffset.Y         *= Sengine.ScreenRatioUpwardsMultiplier.Y;

            m_DisappearDisplacementOffset.X     *= Sengine.ScreenRatioUpwardsMultiplier.X;
            m_DisappearDisplacementOffset.Y     *= Sengine.ScreenRatioUpwardsMultiplier.Y;

            m_ParentReference                   = null;
            m_AttackCount                       = -1;
        }

        /// <summary>
        /// Sets (invokes) dying.
        /// </summary>
        public void SetDying()
        {
            // A tentacle killed mid-swipe is first moved back from the swipe position, so the
            // death offset below starts from its resting spot.
            if( m_CurrentState == (int)TENTACLE_STATE.ATTACK )
            {
                m_ParentReference.vLocation -= m_SwipeDisplacementOffset * m_ParentReference.scale;
            }

            // A dying tentacle can no longer be targeted.
            m_ParentReference.FlipTargetable(false);

            m_DeathBehaviorComponent.Initialize(m_ParentReference, 0.5f);

            ObjectData l_Vehicle = null;

            // The death appearance is loaded only when the lookup returns data; the state still
            // moves to DYING either way.
            l_Vehicle = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_KRAKEN_TENTACLE_DEATH);
            if (l_Vehicle != null)
            {
                m_ParentReference.LoadVehicle(l_Vehicle);
            }

            // Resets the finished flag for the animation that follows.
            m_ParentReference.AnimationFinished = false;

            m_ParentReference.vLocation         += m_DeathDisplacementOffset * m_ParentReference.scale;

            m_CurrentState                      = (int)TENTACLE_STATE.DYING;
        }

        private void SetRandomAttackDelay()
        {
            m_AttackDelayTimer = UtilityFunction.GetRandomFloatRange(m_MinAttackDelay, m_MaxAttackDelay);
        }

        private void SetRandomAppearDelay()
        {
            m_AppearDelayTimer = UtilityFunction.GetRandomFloatRange(m_MinAppearDelay, m_MaxAppearDelay);
        }

        /// <summary>
        /// Can be called before or after InitializeBehavior, because that method leaves the count
        /// untouched.
        /// </summary>
        public void SetAttackCount(int _AttackCount)
        {
            m_AttackCount = _AttackCount;
        }

        /// <summary>
        /// Resets per-spawn timers and flags, stores the parent, keeps it untargetable while
        /// submerged and gives it 70 health at pixel scale; the state machine itself starts from
        /// IDLE through the field initializer.
        /// </summary>
        public override void InitializeBehavior(EnemyVehicle parent, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager)
        {
            m_OscillationTimer  = 0;
            // -1 marks that no seat has been chosen yet; Initiate_SwimUp fills it through the boat
            // manager.
            m_TargetIndex       = -1;

            m_AppearDelayTimer  = 0;
            m_AttackDelayTimer  = 0;

            m_ParentReference   = parent;
            m_HasAttacked       = false;

            m_ParentReference.FlipTargetable(false);

            m_ParentReference.m_Health = 70;
            m_ParentReference.SetHelth(ref m_ParentReference.m_Health);

            m_ParentReference.scale = SceneData.PixelScale;
        }

        private void Initiate_SwimUp( FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager )
        {
            m_CurrentState          = (int)TENTACLE_STATE.SWIM_UP;

            if( m_SwimUpComponent != null )
            {
                // Picks the target seat and records its index in m_TargetIndex, which lets
                // Initiate_AppearFromSea skip choosing again.
                m_TargetRowerPosition       = _BoatManager.GetRandomOccupiedSeatLocation(ref m_TargetIndex);
                Vector2 l_SwipeEndTarget    = m_TargetRowerPosition + m_Displacement;

                // Starts at the surfacing height, so the swim is purely horizontal.
                m_ParentReference.vLocation.Y   = l_SwipeEndTarget.Y;

                Vector2 l_RightMostWorldPosition            = RenderMath.TranslateScreenSpaceToWorldSpace(new Vector2(Sengine.ReferenceScreenRes.X, 0));
                // Starts one sprite width past the right edge of the screen, relative to the boat:
                // right edge X minus boat X plus width times scale. With the right edge at 1280,
                // the boat at 400 and a 100-wide sprite at scale 2, X is 1080.
                l_RightMostWorldPosition.X                  -= _BoatManager.ingameboatpositioncontroller.boat.GetBoatPositionWithOscillatorOffset().X - m_ParentReference.DrawRect.Width * m_ParentReference.scale;
                m_ParentReference.vLocation.X               = l_RightMostWorldPosition.X;

                // Moves left toward the surfacing X given to the swim-up component.
                m_ParentReference.m_Velocity.X              = -200;

                m_SwimUpComponent.Initialize(m_ParentReference, l_SwipeEndTarget.X, 0.5f);
            }
        }

        /// <summary>
        /// Initiate's the APPEAR_FROM_SEA state.
        /// </summary>
        private void Initiate_AppearFromSea( FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager )
        {
            // A seat is chosen here only if none has been chosen yet; otherwise the tentacle
            // resurfaces where it currently is.
            if( m_TargetIndex == -1 )
            {
                m_TargetRowerPosition       = _BoatManager.GetRandomOccupiedSeatLocation(ref m_TargetIndex);
                m_ParentReference.vLocation = m_TargetRowerPosition + m_Displacement;
            }

            m_AwaitAnimationComponent.Initialize(m_ParentReference, EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_KRAKEN_TENTACLE_APPEAR));

            m_CurrentState                      = (int)TENTACLE_STATE.APPEAR_FROM_SEA;            
            // Targetable only while surfaced; PrepareToHide and the HIDE_IN_SEA exit turn this off
            // again.
            m_ParentReference.FlipTargetable(true);
            m_ParentReference.AnimationFinished = false;

            #region Reset Mechanics.
            // Clears the swim-up motion and restores the alphas that hiding set to zero, so each
            // resurfacing starts visible and still.
            m_ParentReference.m_IsFacingLeft    = true;

            m_ParentReference.m_Velocity        = Vector2.Zero;
            m_ParentReference.m_Acceleration    = Vector2.Zero;

            m_ParentReference.fAlpha            = m_ParentReference.fTargetAlpha                            = 1.0f;
            m_SwimUpComponent.m_CrossFadeObject.m_AnimatedGameObject1.fTargetAlpha            = m_SwimUpComponent.m_CrossFadeObject.m_AnimatedGameObject1.fAlpha            = 0.75f;
            m_SwimUpComponent.m_CrossFadeObject.m_AnimatedGameObject2.fTargetAlpha            = m_SwimUpComponent.m_CrossFadeObject.m_AnimatedGameObject2.fAlpha            = 0.75f;
            m_SwimUpComponent.m_BubbleAnimation.fTargetAlpha                                  = m_SwimUpComponent.m_BubbleAnimation.fAlpha                                  = 1.0f;

            // Allows one hit report for this surfacing.
            m_PreventMultipleAttack = false;
            #endregion
        }

        /// <summary>
        /// Initiates "Ready For Attack".
        /// </summary>
        private void ReadyForAttack()
        {
            // After this random delay, the ATTACK_DELAY branch of Update starts the swipe or, when
            // the count is zero, the hide.
            SetRandomAttackDelay();
            m_CurrentState = (int)TENTACLE_STATE.ATTACK_DELAY;

            ObjectData l_Vehicle = EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_KRAKEN_TENTACLE);
            // Switches to the plain tentacle appearance while waiting.
            m_ParentReference.LoadVehicle(l_Vehicle, false);
        }

        /// <summary>
        /// Prepare to hide.
        /// </summary>
        private void PrepareToHide()
        {
            // HIDE_IN_SEA waits for the disappear animation and then picks APPEAR_DELAY or DEAD.
            m_CurrentState = (int)TENTACLE_STATE.HIDE_IN_SEA;

            m_AwaitAnimationComponent.Initialize(m_ParentReference, EnemyVehicleData_Getter.GetEnemyVehicleData(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_KRAKEN_TENTACLE_DISAPPEAR));
            m_ParentReference.FlipTargetable(false);
            m_ParentReference.AnimationFinished = false;

            // Shifts by the disappear offset times the parent's scale; at screen ratio 1 and scale
            // 2, (8, 0) moves the tentacle 16 to the right.
            m_ParentReference.vLocation         += m_DisappearDisplacementOffset * m_ParentReference.scale;
        }

        /// <summary>
        /// Behavior update.
        /// </summary>
        public override void Update(float deltaTime, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, FendeMex.Game.Camera.RevisedCameraManager revisedcamera)
        {

            #region globalupdates
            // Health at or below zero starts dying once; the DYING and DEAD checks stop SetDying
            // from restarting the death every frame. On the frame SetDying runs, the swim-up
            // update and sway are skipped.
            if(m_ParentReference.m_Health <= 0 && m_CurrentState != (int)TENTACLE_STATE.DYING && m_CurrentState != (int)TENTACLE_STATE.DEAD )
            {
                SetDying();
            }
            else
            {
                m_SwimUpComponent.UpdateSwimUpBehavior(deltaTime);

                // Outside that trigger frame the sway keeps running in every state, DYING
                // included.
                m_ParentReference.m_Offset.X = m_OscillationMultiplier * SinOscillator.OscillateWithSin(ref m_OscillationTimer, 1f, deltaTime); // Roles left and right so oscillates from +1.f to -1.f.,
            }
            #endregion

            // One state is handled per frame, so a transition started here is acted on from the
            // next Update.
            if(m_CurrentState == (int)TENTACLE_STATE.IDLE)
            {
                Initiate_SwimUp( _BoatManager );
            }
            else if (m_CurrentState == (int)TENTACLE_STATE.SWIM_UP)
            {
                // The swim-up component is updated in the global block above, so this branch only
                // watches for it to finish.
                if (m_SwimUpComponent.FinishedBehavior)
                {
                    Initiate_AppearFromSea(_BoatManager);
                }
            }
            else if (m_CurrentState == (int)TENTACLE_STATE.APPEAR_FROM_SEA)
            {             
                // The await component is updated only while unfinished; once it finishes, the next
                // frame moves to ATTACK_DELAY.
                if(m_AwaitAnimationComponent.FinishedBehavior)
                {
                    ReadyForAttack();
                }
                else
                {
                    m_AwaitAnimationComponent.UpdateAwaitAnimationBehavior(deltaTime);
                }
            }
            else if(m_CurrentState == (int)TENTACLE_STATE.ATTACK_DELAY)
            {
                #region Wait for the delay timer, then initiate attack.
                if (m_AttackDelayTimer <= 0)
                {
                    if( m_AttackCount == 0 )
                    {
                        // All attacks done; hide in the sea.
                        PrepareToHide();
                    }
                    else
                    {
                        m_CurrentState = (int)TENTACLE_STATE.ATTACK;

                        m_MeleeAttackComponent.Initialize(m_ParentReference);
                        // Moves forward by the swipe offset for the swipe; this shift is taken
                        // back in the ATTACK branch when a counted swipe finishes, or in SetDying.
                        m_ParentReference.vLocation += m_SwipeDisplacementOffset * m_ParentReference.scale;
                        m_ParentReference.AnimationFinished = false;
                    }
                }
                else
                {
                    // Count to attack.
                    m_AttackDelayTimer -= deltaTime;
                }
                #endregion
            }
            else if(m_CurrentState == (int)TENTACLE_STATE.ATTACK )
            {
                if(m_MeleeAttackComponent.FinishedBehavior)
                {
                    // The decrement and move-back happen only for positive counts; a count of 1
                    // becomes 0 here, and HIDE_IN_SEA then sends the tentacle to DEAD.
                    if( m_AttackCount > 0 )
                    {
                    m_AttackCount--;
                        m_ParentReference.vLocation -= m_SwipeDisplacementOffset * m_ParentReference.scale;
                    }

                    // Hide after we've finished attacking.
                    PrepareToHide();
                }
                else
                {
                    // The melee update returns true on frames where damage should land; the guard
                    // below turns a run of such frames into one report.
                    if(m_MeleeAttackComponent.UpdateMeleeAttackBehavior(deltaTime))
                    {
                        // Should do damage.
                        if( !m_PreventMultipleAttack )
                        {
                            m_PreventMultipleAttack = true;
                            m_HasAttacked           = true;
                        }

                        
                    }
                }
            }
            else if( m_CurrentState == (int)TENTACLE_STATE.HIDE_IN_SEA )
            {
                // Now hide into water.
                if( m_AwaitAnimationComponent.FinishedBehavior )
                {
                    // Now we're waiting before resurfacing.
                    SetRandomAppearDelay();

                    m_ParentReference.FlipTargetable(false);
                    // With no attacks left the cycle ends in DEAD; otherwise the tentacle waits
                    // invisible for the appear delay drawn above.
                    m_CurrentState  = ( m_AttackCount == 0 ) ? (int)TENTACLE_STATE.DEAD : (int)TENTACLE_STATE.APPEAR_DELAY;
                    m_ParentReference.fAlpha = m_ParentReference.fTargetAlpha = 0.0f;
                }
                else
                {
                    m_AwaitAnimationComponent.UpdateAwaitAnimationBehavior(deltaTime);
                }
            }
            else if( m_CurrentState == (int)TENTACLE_STATE.APPEAR_DELAY )
            {
                if( m_AppearDelayTimer <= 0 )
                {
                    Initiate_AppearFromSea(_BoatManager);
                }
                else
                {
                    m_AppearDelayTimer -= deltaTime;
                }
            }
            else if( m_CurrentState == (int)TENTACLE_STATE.DYING )
            {
                // After the death animation ends, both alphas are zeroed every frame while the
                // state stays DYING.
                if( m_DeathBehaviorComponent.FinishedBehavior )
                {
                    // Goodbye.
                    m_ParentReference.fAlpha = m_ParentReference.fTargetAlpha = 0.0f;
                }
                else
                {
                    m_DeathBehaviorComponent.UpdateDeathBehavior( deltaTime );
                }
            }
            else if( m_CurrentState == (int)TENTACLE_STATE.DEAD )
            {
                // Removed from parent.
            }

            
        }

        /// <summary>
        /// Nothing is drawn over the body.
        /// </summary>
        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
        }

        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition )
        {
            // Draws the swim-up effects before the body, so they sit beneath it, shifted down by
            // 31 times the parent's scale.
            m_SwimUpComponent.DrawSwimUpBehavior(_SpriteBatch, _Offset + m_SwimUpDisplacementOffset * m_ParentReference.scale);
        }

        /// <summary>
        /// <para>Returns whether the tentacle is attacking.</para>
        /// </summary>
        public override bool IsAttacking()
        {
            // Reports a hit once: the flag is cleared on read, so a second call in the same frame
            // returns false.
            if( m_HasAttacked )
            {
                m_HasAttacked = false;
                return true;
            }

            return false;
        }
    }
}
