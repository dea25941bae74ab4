/*
 * Drives a spiked ball that is fired up, aimed down at a boat target and followed by a particle
 * trail. In the normal state it follows the ascent and descent components and reports a hit
 * through HitTarget. OnDestroy instead flings it away spinning under gravity until it crosses the
 * water line, where it splashes and is removed. Drawing is split by IsGoingUpwards: the pre-draw
 * pass draws the ascent by depth, and the main pass draws the descent relative to the boat.
 * Components come from manager singletons and are released by flagging them for deletion.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using System.Collections.Generic;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using FendeMex.Game.GameBoat;
using FendeMex.Game.WaterSplashSystem;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    class SpikeBallBehaviour : EnemyProjectileBehavior
    {
        /// <summary>
        /// Only the normal state reports hits; once SpinAway sets the second state, the ball can
        /// only fall and be removed.
        /// </summary>
        enum SPIKE_BALL_BEHAVIOUR_STATE
        {
            SPIKE_BALL_NORMAL = 0,
            SPIKE_BALL_SPINNING_AWAY
        }
        TrailParticleComponent m_TrailParticleComponent = null;
        FireProjectileUpComponent m_FireProjectileUpComponent = null;
        AimProjectileDownComponent m_AimProjectileDownComponent = null;
        int m_CurrentState = (int)SPIKE_BALL_BEHAVIOUR_STATE.SPIKE_BALL_NORMAL;

        /// <summary>
        /// Launch velocity set by SpinAway, after which gravity accumulates on its Y component.
        /// </summary>
        Vector2 m_SpinAwayVelocity;
        float m_SpinAwaySpeed;

        float RotationSpeed;

        /// <summary>
        /// A spinning-away ball is removed once its boat-relative Y exceeds -20.
        /// </summary>
        float m_WaterLevel = -20;
        float m_Gravity = 1500.0f;
        public SpikeBallBehaviour(EnemyProjectile enemyprojectile)
        {
            m_SpinAwayVelocity = Vector2.Zero;
            m_SpinAwaySpeed = 0.0f;
            m_CurrentState = (int)SPIKE_BALL_BEHAVIOUR_STATE.SPIKE_BALL_NORMAL;

            m_TrailParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;

            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Spike_Ball);

            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();
            m_TrailParticleComponent = TrailParticleComponentManager.Singleton.CreateTrailParticleComponent();
            // The manager may hand back no trail; this check is repeated in SetDownShot and both
            // draw methods.
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.Initialize(enemyprojectile, 0.05f, 0.3f, TRAIL_PARTICLE_TYPE.DEFAULT);
            }

            // Random.Next excludes its upper bound, so the rate is 20 to 39 times 0.3, which gives
            // 6.0 to 11.7. A random sign is then applied half the time.
            RotationSpeed = Game1.Rnd.Next(20, 40);
            RotationSpeed *= 0.3f;

            int s = Game1.Rnd.Next(0, 2);
            if (s == 0)
            {
                RotationSpeed = -RotationSpeed;
            }
        }

        /// <summary>
        /// Starts the descent: applies descent data, resets the down-shot defaults and loads the
        /// aim component, which writes the target slot back through ArrayIndexForTargetGuy. The
        /// trail then moves to depth 0 and out of the pre-draw pass.
        /// </summary>
        private void SetDownShot(EnemyProjectile enemyprojectile,
            ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Spike_Ball, enemyprojectile);

            SetUpDownShotDefaults();

            AimProjectileDown_Loader.Load_AimProjectileDownComponent
                (enemyprojectile, m_AimProjectileDownComponent,
                EnemyProjectileType.Spike_Ball, boatmanager,
                ref ArrayIndexForTargetGuy, -1, -1);
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.SetZDepth(0.0f);
                m_TrailParticleComponent.m_PreDraw = false;
            }
        }

        private void UpdateBehavior(float deltaTime, EnemyProjectile enemyProjectile)
        {
            enemyProjectile.Rotation += deltaTime * RotationSpeed;
        }

        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings,
        ingame_BoatManager boatmanager)
        {
            // Spin and animation advance before the state checks, so they run in both states.
            UpdateBehavior(DeltaTime, enemyprojectile);
            enemyprojectile.UpdateAnimation(DeltaTime);
            if (m_CurrentState == (int)SPIKE_BALL_BEHAVIOUR_STATE.SPIKE_BALL_NORMAL)
            {

                if (enemyprojectile.IsGoingUpwards == true)
                {
                    m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);
                    if (m_FireProjectileUpComponent.ReadyToEnd == true)
                    {
                        SetDownShot(enemyprojectile, boatmanager);
                    }
                }
                else
                {
                    m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    // On a hit, the ball is deactivated and its trail and movement components are
                    // flagged for their managers to reclaim.
                    if (m_AimProjectileDownComponent.HitTarget == true)
                    {
                        enemyprojectile.bActive = false;
                        m_TrailParticleComponent.FlagForDeletion = true;
                        m_FireProjectileUpComponent.FlagForDeletion = true;
                        m_AimProjectileDownComponent.FlagForDeletion = true;
                    }
                }

                // Returns HitTarget even during the ascent; the spinning-away branch always
                // returns false.
                return m_AimProjectileDownComponent.HitTarget;
            }
            else if (m_CurrentState == (int)SPIKE_BALL_BEHAVIOUR_STATE.SPIKE_BALL_SPINNING_AWAY)
            {
                // The ball never detaches from the boat, so the splash point is its boat-relative
                // location plus the boat position.
                if (enemyprojectile.vLocation.Y > m_WaterLevel)
                {
                    enemyprojectile.bActive = false;
                    DestroyProjectile(enemyprojectile);
                    WaterSplashManagerWorld.Singleton.CreateWaterSplash(enemyprojectile.vLocation + boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                }
                // Euler step: over a 1/60 s frame, gravity 1500 adds 25 to the Y velocity before
                // the position moves.
                m_SpinAwayVelocity.Y += m_Gravity * DeltaTime;
                enemyprojectile.vLocation += m_SpinAwayVelocity * DeltaTime;
            }
            return false;
        }

        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch,
            EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == true)
            {
                if (m_TrailParticleComponent != null)
                {
                    // During the ascent the trail is drawn with no offset, matching the
                    // depth-based draw of the ball itself.
                    m_TrailParticleComponent.DrawTrailParticleComponent_WorldOffsetDistanceDraw(pointspritebatch, Vector2.Zero);
                }
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, (AssetContainer.SpriteSheet2),
                    false, false, false, false, 1.0f, 0.0f, 0.0f);
            }
        }

        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch,
            EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == false)
            {
                if (m_TrailParticleComponent != null)
                {
                    // During the descent the trail is offset by BoatLocation, as the ball's own
                    // location is boat-relative.
                    m_TrailParticleComponent.DrawTrailParticleComponent_WorldOffsetDraw
                        (pointspritebatch, BoatLocation);
                }
                enemyprojectile.WorldOffsetDraw(pointspritebatch, (AssetContainer.SpriteSheet2),
                    enemyprojectile.vLocation + BoatLocation,
                    enemyprojectile.scale, enemyprojectile.Rotation);
            }
            
        }

        /// <summary>
        /// Picks a random angle between -0.45π and -0.2π radians, turns it into a unit vector of
        /// speed 1000, and triples the spin. The parameter is not read.
        /// </summary>
        public void SpinAway(EnemyProjectile _EnemyProjectile)
        {
            m_CurrentState = (int)SPIKE_BALL_BEHAVIOUR_STATE.SPIKE_BALL_SPINNING_AWAY;
            m_SpinAwaySpeed = 1000.0f;

            RotationSpeed *= 3.0f;

            float Angle = UtilityFunction.GetRandomFloatRange
                (-RenderMath.PI * 0.45f, -RenderMath.PI / 5.0f);

            m_SpinAwayVelocity = UtilityFunction.GetVector2FromAngle(Angle);
            m_SpinAwayVelocity *= m_SpinAwaySpeed;
        }

        /// <summary>
        /// Destroying the ball does not remove it at once; it spins away and is removed at the
        /// water line.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            SpinAway(enemyprojectile);
        }

        /// <summary>
        /// Deactivates the ball, changes its alpha and colours, and flags its trail and movement
        /// components for deletion.
        /// </summary>
        private void DestroyProjectile(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0.0f, 1.0f, 0.0f);
            enemyprojectile.SetAllColours(1.0f, 0.0f, 0.0f);
            m_TrailParticleComponent.FlagForDeletion = true;
            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
        }
    }
}
