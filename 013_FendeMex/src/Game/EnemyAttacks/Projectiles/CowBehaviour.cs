/*
 * Moves a spinning cow enemy projectile that rises, dives toward the boat, and ends up swimming on
 * the water until it passes the left edge of the screen. In the normal state, the fire-up
 * component drives the rise, SetDownShot hands over to the aim-down component, and its HitTarget
 * is returned. OnDestroy starts a gravity-driven spin-away instead of removing the cow. Whether
 * diving or spinning away, crossing the water line snaps the cow to the surface and splashes. Its
 * location then changes from boat-relative to world space. Drawing adds the boat position only
 * before swimming.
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
    class CowBehaviour : EnemyProjectileBehavior
    {
        enum COW_BEHAVIOR_STATE
        {
            COW_NORMAL,
            COW_SPINNING_AWAY,
            COW_SWIMMING
        }

        /// <summary>
        /// The normal state moves to spinning away (SpinAway) or to swimming (at the water line).
        /// Spinning away moves only to swimming, and swimming ends only through DestroyProjectile.
        /// </summary>
        int m_CurrentState = (int)(COW_BEHAVIOR_STATE.COW_NORMAL);

        TrailParticleComponent m_TrailParticleComponent;
        FireProjectileUpComponent m_FireProjectileUpComponent;
        AimProjectileDownComponent m_AimProjectileDownComponent;

        /// <summary>
        /// Gravity adds to Y, so a vLocation.Y above 0 means the cow is under the water line.
        /// </summary>
        float m_WaterLevel = 0.0f;
        float m_Gravity = 1500.0f;
        /// <summary>
        /// Set by SpinAway and zeroed on landing. In the swimming state it therefore adds no
        /// movement.
        /// </summary>
        Vector2 m_SpinAwayVelocity;
        float m_SpinAwaySpeed;
        /// <summary>
        /// Radians per second added to Rotation every update. It is tripled by SpinAway and set to
        /// zero on landing.
        /// </summary>
        float RotationSpeed;
        public CowBehaviour(EnemyProjectile enemyprojectile)
        {
            m_SpinAwayVelocity = Vector2.Zero;
            m_SpinAwaySpeed = 0.0f;

            m_CurrentState = (int)(COW_BEHAVIOR_STATE.COW_NORMAL);
            m_TrailParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;

            // Fire Up Projectile 
            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            // Loads the cow settings into the fire-up component. The update path calls it without
            // a null check.
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Cow);

            // Aim Projectile Down
            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            // Load Trail particle component
            m_TrailParticleComponent = TrailParticleComponentManager.Singleton.CreateTrailParticleComponent();

            // The manager's result is checked for null, and the trail set-up, depth changes and
            // the release in DestroyProjectile are skipped when none was handed out.
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.Initialize(enemyprojectile, 0.4f, 0.1f, TRAIL_PARTICLE_TYPE.DEFAULT);
            }


            // Next(20, 40) gives an integer from 20 to 39, which 0.3 scales to 6.0 to 11.7 rad/s.
            // Next(0, 2) then flips the sign about half the time.
            RotationSpeed = Game1.Rnd.Next(20, 40);
            RotationSpeed *= 0.3f;

            if (Game1.Rnd.Next(0, 2) == 0)
            {
                RotationSpeed = -RotationSpeed;
            }
        }

        /// <summary>
        /// Runs when the rise reports ReadyToEnd. It resets the projectile for the descent and aims
        /// it at the boat, with ArrayIndexForTargetGuy passed by ref. It also resets the trail's
        /// depth and pre-draw flag.
        /// </summary>
        private void SetDownShot(EnemyProjectile enemyprojectile, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Cow, enemyprojectile);
            SetUpDownShotDefaults();

            // Aim Projectile Down component

            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent,
                EnemyProjectileType.Cow, boatmanager, ref ArrayIndexForTargetGuy);

            if(m_TrailParticleComponent != null)
            {
                // Change depth usage for trail particles
                m_TrailParticleComponent.SetZDepth(0.0f);
                m_TrailParticleComponent.m_PreDraw = false;
            }
        }

        private void UpdateBehavior(float deltaTime, EnemyProjectile enemyProjectile)
        {
            enemyProjectile.Rotation += deltaTime * RotationSpeed;
        }

        /// <summary>
        /// Adding the boat position turns a boat-relative location into world space. It is called
        /// once, just before the switch to swimming.
        /// </summary>
        private void DetachCowFromBoat(EnemyProjectile enemyprojectile, Vector2 boatLocation)
        {
            enemyprojectile.vLocation += boatLocation;
        }

        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager)
        {
            UpdateBehavior(DeltaTime, enemyprojectile);
            enemyprojectile.UpdateAnimation(DeltaTime);

            if (m_CurrentState == (int)(COW_BEHAVIOR_STATE.COW_NORMAL))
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
                }

                // This branch has no hit handling, and the hit is reported only through the return
                // value. A dive that reaches the water lands and starts swimming.
                if (enemyprojectile.vLocation.Y > m_WaterLevel)
                {
                    m_SpinAwayVelocity.X = 0;
                    m_SpinAwayVelocity.Y = 0;
                    enemyprojectile.vLocation.Y = m_WaterLevel;
                    RotationSpeed = 0;
                    enemyprojectile.Rotation = 0.0f;
                    // Velocity and rotation are zeroed and the animation is set up again from a
                    // new sprite-sheet rectangle. The cow floats upright.
                    enemyprojectile.SetUpAnimation(new Rectangle(654, 357, 22, 19), 3, true, 0.2f, 0.2f, Game1.Rnd, false, 0);

                    // The splash uses vLocation + BoatPosition before the detach. After
                    // DetachCowFromBoat, the same sum would count the boat offset twice.
                    FendeMex.Game.WaterSplashSystem.WaterSplashManagerWorld.Singleton.CreateWaterSplash(enemyprojectile.vLocation + boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    DetachCowFromBoat(enemyprojectile, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    m_CurrentState = (int)COW_BEHAVIOR_STATE.COW_SWIMMING;
                }
                // The normal state returns the aim component's HitTarget. The spin-away and
                // swimming states always return false.
                return m_AimProjectileDownComponent.HitTarget;
            }
            else
            {
                // Cow Behaviour state spinning away
                if (m_CurrentState == (int)(COW_BEHAVIOR_STATE.COW_SPINNING_AWAY))
                {
                    // Uses the same landing steps as the normal state, reached here after a
                    // spin-away.
                    if (enemyprojectile.vLocation.Y > m_WaterLevel)
                    {
                        m_SpinAwayVelocity.X = 0;
                        m_SpinAwayVelocity.Y = 0;
                        enemyprojectile.vLocation.Y = m_WaterLevel;
                        RotationSpeed = 0;
                        enemyprojectile.Rotation = 0.0f;
                        enemyprojectile.SetUpAnimation(new Rectangle(654, 357, 22, 19), 3, true, 0.2f, 0.2f, Game1.Rnd, false, 0);
                        FendeMex.Game.WaterSplashSystem.WaterSplashManagerWorld.Singleton.CreateWaterSplash(enemyprojectile.vLocation + boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                        DetachCowFromBoat(enemyprojectile, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                        m_CurrentState = (int)COW_BEHAVIOR_STATE.COW_SWIMMING;
                    }
                    else
                    {
                        // Velocity is updated before position. At 60 updates per second, Y
                        // velocity grows by 1500/60 = 25 each frame.
                        m_SpinAwayVelocity.Y += m_Gravity * DeltaTime;

                        enemyprojectile.vLocation += m_SpinAwayVelocity * DeltaTime;
                    }
                }
                else if(m_CurrentState == (int)COW_BEHAVIOR_STATE.COW_SWIMMING)
                {
                    // Destroy if the cow gets behind the boat
                    Vector2 DrawLocation = new Vector2(enemyprojectile.vLocation.X, enemyprojectile.vLocation.Y);
                    // vLocation is in world space once swimming, so it can be translated straight
                    // to screen space.
                    DrawLocation = SEngine.RenderMath.TranslateWorldSpaceToScreenSpace(DrawLocation);

                    // The cow is removed once its screen X is left of minus its scaled width. For
                    // example, a 22-pixel frame at scale 2 goes at X < -44.
                    if (DrawLocation.X < -enemyprojectile.DrawRect.Width * enemyprojectile.scale)
                    {
                        enemyprojectile.bActive = false;
                        DestroyProjectile(enemyprojectile);
                    }

                    // Velocity was zeroed on landing, so this keeps the cow at its world position.
                    // Any change in screen X comes from the world-to-screen translation.
                    enemyprojectile.vLocation += m_SpinAwayVelocity * DeltaTime;
                }

                return false;
            }
        }

        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            // During the rise the cow is drawn only here. DrawEnemyProjectile handles every state
            // after it.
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
                // After the detach it is already in world space.
                if(m_CurrentState != (int)COW_BEHAVIOR_STATE.COW_SWIMMING)
                {
                    BoatToDrawDisplacement = BoatLocation;
                }
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2,
                enemyprojectile.vLocation + BoatToDrawDisplacement, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }

        /// <summary>
        /// Picks an angle between -0.45π and -0.20π (about -81° to -36°), turns it into a vector,
        /// and scales it to 1000. Rotation triples, for example from -9 to -27 rad/s.
        /// </summary>
        public void SpinAway(EnemyProjectile _EnemyProjectile)
        {
            m_CurrentState = (int)(COW_BEHAVIOR_STATE.COW_SPINNING_AWAY);

            m_SpinAwaySpeed = 1000.0f;

            RotationSpeed *= 3.0f;

            float SpinAwayAngle = UtilityFunction.GetRandomFloatRange(-0.45f * (float)Math.PI, -0.20f * (float)Math.PI);

            m_SpinAwayVelocity = UtilityFunction.GetVector2FromAngle(SpinAwayAngle);

            m_SpinAwayVelocity *= m_SpinAwaySpeed;
        }

        /// <summary>
        /// Destruction does not remove the cow. It starts the spin-away, and removal comes after
        /// swimming off screen.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            SpinAway(enemyprojectile);
        }

        /// <summary>
        /// Deactivates the cow, sets its alpha and colours, and flags the components for deletion.
        /// The trail is skipped if the manager handed none out.
        /// </summary>
        private void DestroyProjectile(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0.0f, 1.0f, 0.0f);
            enemyprojectile.SetAllColours(1.0f, 0.0f, 0.0f);
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.FlagForDeletion = true;
            }
            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
        }
    }
}
