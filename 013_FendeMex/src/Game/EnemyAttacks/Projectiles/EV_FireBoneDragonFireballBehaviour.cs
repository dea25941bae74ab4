/*
 * Drives a dragon fireball that has no upward flight of its own. The constructor places it at the
 * given origin and flags it as going up, so the first update calls SetDownShot. SetDownShot loads
 * the downward shot data, aims the AimProjectileDownComponent at a boat target using the dragon
 * and fire displacement indices, and starts a smoke trail. Later updates steer the shot toward the
 * boat until the aim component reports a hit; the projectile is then deactivated and both
 * components are flagged for deletion. Drawing is split by phase: PreDraw runs only while going
 * up, Draw only once coming down.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using FendeMex.Game.ParticleSystems;

namespace FendeMex.Game.EnemyAttacks.Projectiles {
    internal class EV_FireBoneDragonFireballBehaviour : EnemyProjectileBehavior {
        /// <summary>
        /// Guards against reporting the same hit twice; SetDownShot resets it to false each time it
        /// runs.
        /// </summary>
        private bool HasAlreadyHitPlayer;

        private EnemyProjectileParticleComponent m_ParticleComponent;
        private AimProjectileDownComponent m_AimProjectileDownComponent;

        /// <summary>
        /// Both indices stay -1 until their setters run, and SetDownShot passes them to the aim
        /// loader, so the setters must be called before the first update to have any effect.
        /// </summary>
        private int m_DragonIndex = -1;
        private int m_FireDisplacementIndex = -1;

        private Vector2 m_SmokeParticleComponentDisplacement;
        /// <summary>
        /// Distance, before pixel scaling, that the smoke emitter trails behind the fireball.
        /// </summary>
        private float m_SmokeParticleComponentDisplacementMagnitude = 20f;

        public EV_FireBoneDragonFireballBehaviour(EnemyProjectile enemyprojectile, Vector2 Origin, bool FireFromOrigin) {
            m_ParticleComponent = null;
            m_AimProjectileDownComponent = null;

            // The smoke emitter is created idle; emission starts only in SetDownShot.
            m_ParticleComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(EnemyProjectileParticleType.SMOKE, 5);
            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            // Marking the projectile as going up makes the first UpdateEnemyProjectile take the
            // SetDownShot branch.
            enemyprojectile.IsGoingUpwards = true;

            enemyprojectile.vLocation = Origin;
        }

        public void SetFireDisplacementIndex(int _Index) {
            m_FireDisplacementIndex = _Index;
        }

        public void SetDragonIndex(int dragonIndex) {
            m_DragonIndex = dragonIndex;
        }

        private void SetDownShot(EnemyProjectile enemyprojectile, GameBoat.ingame_BoatManager boatmanager) {
            HasAlreadyHitPlayer = false;

            EnemyProjectileData.SetDownShot(EnemyProjectileType.Dragon_Fireball, enemyprojectile);
            SetUpDownShotDefaults();

            // ArrayIndexForTargetGuy goes by ref, so any value the loader writes back stays in the
            // inherited field.
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Dragon_Fireball, boatmanager, ref ArrayIndexForTargetGuy, m_DragonIndex, m_FireDisplacementIndex);
            m_ParticleComponent.StartEmission = true;
            // The offset points opposite the flight direction: magnitude 20, PixelScale 2 and
            // direction (0, 1) give (0, -40), placing the smoke 40 units behind. Until this runs,
            // the offset is the zero vector.
            m_SmokeParticleComponentDisplacement = -m_SmokeParticleComponentDisplacementMagnitude * TownMenu.SceneData.PixelScale * enemyprojectile.DirectionNormalized;
        }

        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<SEngine.Particles.ExplodingThing> explodingthings, GameBoat.ingame_BoatManager boatmanager) {
            bool l_RemoveFromList = false;

            enemyprojectile.UpdateAnimation(DeltaTime);

            if (enemyprojectile.IsGoingUpwards == false) {
                // Steers toward the boat's current position, which is read fresh every frame.
                m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);

                // A hit is turned into a removal only once, even if HitTarget stays set on later
                // frames.
                if (m_AimProjectileDownComponent.HitTarget && !HasAlreadyHitPlayer) {
                    HasAlreadyHitPlayer = true;
                    l_RemoveFromList = true;
                    enemyprojectile.bActive = false;
                }
            }
            else {
                // Runs on any update while the upward flag is still set.
                SetDownShot(enemyprojectile, boatmanager);
            }

            // The smoke emitter follows the fireball every frame; on the hit frame it is also
            // stopped and flagged, together with the aim component.
            if (m_ParticleComponent != null) {
                m_ParticleComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_SmokeParticleComponentDisplacement);

                if (l_RemoveFromList == true) {
                    m_ParticleComponent.StartEmission = false;
                    m_ParticleComponent.FlagForDeletion = true;
                    m_AimProjectileDownComponent.FlagForDeletion = true;
                }
            }

            // True only on the frame the hit is registered.
            return l_RemoveFromList;
        }

        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
            // Exactly one of PreDraw and Draw draws the projectile each frame, chosen by the
            // upward flag.
            if (enemyprojectile.IsGoingUpwards) {
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false, false);
            }
        }

        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
            if (enemyprojectile.IsGoingUpwards == false) {
                // Drawn at vLocation offset by BoatLocation, with the projectile's own scale and
                // rotation.
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }

        /// <summary>
        /// Deactivates and tints the projectile, stops and flags the smoke, clears both indices and
        /// flags the aim component, whether or not a hit happened.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile) {
            enemyprojectile.bActive = false;

            enemyprojectile.SetAlpha(true, 0.2f, 1f, 0f);
            enemyprojectile.SetAllColours(1f, 0f, 0f);
            m_ParticleComponent.StartEmission = false;
            m_ParticleComponent.FlagForDeletion = true;

            m_FireDisplacementIndex = -1;
            m_DragonIndex = -1;

            m_AimProjectileDownComponent.FlagForDeletion = true;
        }
    }
}
