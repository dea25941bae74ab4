/*
 * Moves a chicken enemy projectile that rises, dives toward the boat while shedding feathers, and
 * ends up swimming until it drifts off the left edge of the screen. In the normal state, the
 * fire-up and aim-down components move it, and the aim component's HitTarget is returned.
 * OnDestroy starts the spin-away state and emits a one-off feather burst. When the chicken crosses
 * the water line, whether in normal flight or spinning away, it snaps to the surface and splashes.
 * Its location then changes from boat-relative to world space, and it switches to swimming.
 * Drawing adds the boat position only before swimming, to match that change.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SEngine;
using SEngine.Particles;

using FendeMex.Utility;
using FendeMex.TownMenu;

using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
#endregion

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    class ChickenBehaviour : EnemyProjectileBehavior
    {
        enum CHICKEN_BEHAVIOR_STATE
        {
            CHICKEN_NORMAL,
            CHICKEN_SPINNING_AWAY,
            CHICKEN_SWIMMING
        }

        /// <summary>
        /// The normal state moves to spinning away (through SpinAway) or to swimming (at the water
        /// line). Spinning away moves only to swimming, and swimming ends only through
        /// DestroyProjectile.
        /// </summary>
        int m_CurrentState = (int)CHICKEN_BEHAVIOR_STATE.CHICKEN_NORMAL;
        EnemyProjectileParticleComponent m_ParticleComponent;
        EnemyProjectileParticleComponent m_FeatherBurstComponent;
        FireProjectileUpComponent m_FireProjectileUpComponent;
        AimProjectileDownComponent m_AimProjectileDownComponent;
        /// <summary>
        /// Offset from the chicken to the steady feather emitter. It stays zero until SetDownShot
        /// computes it from the dive direction.
        /// </summary>
        Vector2 m_ParticleComponentDisplacement;
        float m_ParticleComponentDisplacementMagnitude = 5.0f;

        /// <summary>
        /// Gravity adds to Y, so any vLocation.Y above 0 is under the water line.
        /// </summary>
        float m_WaterLevel = 0.0f;
        float m_Gravity = 1500.0f;
        Vector2 m_SpinAwayVelocity;
        float m_SpinAwaySpeed;
        float RotationSpeed;
        /// <summary>
        /// Emission rate applied for the single zero-time update that makes the burst in OnDestroy.
        /// </summary>
        const int m_FeatherBurstAmount = 80;
        public ChickenBehaviour(EnemyProjectile enemyprojectile)
        {
            m_SpinAwayVelocity = Vector2.Zero;
            m_SpinAwaySpeed = 0.0f;

            m_CurrentState = (int)CHICKEN_BEHAVIOR_STATE.CHICKEN_NORMAL;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;
            m_FeatherBurstComponent = null;
            m_ParticleComponent = null;

            // Fire Up Projectile 
            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            // Loads the chicken settings into the fire-up component. The update path calls it
            // without a null check, so it must exist from here on.
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Chicken);

            // Aim Projectile Down Component
            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            // Particles Component
            m_ParticleComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(
                ParticleSystems.EnemyProjectileParticleType.CHICKEN_FEATHER, 2);

            // Unlike the steady feather emitter, the burst is built with 0 as its second argument.
            // Its emission is driven only through emissionRate in OnDestroy.
            m_FeatherBurstComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(
                ParticleSystems.EnemyProjectileParticleType.FEATHER_BURST, 0);

            m_FeatherBurstComponent.StartEmission = true;

            // The chicken does not rotate while flying. Rotation stays at zero until SpinAway sets
            // 1 rad/s.
            RotationSpeed = 0.0f;
        }

        /// <summary>
        /// Runs when the rise reports ReadyToEnd. It resets the projectile for the down shot and
        /// aims it at the boat, with ArrayIndexForTargetGuy passed by ref. Then it starts the
        /// steady feathers.
        /// </summary>
        private void SetDownShot(EnemyProjectile enemyprojectile, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Chicken, enemyprojectile);
            SetUpDownShotDefaults();

            // Aim Projectile Down component

            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent,
                EnemyProjectileType.Chicken, boatmanager, ref ArrayIndexForTargetGuy);

            // Points opposite to the heading. With a heading of (1, 0), the emitter sits 5 ×
            // PixelScale units toward -X. It is computed once here, so later turns do not move it.
            m_ParticleComponentDisplacement = -m_ParticleComponentDisplacementMagnitude * SceneData.PixelScale * enemyprojectile.DirectionNormalized;
            m_ParticleComponent.StartEmission = true;
        }

        private void UpdateBehavior(float deltaTime, EnemyProjectile enemyProjectile)
        {
            enemyProjectile.Rotation += deltaTime * RotationSpeed;
        }

        /// <summary>
        /// Adding the boat position turns a boat-relative location into a world location. Both
        /// landing paths call this exactly once, right before entering swimming, which does not
        /// call it again.
        /// </summary>
        private void DetachFromBoat(EnemyProjectile enemyprojectile, Vector2 boatLocation)
        {
            enemyprojectile.vLocation += boatLocation;
        }

        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
            UpdateBehavior(DeltaTime, enemyprojectile);
            enemyprojectile.UpdateAnimation(DeltaTime);

            if (m_CurrentState == (int)CHICKEN_BEHAVIOR_STATE.CHICKEN_NORMAL)
            {
                if (enemyprojectile.IsGoingUpwards)
                {
                    // Update fire projectile up component
                    m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);

                    if (m_FireProjectileUpComponent.ReadyToEnd)
                    {
                        SetDownShot(enemyprojectile, boatmanager);
                    }
                }
                else
                {
                    // Update aim down projectile component
                    m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);

                    if (m_AimProjectileDownComponent.HitTarget)
                    {
                        // Only the feather emitters stop here. The hit itself is reported through
                        // the return value below.
                        m_FeatherBurstComponent.StartEmission = false;
                        m_ParticleComponent.StartEmission = false;
                    }
                }

                // Update Particle Component To Follow Bird
                if (m_ParticleComponent != null)
                {
                    // Keeps the steady emitter behind the chicken every normal-state frame, using
                    // the boat-relative vLocation plus the fixed offset.
                    m_ParticleComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_ParticleComponentDisplacement);
                }


                // A dive that reaches the water without a hit lands the same way a spin-away does.
                // The splash is placed using vLocation + BoatPosition before DetachFromBoat. After
                // the detach, that sum would count the boat offset twice.
                if (enemyprojectile.vLocation.Y > m_WaterLevel)
                {
                    m_SpinAwayVelocity.X = 0;
                    m_SpinAwayVelocity.Y = 0;
                    enemyprojectile.vLocation.Y = m_WaterLevel;
                    RotationSpeed = 0;
                    enemyprojectile.Rotation = 0.0f;
                    // Velocity and rotation are zeroed and the animation is set up again from a
                    // new sprite-sheet rectangle. The chicken is drawn upright on the surface.
                    enemyprojectile.SetUpAnimation(new Rectangle(538, 260, 28, 15), 6, true, 0.2f, 0.2f, Game1.Rnd, false, 0);

                    FendeMex.Game.WaterSplashSystem.WaterSplashManagerWorld.Singleton.CreateWaterSplash(enemyprojectile.vLocation + boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    DetachFromBoat(enemyprojectile, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    m_CurrentState = (int)CHICKEN_BEHAVIOR_STATE.CHICKEN_SWIMMING;
                }

                return m_AimProjectileDownComponent.HitTarget;
            }
            else
            {
                // Chicken Behaviour state spinning away
                if (m_CurrentState == (int)(CHICKEN_BEHAVIOR_STATE.CHICKEN_SPINNING_AWAY))
                {
                    // Uses the same landing steps as the normal state. The zeroed velocity means
                    // the swimming branch later adds nothing to vLocation.
                    if (enemyprojectile.vLocation.Y > m_WaterLevel)
                    {
                        m_SpinAwayVelocity.X = 0;
                        m_SpinAwayVelocity.Y = 0;
                        enemyprojectile.vLocation.Y = m_WaterLevel;
                        RotationSpeed = 0;
                        enemyprojectile.Rotation = 0.0f;
                        enemyprojectile.SetUpAnimation(new Rectangle(538, 260, 28, 15), 6, true, 0.2f, 0.2f, Game1.Rnd, false, 0);
                        
                        FendeMex.Game.WaterSplashSystem.WaterSplashManagerWorld.Singleton.CreateWaterSplash(enemyprojectile.vLocation + boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                        DetachFromBoat(enemyprojectile, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                        m_CurrentState = (int)CHICKEN_BEHAVIOR_STATE.CHICKEN_SWIMMING;
                    }
                    else
                    {
                        // Velocity is updated before position. At 60 updates per second, Y
                        // velocity grows by 1500/60 = 25 each frame.
                        m_SpinAwayVelocity.Y += m_Gravity * DeltaTime;

                        enemyprojectile.vLocation += m_SpinAwayVelocity * DeltaTime;
                    }
                }
                else if(m_CurrentState == (int)(CHICKEN_BEHAVIOR_STATE.CHICKEN_SWIMMING))
                {
                    // Destroy if the chicken gets behind the boat
                    Vector2 DrawLocation = new Vector2(enemyprojectile.vLocation.X, enemyprojectile.vLocation.Y);
                    // After the detach, vLocation is in world space, so it can be translated
                    // straight to screen space for the edge test.
                    DrawLocation = SEngine.RenderMath.TranslateWorldSpaceToScreenSpace(DrawLocation);

                    // The chicken is removed once its screen X is left of minus its scaled width.
                    // For example, a 28-pixel frame at scale 2 goes at X < -56.
                    if (DrawLocation.X < -enemyprojectile.DrawRect.Width * enemyprojectile.scale)
                    {
                        enemyprojectile.bActive = false;
                        DestroyProjectile(enemyprojectile);
                    }

                    // Velocity is zero after landing, so the chicken keeps its world position. Any
                    // change in screen X comes from the world-to-screen translation.
                    enemyprojectile.vLocation += m_SpinAwayVelocity * DeltaTime;
                }

                return false;
            }
        }

        /// <summary>
        /// During the rise the chicken is drawn only here. Draw takes over once IsGoingUpwards is
        /// false.
        /// </summary>
        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards)
            {
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false, false, 1.0f, 0.0f, 0.0f);
            }
        }

        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if(!enemyprojectile.IsGoingUpwards)
            {
                Vector2 BoatToDrawDisplacement = Vector2.Zero;
                // Before swimming, vLocation is relative to the boat and needs BoatLocation added.
                // After DetachFromBoat it is already in world space, and adding it again would
                // offset it twice.
                if (m_CurrentState != (int)CHICKEN_BEHAVIOR_STATE.CHICKEN_SWIMMING)
                {
                    BoatToDrawDisplacement = BoatLocation;
                }
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2,
                enemyprojectile.vLocation + BoatToDrawDisplacement, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }

        /// <summary>
        /// Unlike the other behaviours, this sets a fixed 1 rad/s spin instead of scaling one. The
        /// angle lies between -0.45π and -0.20π and is scaled to a speed of 1000.
        /// </summary>
        public void SpinAway(EnemyProjectile _EnemyProjectile)
        {
            m_CurrentState = (int)(CHICKEN_BEHAVIOR_STATE.CHICKEN_SPINNING_AWAY);

            m_SpinAwaySpeed = 1000.0f;

            RotationSpeed = 1.0f;

            float SpinAwayAngle = UtilityFunction.GetRandomFloatRange(-0.45f * (float)Math.PI, -0.20f * (float)Math.PI);

            m_SpinAwayVelocity = UtilityFunction.GetVector2FromAngle(SpinAwayAngle);

            m_SpinAwayVelocity *= m_SpinAwaySpeed;
        }

        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            SpinAway(enemyprojectile);
            m_ParticleComponent.StartEmission = false; // turn off constant feather emission

            // Turn on feather burst when bird is destroyed
            if (m_FeatherBurstComponent != null)
            {
                // Places the burst at the chicken plus the tail offset. It emits at a rate of 80
                // for one zero-time update, then the rate drops to 0 and emission is switched off,
                // so the burst happens only during this call.
                m_FeatherBurstComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_ParticleComponentDisplacement);
                m_FeatherBurstComponent.m_ParticleSystem.emissionRate = m_FeatherBurstAmount;
                m_FeatherBurstComponent.UpdateParticleComponent(0.0f);
                // attempt to get all particles emitted
                m_FeatherBurstComponent.m_ParticleSystem.emissionRate = 0;
                m_FeatherBurstComponent.StartEmission = false;
            }
        }

        /// <summary>
        /// Besides flagging all four components, it stops both emitters first so no new feathers
        /// appear while they wait for deletion.
        /// </summary>
        private void DestroyProjectile(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0.0f, 1.0f, 0.0f);
            enemyprojectile.SetAllColours(1.0f, 0.0f, 0.0f);
            m_ParticleComponent.StartEmission = false;
            m_ParticleComponent.FlagForDeletion = true;
            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
            m_FeatherBurstComponent.StartEmission = false;
            m_FeatherBurstComponent.FlagForDeletion = true;
        }
    }
}
