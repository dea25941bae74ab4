/*
 * Drives a sheep thrown at the boat that ends up floating on the water instead of simply
 * vanishing. In the normal state it uses the ascent and aimed-descent components; crossing the
 * water line switches it to swimming. OnDestroy instead flings it into a spinning arc under
 * gravity until it too reaches the water. Locations stay boat-relative until the sheep lands, when
 * DetachFromBoat converts them to world space and drawing stops adding the boat location. A
 * swimming sheep is removed once it is off the left edge of the screen.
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
    class SheepBehaviour : EnemyProjectileBehavior
    {
        /// <summary>
        /// Stored in m_CurrentState as an int. Normal and spinning-away both move to swimming when
        /// the water line is crossed, and SpinAway sets spinning-away from any state.
        /// </summary>
        enum SHEEP_BEHAVIOR_STATE
        {
            SHEEP_NORMAL = 0,
            SHEEP_SPINNING_AWAY,
            SHEEP_SWIMMING
        }
        TrailParticleComponent m_TrailParticleComponent = null;
        FireProjectileUpComponent m_FireProjectileUpComponent = null;
        AimProjectileDownComponent m_AimProjectileDownComponent = null;
        int m_CurrentState = (int)SHEEP_BEHAVIOR_STATE.SHEEP_NORMAL;

        /// <summary>
        /// Velocity used while spinning away and while swimming. It is zeroed on landing, so a
        /// swimming sheep has zero velocity unless SpinAway runs again.
        /// </summary>
        Vector2 m_SpinAwayVelocity;
        float m_SpinAwaySpeed;

        /// <summary>
        /// Multiplied by delta time and added to Rotation on every update, whatever the state.
        /// </summary>
        float RotationSpeed;

        /// <summary>
        /// A Y greater than this counts as in the water, consistent with gravity increasing Y.
        /// </summary>
        float m_WaterLevel = 0;
        float m_Gravity = 1500.0f;
        public SheepBehaviour(EnemyProjectile enemyprojectile)
        {
            m_SpinAwayVelocity = Vector2.Zero;
            m_SpinAwaySpeed = 0.0f;
            m_CurrentState = (int)SHEEP_BEHAVIOR_STATE.SHEEP_NORMAL;

            m_TrailParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;

            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Sheep);

            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();
            m_TrailParticleComponent = TrailParticleComponentManager.Singleton.CreateTrailParticleComponent();
            // The manager may hand back no trail, so each use of it is guarded.
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.Initialize(enemyprojectile, 0.4f, 0.1f, TRAIL_PARTICLE_TYPE.DEFAULT);
            }            

            // Random.Next excludes its upper bound, so the base is 20 to 39. Scaled by 0.3 this
            // gives 6.0 to 11.7, and a second draw of 0 or 1 flips the sign about half the time.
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
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Sheep, enemyprojectile);

            SetUpDownShotDefaults();

            AimProjectileDown_Loader.Load_AimProjectileDownComponent
                (enemyprojectile, m_AimProjectileDownComponent,
                EnemyProjectileType.Sheep, boatmanager,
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

        /// <summary>
        /// Turns a boat-relative location into a world location. It must run only once, because a
        /// second call would add the boat offset twice.
        /// </summary>
        private void DetachFromBoat(EnemyProjectile enemyprojectile, Vector2 boatLocation)
        {
            enemyprojectile.vLocation+= boatLocation;
        }

        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings,
        ingame_BoatManager boatmanager)
        {
            // Spin and animation advance before the state checks, so a swimming sheep keeps
            // animating.
            UpdateBehavior(DeltaTime, enemyprojectile);
            enemyprojectile.UpdateAnimation(DeltaTime);
            if (m_CurrentState == (int)SHEEP_BEHAVIOR_STATE.SHEEP_NORMAL)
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
                }

                // Checked after the phase update, so the sheep lands on the same frame it crosses
                // the line.
                if (enemyprojectile.vLocation.Y > m_WaterLevel)
                {
                    m_SpinAwayVelocity.X = m_SpinAwayVelocity.Y = 0;
                    enemyprojectile.vLocation.Y = m_WaterLevel;
                    RotationSpeed = 0.0f;
                    enemyprojectile.Rotation = 0.0f;
                    enemyprojectile.SetUpAnimation(new Rectangle(0, 2 * 388, 25, 18), 3, true, 0.2f, 0.2f, Game1.Rnd, false, 0);
                    // The splash is created before DetachFromBoat while vLocation is still
                    // boat-relative, so adding the boat position gives the world point. After
                    // detaching, the same sum would be off by one boat position.
                    WaterSplashManagerWorld.Singleton.CreateWaterSplash(enemyprojectile.vLocation + boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    DetachFromBoat(enemyprojectile, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    m_CurrentState = (int)SHEEP_BEHAVIOR_STATE.SHEEP_SWIMMING;
                }

                // Only this state can report a hit; the other states fall through and return
                // false.
                return m_AimProjectileDownComponent.HitTarget;
            }
            else if (m_CurrentState == (int)SHEEP_BEHAVIOR_STATE.SHEEP_SPINNING_AWAY)
            {
                if (enemyprojectile.vLocation.Y > m_WaterLevel)
                {
                    m_SpinAwayVelocity.X = m_SpinAwayVelocity.Y = 0;
                    enemyprojectile.vLocation.Y = m_WaterLevel;
                    RotationSpeed = 0.0f;
                    enemyprojectile.Rotation = 0.0f;
                    enemyprojectile.SetUpAnimation(new Rectangle(0, 2 * 388, 25, 18), 3, true, 0.2f, 0.2f, Game1.Rnd, false, 0);
                    WaterSplashManagerWorld.Singleton.CreateWaterSplash(enemyprojectile.vLocation+boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    DetachFromBoat(enemyprojectile, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    m_CurrentState = (int)SHEEP_BEHAVIOR_STATE.SHEEP_SWIMMING;
                }
                else
                {
                    // Euler step: over a 1/60 s frame, gravity 1500 adds 25 to the Y velocity, and
                    // then the position moves by the new velocity.
                    m_SpinAwayVelocity.Y += m_Gravity * DeltaTime;
                    enemyprojectile.vLocation += m_SpinAwayVelocity * DeltaTime;
                }
            }
            else if(m_CurrentState == (int)SHEEP_BEHAVIOR_STATE.SHEEP_SWIMMING)
            {
                // A swimming sheep is already in world space, so no boat offset is added before
                // converting to the screen.
                Vector2 ScreenSpacePos = enemyprojectile.vLocation;
                ScreenSpacePos = RenderMath.TranslateWorldSpaceToScreenSpace(ScreenSpacePos);
                
                // True once the screen X passes minus the drawn width. For example, width 25 at
                // scale 2 triggers below X = -50.
                if (ScreenSpacePos.X < enemyprojectile.DrawRect.Width * -enemyprojectile.scale)
                {
                    enemyprojectile.bActive = false;
                    DestroyProjectile(enemyprojectile);
                }
                enemyprojectile.vLocation += m_SpinAwayVelocity * DeltaTime;
            }

            return false;
        }

        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch,
            EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == true)
            {
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, (AssetContainer.SpriteSheet2),
                    false, false, false, false, 1.0f, 0.0f, 0.0f);
            }
        }

        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch,
            EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == false)
            {
                Vector2 BoatLocation2 = Vector2.Zero;
                // Only a swimming sheep has been detached, so every other state still adds the
                // boat location.
                if(m_CurrentState!= (int)SHEEP_BEHAVIOR_STATE.SHEEP_SWIMMING)
                {
                    BoatLocation2 = BoatLocation;
                }
                enemyprojectile.WorldOffsetDraw(pointspritebatch, (AssetContainer.SpriteSheet2),
                    enemyprojectile.vLocation + BoatLocation2,
                    enemyprojectile.scale, enemyprojectile.Rotation);
            }

        }

        /// <summary>
        /// Picks a random angle between -0.45π and -0.2π radians, turns it into a unit vector and
        /// scales it to speed 1000. The spin rate is tripled, and the parameter is not read.
        /// </summary>
        public void SpinAway(EnemyProjectile _EnemyProjectile)
        {
            m_CurrentState = (int)SHEEP_BEHAVIOR_STATE.SHEEP_SPINNING_AWAY;
            m_SpinAwaySpeed = 1000.0f;

            RotationSpeed *= 3.0f;

            float Angle = UtilityFunction.GetRandomFloatRange
                (-RenderMath.PI * 0.45f, -RenderMath.PI / 5.0f);

            m_SpinAwayVelocity = UtilityFunction.GetVector2FromAngle(Angle);
            m_SpinAwayVelocity *= m_SpinAwaySpeed;
        }

        /// <summary>
        /// Destroying the sheep does not remove it; it is flung away and later lands in the water.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            SpinAway(enemyprojectile);
        }

        /// <summary>
        /// Final removal once a swimming sheep is off screen: deactivates it, changes its alpha and
        /// colours, and flags the owned components for deletion.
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
