/*
 * Runs an ordinary fireball. The constructor loads an upward launch and creates an idle smoke
 * emitter and an aim component. Updates tick the launch until it reports ReadyToEnd. SetDownShot
 * then reloads the projectile as a downward shot at the boat, computes a trailing smoke offset and
 * starts emission. In the downward phase the aim component steers toward the boat until a hit,
 * which deactivates the fireball, stops the smoke and flags every component for deletion;
 * OnDestroy does the same teardown and also tints and fades the fireball.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using FendeMex.Game.ParticleSystems;

namespace FendeMex.Game.EnemyAttacks.Projectiles {
    internal class FireBallBehaviour : EnemyProjectileBehavior {
        private EnemyProjectileParticleComponent m_ParticleComponent;
        private FireProjectileUpComponent m_FireProjectileUpComponent;    // Only Used When Fired From Enemy, goes upwards
        private AimProjectileDownComponent m_AimProjectileDownComponent;  // Goes Down and Aims

        private Vector2 m_SmokeParticleComponentDisplacement;
        /// <summary>
        /// Distance, before pixel scaling, that the smoke emitter trails behind the fireball.
        /// </summary>
        private float m_SmokeParticleComponentDisplacementMagnitude = 20f;

        public FireBallBehaviour(EnemyProjectile enemyprojectile) {
            m_ParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;

            // FireProjectileUpComponent
            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Fireball);

            // AimProjectileDownComponent
            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();
            // Smoke is created idle and turned on in SetDownShot, so the upward flight leaves no
            // trail.
            m_ParticleComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(EnemyProjectileParticleType.SMOKE, 5);
        }

        private void SetDownShot(EnemyProjectile enemyprojectile, GameBoat.ingame_BoatManager boatmanager) {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.Fireball, enemyprojectile);
            SetUpDownShotDefaults();
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Fireball, boatmanager, ref ArrayIndexForTargetGuy, -1, -1);
            // The offset points opposite the flight direction: 20 × PixelScale 1.5 with direction
            // (0, 1) gives (0, -30).
            m_SmokeParticleComponentDisplacement = -m_SmokeParticleComponentDisplacementMagnitude * TownMenu.SceneData.PixelScale * enemyprojectile.DirectionNormalized;

            m_ParticleComponent.StartEmission = true;
        }

        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<SEngine.Particles.ExplodingThing> explodingthings, GameBoat.ingame_BoatManager boatmanager) {
            enemyprojectile.UpdateAnimation(DeltaTime);

            if (enemyprojectile.IsGoingUpwards) {
                m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);

                // The switch to the downward phase happens only after the launch component reports
                // ReadyToEnd.
                if (m_FireProjectileUpComponent.ReadyToEnd) {
                    SetDownShot(enemyprojectile, boatmanager);
                }
            }
            else {
                // Aims at the boat's current position, which is read every frame.
                m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);

                // A hit stops smoke emission before flagging the emitter, and the function then
                // returns true.
                if (m_AimProjectileDownComponent.HitTarget) {
                    enemyprojectile.bActive = false;
                    m_FireProjectileUpComponent.FlagForDeletion = true;
                    m_AimProjectileDownComponent.FlagForDeletion = true;
                    m_ParticleComponent.StartEmission = false;
                    m_ParticleComponent.FlagForDeletion = true;
                }
            }

            // The emitter follows the fireball every frame; during the upward phase the offset is
            // still the zero vector, so the emitter sits on the projectile.
            if (m_ParticleComponent != null) {
                m_ParticleComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_SmokeParticleComponentDisplacement);
            }

            // Returns the aim component's HitTarget as it stands after this frame, in either
            // phase.
            return m_AimProjectileDownComponent.HitTarget;
        }

        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
            if (enemyprojectile.IsGoingUpwards) {
                // Drawn in the earlier pass only while rising; DrawEnemyProjectile draws the
                // downward phase.
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false, false);
            }
        }

        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
            if (enemyprojectile.IsGoingUpwards == false) {
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }

        public override void OnDestroy(EnemyProjectile enemyprojectile) {
            // Tears down the same components as a hit, and also changes the fireball's alpha and
            // colour.
            enemyprojectile.bActive = false;

            enemyprojectile.SetAlpha(true, 0.2f, 1f, 0f);
            enemyprojectile.SetAllColours(1f, 0f, 0f);
            m_ParticleComponent.StartEmission = false;
            m_ParticleComponent.FlagForDeletion = true;
            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
        }
    }
}
