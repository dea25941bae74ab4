/*
 * Flies a cat at the boat along the same rising-then-aimed path as the other projectiles, spinning
 * at a random rate, but a cat that falls into the water swims instead of vanishing. Three states
 * are tracked. In normal flight and in the spin-away started by OnDestroy, crossing the water line
 * stops the spin and swaps in a swimming animation. It also makes a splash, converts the
 * boat-relative position to world space, and enters the swimming state. A swimming cat is removed
 * only once it is off screen to the left, and drawing skips the boat offset because its position
 * is already in world space.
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
    class CatBehaviour : EnemyProjectileBehavior
    {
        TrailParticleComponent m_TrailParticleComponent;
        FireProjectileUpComponent m_FireProjectileUpComponent;
        AimProjectileDownComponent m_AimProjectileDownComponent;

        Vector2 m_SpinAwayVelocity;
        float m_SpinAwaySpeed;

        float RotationSpeed;

        /// <summary>
        /// Stored as an int cast from CAT_BEHAVIOR_STATE. It moves only from normal or
        /// spinning-away to swimming, and from any state to spinning-away through SpinAway.
        /// </summary>
        int m_CurrentState = (int)CAT_BEHAVIOR_STATE.CAT_NORMAL;

        /// <summary>
        /// Y threshold in boat-relative space. Crossing it, since Y grows downward, means landing
        /// in the water.
        /// </summary>
        float m_WaterLevel = 0.0f;

        float m_Gravity = 1500.0f;


        public CatBehaviour(EnemyProjectile enemyprojectile)
        {
            m_SpinAwayVelocity = Vector2.Zero;
            m_SpinAwaySpeed = 0.0f;
            m_CurrentState = (int)CAT_BEHAVIOR_STATE.CAT_NORMAL;

            m_TrailParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;

            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Cat);

            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            m_TrailParticleComponent = TrailParticleComponentManager.Singleton.CreateTrailParticleComponent();
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.Initialize(enemyprojectile, 0.4f, 0.1f, TRAIL_PARTICLE_TYPE.DEFAULT);
            }

            // Same random spin as the cannon ball: 6.0 to 11.7 radians per second with a random
            // sign. For example, 25 gives 7.5.
            RotationSpeed = Game1.Rnd.Next(20, 40);
            RotationSpeed *= 0.3f;
            if (Game1.Rnd.Next(0, 2) == 0)
            {
                RotationSpeed = -RotationSpeed;
            }
        }

        private void SetDownShot(EnemyProjectile enemyprojectile, ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Cat, enemyprojectile);

            SetUpDownShotDefaults();
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Cat, boatmanager, ref ArrayIndexForTargetGuy);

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
        /// Adds the boat position so vLocation becomes a world position. It must run exactly once,
        /// on entering the swimming state, because swimming updates and draws treat vLocation as
        /// world space.
        /// </summary>
        private void DetachFromBoat(EnemyProjectile enemyprojectile, Vector2 boatLocation)
        {
            enemyprojectile.vLocation += boatLocation;
        }

        /// <summary>
        /// Returns the aim component's HitTarget only in the normal state. The other states always
        /// return false.
        /// </summary>
        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager)
        {
            UpdateBehavior(DeltaTime, enemyprojectile);

            enemyprojectile.UpdateAnimation(DeltaTime);
            if (m_CurrentState == (int)CAT_BEHAVIOR_STATE.CAT_NORMAL)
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
                }
                // Checked after the flight update in normal state too, so a cat can reach the
                // water during its launch or its fall and go straight to swimming.
                if (enemyprojectile.vLocation.Y > m_WaterLevel)
                {


                    m_SpinAwayVelocity.X = 0;
                    m_SpinAwayVelocity.Y = 0;
                    // Clamps Y to the water line so the swimming cat sits on the surface rather
                    // than below it.
                    enemyprojectile.vLocation.Y = m_WaterLevel;

                    RotationSpeed = 0;
                    enemyprojectile.Rotation = 0;
                    // Swaps the sprite to a looping swim animation and stops the spin, so the cat
                    // is drawn upright while swimming.
                    enemyprojectile.SetUpAnimation(new Rectangle(970, 669, 17, 12), 3, true, 0.2f, 0.2f, Game1.Rnd);
                    // Made before DetachFromBoat, while vLocation is still boat-relative, so the
                    // boat position is added here.
                    WaterSplashManagerWorld.Singleton.CreateWaterSplash(enemyprojectile.vLocation + boatmanager.ingameboatpositioncontroller.boat.BoatPosition);

                    DetachFromBoat(enemyprojectile, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    m_CurrentState = (int)CAT_BEHAVIOR_STATE.CAT_SWIMMING;
                }
                return m_AimProjectileDownComponent.HitTarget;
            }
            else if (m_CurrentState == (int)CAT_BEHAVIOR_STATE.CAT_SPINNING_AWAY)
            {



                // In the spin-away, the water check and gravity step are exclusive, so the frame
                // that lands the cat does not move it.
                if (enemyprojectile.vLocation.Y > m_WaterLevel)
                {


                    m_SpinAwayVelocity.X = 0;
                    m_SpinAwayVelocity.Y = 0;
                    enemyprojectile.vLocation.Y = m_WaterLevel;

                    RotationSpeed = 0;
                    enemyprojectile.Rotation = 0;
                    enemyprojectile.SetUpAnimation(new Rectangle(970, 669, 17, 12), 3, true, 0.2f, 0.2f, Game1.Rnd);
                    WaterSplashManagerWorld.Singleton.CreateWaterSplash(enemyprojectile.vLocation + boatmanager.ingameboatpositioncontroller.boat.BoatPosition);

                    DetachFromBoat(enemyprojectile, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    m_CurrentState = (int)CAT_BEHAVIOR_STATE.CAT_SWIMMING;
                }
                else
                {
                    // Gravity then moves the flung cat. At dt = 1/60 s, Y velocity grows by 25 per
                    // frame.
                    m_SpinAwayVelocity.Y += m_Gravity * DeltaTime;
                    enemyprojectile.vLocation += m_SpinAwayVelocity * DeltaTime;
                }
            }
            else if (m_CurrentState == (int)CAT_BEHAVIOR_STATE.CAT_SWIMMING)
            {
                // Converts the world position to screen space to test whether the cat has left the
                // view.
                Vector2 WorldPosition = enemyprojectile.vLocation;
                WorldPosition = RenderMath.TranslateWorldSpaceToScreenSpace(WorldPosition);
                // Removed once screen X is further left than the sprite's scaled width. A 20-wide
                // sprite at scale 2 goes once X < −40.
                if (WorldPosition.X < (enemyprojectile.DrawRect.Width * -enemyprojectile.scale))
                {
                    enemyprojectile.bActive = false;
                    DestroyProjectile(enemyprojectile);
                }
                // The velocity was zeroed on landing, so this step leaves the world position
                // unchanged unless that velocity is set elsewhere.
                enemyprojectile.vLocation += m_SpinAwayVelocity * DeltaTime;
            }
            return false;
            
        }
        
        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == true)
            {
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2);
            }
        }


        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == false)
            {
                // A swimming cat is already in world space, so BoatLocation is added only in the
                // other states.
                Vector2 Offset = Vector2.Zero;
                if (m_CurrentState != (int)CAT_BEHAVIOR_STATE.CAT_SWIMMING)
                {
                    Offset = BoatLocation;
                }
                enemyprojectile.WorldOffsetDraw(
                    pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + Offset, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }

        /// <summary>
        /// Like the cannon ball's spin-away but gentler: speed 600 and double spin, so 7.5 rad/s
        /// becomes 15.0. It uses the same −81° to −36° angle range.
        /// </summary>
        public void SpinAway(EnemyProjectile _EnemyProjectile)
        {
            m_CurrentState = (int)CAT_BEHAVIOR_STATE.CAT_SPINNING_AWAY;
            m_SpinAwaySpeed = 600.0f;
            RotationSpeed *= 2.0f;
            float Angle = UtilityFunction.GetRandomFloatRange((float)(-Math.PI * 0.45), (float)(-Math.PI * 0.2));
            m_SpinAwayVelocity = UtilityFunction.GetVector2FromAngle(Angle);
            m_SpinAwayVelocity *= m_SpinAwaySpeed;
        }
        /// <summary>
        /// Shooting the cat flings it away instead of removing it. It ends up swimming and is
        /// removed after it leaves the screen.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            SpinAway(enemyprojectile);
        }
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

        private enum CAT_BEHAVIOR_STATE
        {
            CAT_NORMAL,
            CAT_SPINNING_AWAY,
            CAT_SWIMMING,
        }
    }
}
