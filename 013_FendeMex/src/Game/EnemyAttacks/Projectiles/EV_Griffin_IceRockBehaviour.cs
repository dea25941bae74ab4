/*
 * Drives a griffin's ice rock that is placed at a given origin and immediately switched into a
 * downward shot aimed at the boat. The first update sees the upward flag set by the constructor
 * and calls SetDownShot, which loads the downward data and the aim component for the chosen boat
 * occupant. Later updates move the rock toward the boat until the aim component reports a hit. The
 * explosion component is created up front and is triggered only from OnDestroy, which bursts ice
 * rock particles at the rock's last position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;

namespace FendeMex.Game.EnemyAttacks.Projectiles {
    internal class EV_Griffin_IceRockBehaviour : EnemyProjectileBehavior {
        private AimProjectileDownComponent m_AimProjectileDownComponent;
        private ExplosionParticleComponent m_ExplosionParticleComponent;

        /// <summary>
        /// Both stay -1 unless their setters are called before the first update, because
        /// SetDownShot passes them to the aim loader.
        /// </summary>
        private int m_GriffinIndex = -1;
        private int m_FireDisplacementIndex = -1;

        public EV_Griffin_IceRockBehaviour(EnemyProjectile enemyprojectile, Vector2 Origin, bool FireFromOrigin, int TargetThisSprecificBoatGuy) {
            // Seeds the inherited target index before any aiming, so the loader starts from this
            // occupant; it is passed by ref later and may be changed there.
            ArrayIndexForTargetGuy = TargetThisSprecificBoatGuy;

            m_AimProjectileDownComponent = null;
            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            enemyprojectile.IsGoingUpwards = true;
            m_ExplosionParticleComponent = ExplosionParticleComponentManager.Singleton.CreateExplosionParticleComponent();

            enemyprojectile.vLocation = Origin;
        }

        public void SetEV_GriffinIndex(int _GriffinIndex) {
            m_GriffinIndex = _GriffinIndex;
        }

        public void SetFireDisplacementIndex(int _Index) {
            m_FireDisplacementIndex = _Index;
        }

        private void SetDownShot(EnemyProjectile enemyprojectile, GameBoat.ingame_BoatManager boatmanager) {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.EV_Griffin_IceRock, enemyprojectile);
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.EV_Griffin_IceRock, boatmanager, ref ArrayIndexForTargetGuy, m_GriffinIndex, m_FireDisplacementIndex);
        }

        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<SEngine.Particles.ExplodingThing> explodingthings, GameBoat.ingame_BoatManager boatmanager) {
            // Set only on a frame where the aim component reports a hit; it is the return value.
            bool _HitBoat = false;

            enemyprojectile.UpdateAnimation(DeltaTime);

            if (enemyprojectile.IsGoingUpwards == false) {
                m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);

                // There is no once-only guard: on each frame HitTarget is true, the rock is
                // deactivated, both components are flagged and true is returned.
                if (m_AimProjectileDownComponent.HitTarget) {
                    enemyprojectile.bActive = false;
                    _HitBoat = true;
                    m_AimProjectileDownComponent.FlagForDeletion = true;
                    m_ExplosionParticleComponent.FlagForDeletion = true;
                }
            }
            else {
                // Runs on any update while the upward flag is still set.
                SetDownShot(enemyprojectile, boatmanager);
            }

            return _HitBoat;
        }

        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
            // Rising is drawn in this earlier pass and falling in DrawEnemyProjectile, so one of
            // the two draws the rock each frame.
            if (enemyprojectile.IsGoingUpwards) {
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.EventSheet1, false, false, false, false);
            }
        }

        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
            if (enemyprojectile.IsGoingUpwards == false) {
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.EventSheet1, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }

        public override void OnDestroy(EnemyProjectile enemyprojectile) {
            enemyprojectile.bActive = false;

            enemyprojectile.SetAlpha(true, 0f, 1f, 0f);
            enemyprojectile.SetAllColours(1f, 0f, 0f);
            m_AimProjectileDownComponent.FlagForDeletion = true;
            // The only place the explosion fires: ice rock particles spawn at vLocation, after the
            // aim component is flagged.
            m_ExplosionParticleComponent.Explode(enemyprojectile.vLocation, EXPLOSION_PARTICLE_TYPE.EV_EXPLOSION_PARTICLE_ICEROCK);
        }
    }
}
