/*
 * Drives one rainbow-vomit projectile through two phases, chosen by the projectile's
 * IsGoingUpwards flag. The constructor places the projectile at the origin, marks it as going
 * upwards, and takes an aim-down component, an explosion-particle component and a rainbow particle
 * component from their singleton managers. While the flag is set, each update calls SetDownShot,
 * which loads the downward aim and starts rainbow emission. Once the flag is false, the aim
 * component steers the shot against the boat's position until it reports a hit. The two draw hooks
 * pick their pass by the same flag, and both the hit path and OnDestroy flag components for
 * deletion.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Particles;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using FendeMex.Game.GameBoat;
using FendeMex.Game.ParticleSystems;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    internal class UnicornRainbowVomitBehaviour : EnemyProjectileBehavior
    {
        private AimProjectileDownComponent m_AimProjectileDownComponent;
        private ExplosionParticleComponent m_ExplosionParticleComponent;
        private EnemyProjectileParticleComponent m_ParticleComponent;
        /// <summary>
        /// Both indices stay -1 unless their setters run before SetDownShot, which passes them on
        /// to the aim loader.
        /// </summary>
        private int m_UnicornIndex = -1;
        private int m_FireDisplacementIndex = -1;

        public UnicornRainbowVomitBehaviour(EnemyProjectile enemyprojectile, Vector2 Origin,
            bool FireFromOrigin, int TargetThisSprecificBoatGuy)
        {
            // target the boat Guy in this specific array index location

            ArrayIndexForTargetGuy = TargetThisSprecificBoatGuy;
            m_AimProjectileDownComponent = null;
            m_AimProjectileDownComponent =
                AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();
            enemyprojectile.IsGoingUpwards = true;
            m_ExplosionParticleComponent =
                ExplosionParticleComponentManager.Singleton.CreateExplosionParticleComponent();
            // The rainbow emitter is created idle; emission is switched on only in SetDownShot.
            m_ParticleComponent = EnemyProjectileParticleComponentManager.Singleton
                .CreateParticleComponent(EnemyProjectileParticleType.RAINBOW, 5);
            enemyprojectile.vLocation = Origin;
        }

        public void SetUnicornIndex(int _UnicornIndex)
        {
            m_UnicornIndex = _UnicornIndex;
        }

        public void SetFireDisplacementIndex(int _Index)
        {
            m_FireDisplacementIndex = _Index;
        }

        private void SetDownShot(EnemyProjectile enemyprojectile, ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Unicorn_Rainbow_Vomit, enemyprojectile);
            // ArrayIndexForTargetGuy is passed by ref, so the loader can replace the target index
            // the constructor stored.
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent,
                EnemyProjectileType.Unicorn_Rainbow_Vomit, boatmanager, ref ArrayIndexForTargetGuy, m_UnicornIndex,
                m_FireDisplacementIndex);
            m_ParticleComponent.StartEmission = true;
        }

        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile,
            List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager)
        {
            bool ReturnBool = false;
            enemyprojectile.UpdateAnimation(DeltaTime);

            // While going upwards, every update re-runs SetDownShot. The aim component only
            // advances, against the current boat position, once the flag is false.
            if (!enemyprojectile.IsGoingUpwards)
            {
                m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime,
                    boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                // A hit ends the shot: the projectile is deactivated and true goes back to the
                // caller. The explosion particle component is flagged for deletion without Explode
                // being called, unlike in OnDestroy.
                if (m_AimProjectileDownComponent.HitTarget)
                {
                    enemyprojectile.bActive = false;
                    ReturnBool = true;
                    m_AimProjectileDownComponent.FlagForDeletion = true;
                    m_ExplosionParticleComponent.FlagForDeletion = true;
                }
            }
            else
                SetDownShot(enemyprojectile, boatmanager);

            // The rainbow trail follows the projectile each frame and is shut down in the same
            // frame the hit is reported.
            if (m_ParticleComponent != null)
            {
                m_ParticleComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation);
                if (ReturnBool == true)
                {
                    m_ParticleComponent.StartEmission = false;
                    m_ParticleComponent.FlagForDeletion = true;
                    m_AimProjectileDownComponent.FlagForDeletion = true;
                }
            }

            return ReturnBool;
        }

        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile,
            Vector2 BoatLocation)
        {
            // The upward phase draws only in the pre-draw pass with the distance draw, and the
            // downward phase draws only in DrawEnemyProjectile with the boat offset. For one flag
            // value, at most one of the two hooks draws.
            if (enemyprojectile.IsGoingUpwards)
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false,
                    false, false, 1f, 0f, 0f);
        }

        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile,
            Vector2 BoatLocation)
        {
            if (!enemyprojectile.IsGoingUpwards)
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2,
                    enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
        }

        /// <summary>
        /// Destruction path: deactivates the projectile, resets its alpha and colours, and stops
        /// and flags the particle and aim components. It keeps the explosion component in use to
        /// burst boulder particles at the last location.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0.0f, 1f, 0.0f);
            enemyprojectile.SetAllColours(1.0f, 0.0f, 0.0f);
            m_ParticleComponent.StartEmission = false;
            m_ParticleComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
            m_ExplosionParticleComponent.Explode(enemyprojectile.vLocation,
                EXPLOSION_PARTICLE_TYPE.EXPLOSION_PARTICLE_BOULDER);
        }
    }
}
