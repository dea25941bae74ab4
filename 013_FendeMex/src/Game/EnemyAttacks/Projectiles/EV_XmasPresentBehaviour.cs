/*
 * Runs a Christmas present projectile through an upward launch, a downward shot aimed at the boat,
 * and a destroyed state with a one-off rainbow particle burst. While the state is normal, updates
 * tick the upward component until it reports ReadyToEnd. SetDownShot then loads the downward data
 * and aim component and computes a trailing offset. OnDestroy only fires the burst and switches
 * the state; the next update deactivates the projectile and flags every component for deletion
 * through DestroyProjectile. A hit on the boat flags the components directly in the update
 * instead.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using FendeMex.Game.ParticleSystems;

namespace FendeMex.Game.EnemyAttacks.Projectiles {
    internal class EV_XmasPresentBehaviour : EnemyProjectileBehavior {
        private enum XMASPRESENT_BEHAVIOR_STATE {
            XMASPRESENT_NORMAL,
            XMASPRESENT_DESTROYED
        }

        /// <summary>
        /// Stored as an int; only normal and destroyed are used, and the destroyed branch runs on
        /// every update after OnDestroy.
        /// </summary>
        private int m_CurrentState = (int)XMASPRESENT_BEHAVIOR_STATE.XMASPRESENT_NORMAL;

        private EnemyProjectileParticleComponent m_XmasBurstComponent;     // Only Used When Hit Enemy A.k.a Xmas Present Explosion Particle Component
        private FireProjectileUpComponent m_FireProjectileUpComponent;    // Only Used When Fired From Enemy, goes upwards
        private AimProjectileDownComponent m_AimProjectileDownComponent;  // Goes Down and Aims

        private Vector2 m_SmokeParticleComponentDisplacement;
        /// <summary>
        /// Distance, before pixel scaling, that the burst is placed behind the present along its
        /// flight direction.
        /// </summary>
        private float m_SmokeParticleComponentDisplacementMagnitude = 30f;

        /// <summary>
        /// Emission rate used for the single zero-time update that makes up the burst.
        /// </summary>
        private const int m_XmasBurstAmount = 30;

        public EV_XmasPresentBehaviour(EnemyProjectile enemyprojectile) {
            // Init
            m_CurrentState = (int)XMASPRESENT_BEHAVIOR_STATE.XMASPRESENT_NORMAL;

            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;
            m_XmasBurstComponent = null;

            // FireProjectileUpComponent
            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.EV_XmasPresent);

            // AimProjectileDownComponent
            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();
            // The burst component starts with emission on; OnDestroy drives its rate directly.
            m_XmasBurstComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(EnemyProjectileParticleType.EV_RAINBOW_BURST, 0);
            m_XmasBurstComponent.StartEmission = true;
        }

        private void SetDownShot(EnemyProjectile enemyprojectile, GameBoat.ingame_BoatManager boatmanager) {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.EV_XmasPresent, enemyprojectile);
            SetUpDownShotDefaults();
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.EV_XmasPresent, boatmanager, ref ArrayIndexForTargetGuy, -1, -1);
            // The offset points opposite the flight direction: 30 × PixelScale 2 with direction
            // (1, 0) gives (-60, 0). It stays zero if the present is destroyed before this step.
            m_SmokeParticleComponentDisplacement = -m_SmokeParticleComponentDisplacementMagnitude * TownMenu.SceneData.PixelScale * enemyprojectile.DirectionNormalized;
        }

        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<SEngine.Particles.ExplodingThing> explodingthings, GameBoat.ingame_BoatManager boatmanager) {
            enemyprojectile.UpdateAnimation(DeltaTime);

            if (m_CurrentState == (int)XMASPRESENT_BEHAVIOR_STATE.XMASPRESENT_NORMAL) {
                if (enemyprojectile.IsGoingUpwards) {
                    m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);

                    // The downward phase starts only after the launch component reports
                    // ReadyToEnd.
                    if (m_FireProjectileUpComponent.ReadyToEnd) {
                        SetDownShot(enemyprojectile, boatmanager);
                    }
                }
                else {
                    m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);

                    // A hit flags the components here rather than through DestroyProjectile, and
                    // the state stays normal.
                    if (m_AimProjectileDownComponent.HitTarget) {
                        enemyprojectile.bActive = false;
                        m_FireProjectileUpComponent.FlagForDeletion = true;
                        m_AimProjectileDownComponent.FlagForDeletion = true;
                        m_XmasBurstComponent.FlagForDeletion = true;
                    }
                }
            }
            else {
                // Runs on each update after OnDestroy, so teardown comes one update after the
                // burst.
                enemyprojectile.bActive = false;
                DestroyProjectile(enemyprojectile);
            }

            // Returns the aim component's HitTarget in every state, including after destruction.
            return m_AimProjectileDownComponent.HitTarget;
        }

        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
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
            // Switching the state first makes the next update route to DestroyProjectile.
            m_CurrentState = (int)XMASPRESENT_BEHAVIOR_STATE.XMASPRESENT_DESTROYED;

            if (m_XmasBurstComponent != null) {
                // The burst is placed behind the present, then one update with zero elapsed time
                // at rate 30 emits it, and setting the rate back to 0 stops further emission.
                m_XmasBurstComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_SmokeParticleComponentDisplacement);
                m_XmasBurstComponent.m_ParticleSystem.emissionRate = m_XmasBurstAmount;
                m_XmasBurstComponent.UpdateParticleComponent(0f);
                m_XmasBurstComponent.m_ParticleSystem.emissionRate = 0;
            }
        }

        /// <summary>
        /// The burst particle component is flagged for deletion here and on a hit.
        /// </summary>
        private void DestroyProjectile(EnemyProjectile enemyprojectile) {
            // Deactivates and tints the projectile, then flags all three components for deletion.
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0f, 1f, 0f);
            enemyprojectile.SetAllColours(1f, 0f, 0f);
            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
            m_XmasBurstComponent.FlagForDeletion = true;
        }
    }
}
