/*
 * Flies a bomb at the boat in two phases: a rising launch run by a FireProjectileUpComponent, then
 * an aimed fall run by an AimProjectileDownComponent that reports when it reaches its target.
 * UpdateEnemyProjectile calls SetDownShot once the launch reports ReadyToEnd. For the whole flight
 * the bomb rocks from side to side instead of spinning. A rising bomb is drawn in the pre-draw
 * pass, a falling one in the main pass relative to the boat.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System;
using System.Collections.Generic;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using SEngine.Particles;
using FendeMex.Game.GameBoat;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    class BombBehaviour : EnemyProjectileBehavior
    {
        TrailParticleComponent m_TrailParticleComponent;
        ExplosionParticleComponent m_ExplosionParticleComponent;
        FireProjectileUpComponent m_FireProjectileUpComponent;
        AimProjectileDownComponent m_AimProjectileDownComponent;

        public float RotationSpeed;
        /// <summary>
        /// Phase kept across frames and advanced by SinOscillator, so the rocking continues
        /// smoothly from one frame to the next.
        /// </summary>
        private float m_SinTimer = 0.0f;
        /// <summary>
        /// Peak rocking angle, π/4 radians (45 degrees). It also bounds the random tilt set when
        /// the fall starts.
        /// </summary>
        private float m_MaxOscillationAngle = 0.25f * (float)Math.PI;
        private float m_OscillationSpeed = 1f;

        public BombBehaviour(EnemyProjectile enemyprojectile)
        {
            m_TrailParticleComponent = null;
            m_ExplosionParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;

            m_SinTimer = 0.0f;

            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Bomb);

            // The aim component is created unloaded. SetDownShot loads it later, when the target
            // is picked from the boat manager.
            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            m_TrailParticleComponent = TrailParticleComponentManager.Singleton.CreateTrailParticleComponent();
            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.Initialize(enemyprojectile, 0.04f, 0.3f, TRAIL_PARTICLE_TYPE.DEFAULT);
            }


            m_ExplosionParticleComponent = ExplosionParticleComponentManager.Singleton.CreateExplosionParticleComponent();
        }

        /// <summary>
        /// Prepares the fall in this order: projectile data, base defaults, then the aim component,
        /// which writes the chosen target slot back into ArrayIndexForTargetGuy. The trail moves to
        /// the main draw pass at depth 0, matching where a falling bomb is drawn.
        /// </summary>
        private void SetDownShot(EnemyProjectile enemyprojectile, ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Bomb, enemyprojectile);

            SetUpDownShotDefaults();

            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Bomb, boatmanager, ref ArrayIndexForTargetGuy);

            if (m_TrailParticleComponent != null)
            {
                m_TrailParticleComponent.SetZDepth(0);
                m_TrailParticleComponent.m_PreDraw = false;
            }
            enemyprojectile.Rotation = (float)(UtilityFunction.GetRandomDoubleRange(-m_MaxOscillationAngle, m_MaxOscillationAngle));
        }


        private void UpdateBehavior(float deltaTime, EnemyProjectile enemyProjectile)
        {

            // Rotation is assigned, not accumulated. An oscillator output of 0.5 gives 0.5 × π/4 ≈
            // 0.39 radians (22.5 degrees). This replaces the random tilt from SetDownShot.
            float YDisplacement = SinOscillator.OscillateWithSin(ref m_SinTimer, m_OscillationSpeed, deltaTime);
            enemyProjectile.Rotation = (YDisplacement) * m_MaxOscillationAngle;


        }

        /// <summary>
        /// Returns true on the frame the fall reaches its target. Rocking and animation update
        /// first, then exactly one flight phase runs, chosen by IsGoingUpwards.
        /// </summary>
        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile,  List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager)
        {
            UpdateBehavior(DeltaTime, enemyprojectile);

            enemyprojectile.UpdateAnimation(DeltaTime);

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
                    // A hit deactivates the bomb and releases every component. The explosion
                    // component is flagged without playing, so only OnDestroy shows the blast.
                    enemyprojectile.bActive = false;
                    if (m_TrailParticleComponent != null)
                        m_TrailParticleComponent.FlagForDeletion = true;

                    m_FireProjectileUpComponent.FlagForDeletion = true;
                    m_AimProjectileDownComponent.FlagForDeletion = true;
                    m_ExplosionParticleComponent.FlagForDeletion = true;
                }
            }

            return m_AimProjectileDownComponent.HitTarget;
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
                // While falling, vLocation is an offset from the boat, so BoatLocation is added to
                // get the drawn position.
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }
        


        /// <summary>
        /// Runs when the bomb is shot down. It is hidden with alpha 0 as well as deactivated, and
        /// the explosion plays at its vLocation.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0);
            enemyprojectile.SetAllColours(1, 0, 0);
            if (m_TrailParticleComponent != null)
                m_TrailParticleComponent.FlagForDeletion = true;


            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
            m_ExplosionParticleComponent.Explode(enemyprojectile.vLocation, EXPLOSION_PARTICLE_TYPE.EXPLOSION_PARTICLE_BOULDER);
        }


    }
}
