/*
 * Flies a cannon ball in two phases, a rising launch and then a fall aimed at the boat, while it
 * spins at a random constant rate. A small state machine adds a second path: OnDestroy does not
 * remove the ball but starts a spin-away, flinging it off under gravity. DestroyProjectile only
 * runs once the ball drops below the water line, which also makes a splash. The draw methods split
 * the rising and falling phases between the pre-draw and main passes, and the trail is drawn
 * alongside the ball in each.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System;
using System.Collections.Generic;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using SEngine.Particles;
using FendeMex.Game.GameBoat;
using FendeMex.Game.WaterSplashSystem;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    class CannonBallBehaviour : EnemyProjectileBehavior
    {
        TrailParticleComponent m_TrailParticleComponent;
        FireProjectileUpComponent m_FireProjectileUpComponent;
        AimProjectileDownComponent m_AimProjectileDownComponent;

        /// <summary>
        /// Spin-away velocity, in units per second. SpinAway sets it and gravity adds to its Y each
        /// frame, so larger Y is further down.
        /// </summary>
        Vector2 m_SpinAwayVelocity;
        float m_SpinAwaySpeed;

        float RotationSpeed;

        /// <summary>
        /// Stored as an int cast from CANNON_BALL_BEHAVIOUR_STATE and compared the same way in
        /// UpdateEnemyProjectile.
        /// </summary>
        int m_CurrentState = (int)CANNON_BALL_BEHAVIOUR_STATE.CANNON_BALL_NORMAL;

        /// <summary>
        /// Y threshold for the spin-away, in the boat-relative space of vLocation. A ball whose Y
        /// exceeds it has fallen into the water.
        /// </summary>
        float m_WaterLevel = -20.0f;

        /// <summary>
        /// Downward acceleration during spin-away. At dt = 1/60 s it adds 25 to Y velocity per
        /// frame.
        /// </summary>
        float m_Gravity = 1500.0f;


        public CannonBallBehaviour(EnemyProjectile enemyprojectile)
        {
            m_SpinAwayVelocity = Vector2.Zero;
            m_SpinAwaySpeed = 0.0f;
            m_CurrentState = (int)CANNON_BALL_BEHAVIOUR_STATE.CANNON_BALL_NORMAL;

            m_TrailParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;

            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Cannon_Ball);

            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            m_TrailParticleComponent = TrailParticleComponentManager.Singleton.CreateTrailParticleComponent();
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.Initialize(enemyprojectile, 0.05f, 0.3f, TRAIL_PARTICLE_TYPE.DEFAULT);
            }

            // Next(20, 40) returns 20 to 39, so after scaling the speed is 6.0 to 11.7 radians per
            // second (30 gives 9.0). Next(0, 2) returns 0 or 1, so each direction has an even
            // chance.
            RotationSpeed = Game1.Rnd.Next(20, 40);
            RotationSpeed *= 0.3f;
            if (Game1.Rnd.Next(0, 2) == 0)
            {
                RotationSpeed = -RotationSpeed;
            }
        }

        private void SetDownShot(EnemyProjectile enemyprojectile, ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Cannon_Ball, enemyprojectile);

            // The aim component is loaded only here, when the fall starts, so its target is picked
            // at that moment.
            SetUpDownShotDefaults();

            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Cannon_Ball, boatmanager, ref ArrayIndexForTargetGuy);

            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.SetZDepth(0);
                m_TrailParticleComponent.m_PreDraw = false;
            }
        }

        private void UpdateBehavior(float deltaTime, EnemyProjectile enemyProjectile)
        {
            enemyProjectile.Rotation += deltaTime * RotationSpeed;
                           
        }

        /// <summary>
        /// Only the normal state can report a hit. The spin-away state always returns false, so a
        /// flung ball never counts as hitting the boat.
        /// </summary>
        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager)
        {
            UpdateBehavior(DeltaTime, enemyprojectile);

            enemyprojectile.UpdateAnimation(DeltaTime);
            if (m_CurrentState == (int)CANNON_BALL_BEHAVIOUR_STATE.CANNON_BALL_NORMAL)
            {
                if (enemyprojectile.IsGoingUpwards == true)
                {
                    m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);
                    if (m_FireProjectileUpComponent.ReadyToEnd)
                    {
                        SetDownShot(enemyprojectile, boatmanager);
                    }
                }
                else
                {
                    m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    if (m_AimProjectileDownComponent.HitTarget)
                    {
                        // A hit releases the components but does not run DestroyProjectile, so
                        // alpha and colours are left as they are.
                        enemyprojectile.bActive = false;
                        if (m_TrailParticleComponent != null)
                        {
                            m_TrailParticleComponent.FlagForDeletion = true;
                        }

                        m_FireProjectileUpComponent.FlagForDeletion = true;
                        m_AimProjectileDownComponent.FlagForDeletion = true;
                    }
                }

                return m_AimProjectileDownComponent.HitTarget;
            }
            else if (m_CurrentState == (int)CANNON_BALL_BEHAVIOUR_STATE.CANNON_BALL_SPINNING_AWAY)
            {
                // The water check uses last frame's position and comes before the move, so a ball
                // that splashes still moves one more step.
                if (enemyprojectile.vLocation.Y > m_WaterLevel)
                {
                    enemyprojectile.bActive = false;
                    DestroyProjectile(enemyprojectile);
                    // vLocation is boat-relative, so the boat position is added to place the
                    // splash in world space.
                    WaterSplashManagerWorld.Singleton.CreateWaterSplash(enemyprojectile.vLocation + boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                }
                m_SpinAwayVelocity.Y += m_Gravity * DeltaTime;
                enemyprojectile.vLocation += m_SpinAwayVelocity * DeltaTime;
            }
            return false;
            
        }
        
        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == true)
            {
                if (m_TrailParticleComponent != null)
                {
                    // Rising trail draws with a zero offset, matching the ball's distance draw,
                    // which takes no boat location.
                    m_TrailParticleComponent.DrawTrailParticleComponent_WorldOffsetDistanceDraw(pointspritebatch, Vector2.Zero);
                }
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2);
            }
        }


        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == false)
            {
                if (m_TrailParticleComponent != null)
                {
                    // The falling trail and ball both take BoatLocation, keeping the trail aligned
                    // with the ball as the boat moves.
                    m_TrailParticleComponent.DrawTrailParticleComponent_WorldOffsetDraw(pointspritebatch, BoatLocation);
                }
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }
        /// <summary>
        /// Starts the spin-away: speed 1000 and triple spin, so a 9.0 rad/s ball turns at 27.0. The
        /// angle is drawn from −0.45π to −0.2π (−81° to −36°) and becomes the unit direction that
        /// is scaled by the speed.
        /// </summary>
        public void SpinAway(EnemyProjectile _EnemyProjectile)
        {
            m_CurrentState = (int)CANNON_BALL_BEHAVIOUR_STATE.CANNON_BALL_SPINNING_AWAY;
            m_SpinAwaySpeed = 1000.0f;
            RotationSpeed *= 3.0f;
            float Angle = UtilityFunction.GetRandomFloatRange((float)(-Math.PI * 0.45), (float)(-Math.PI * 0.2));
            m_SpinAwayVelocity = UtilityFunction.GetVector2FromAngle(Angle);
            m_SpinAwayVelocity *= m_SpinAwaySpeed;
        }
        /// <summary>
        /// Being destroyed launches the spin-away instead of removing the ball. Removal waits until
        /// UpdateEnemyProjectile sees it pass the water line.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            SpinAway(enemyprojectile);
        }
        /// <summary>
        /// Final cleanup: inactive, alpha 0, and every pooled component flagged for deletion.
        /// </summary>
        private void DestroyProjectile(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0);
            enemyprojectile.SetAllColours(1, 0, 0);
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.FlagForDeletion = true;
            }

            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
        }

        private enum CANNON_BALL_BEHAVIOUR_STATE
        {
            CANNON_BALL_NORMAL,
            CANNON_BALL_SPINNING_AWAY,
        }
    }
}
