/*
 * Runs a water balloon through two phases. The constructor loads an upward launch for one of three
 * colour variants and picks a random spin speed. Once the upward component reports it has
 * finished, SetDownShot reloads the projectile as a downward shot aimed at the boat. Each update
 * spins the balloon, advances its animation, then ticks whichever phase component is current. A
 * hit deactivates the projectile and flags all three components for deletion, and OnDestroy also
 * bursts water particles at the balloon's position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;

namespace FendeMex.Game.EnemyAttacks.Projectiles {
    internal class EV_WaterBalloonBehaviour : EnemyProjectileBehavior {
        /// <summary>
        /// Created in the constructor and used only in OnDestroy; a hit in the update just flags it
        /// for deletion.
        /// </summary>
        private ExplosionParticleComponent m_ExplosionParticleComponent;  // Only Used When Hit Enemy A.k.a Explosion
        private FireProjectileUpComponent m_FireProjectileUpComponent;    // Only Used When Fired From Enemy, goes upwards
        private AimProjectileDownComponent m_AimProjectileDownComponent;  // Goes Down and Aims

        /// <summary>
        /// 1 picks red, 2 picks yellow, and any other value, including the default -1, falls
        /// through to purple in both the constructor and SetDownShot.
        /// </summary>
        private int BalloonColour = -1;

        /// <summary>
        /// Spin added to Rotation per unit of DeltaTime.
        /// </summary>
        public float RotationSpeed = 0f;

        public EV_WaterBalloonBehaviour(EnemyProjectile enemyprojectile, int BalloonColour_Red1_Yellow2_Purple3) {
            BalloonColour = BalloonColour_Red1_Yellow2_Purple3;

            m_ExplosionParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;

            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();

            if (BalloonColour == 1) {
                FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.EV_RedWaterBalloon);
            }
            else if (BalloonColour == 2) {
                FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.EV_YellowWaterBalloon);
            }
            else {
                FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.EV_PurpleWaterBalloon);
            }

            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();
            m_ExplosionParticleComponent = ExplosionParticleComponentManager.Singleton.CreateExplosionParticleComponent();
            // Random.Next excludes its upper bound, so this yields 40 to 79, which the next line
            // scales to 4.0 to 7.9; for example, 55 becomes 5.5.
            RotationSpeed = Game1.Rnd.Next(40, 80);
            RotationSpeed *= 0.1f;
        }

        private void SetDownShot(EnemyProjectile enemyprojectile, GameBoat.ingame_BoatManager boatmanager) {
            if (BalloonColour == 1) {
                EnemyProjectileData.SetDownShot(EnemyProjectileType.EV_RedWaterBalloon, enemyprojectile);
                SetUpDownShotDefaults();
                // The target index passes by ref; -1 fills both index arguments, which this
                // behaviour does not track.
                AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.EV_RedWaterBalloon, boatmanager, ref ArrayIndexForTargetGuy, -1, -1);
            }
            else if (BalloonColour == 2) {
                EnemyProjectileData.SetDownShot(EnemyProjectileType.EV_YellowWaterBalloon, enemyprojectile);
                SetUpDownShotDefaults();
                AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.EV_YellowWaterBalloon, boatmanager, ref ArrayIndexForTargetGuy, -1, -1);
            }
            else {
                EnemyProjectileData.SetDownShot(EnemyProjectileType.EV_PurpleWaterBalloon, enemyprojectile);
                SetUpDownShotDefaults();
                AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.EV_PurpleWaterBalloon, boatmanager, ref ArrayIndexForTargetGuy, -1, -1);
            }
        }

        private void UpdateBehavior(float deltaTime, EnemyProjectile enemyProjectile) {
            // Spin applies in both phases: RotationSpeed 5.5 with DeltaTime 0.016 adds 0.088 to
            // Rotation.
            enemyProjectile.Rotation += deltaTime * RotationSpeed;
        }

        public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<SEngine.Particles.ExplodingThing> explodingthings, GameBoat.ingame_BoatManager boatmanager) {
            UpdateBehavior(DeltaTime, enemyprojectile);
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

                // A hit flags the upward, aim and explosion components together and deactivates
                // the balloon.
                if (m_AimProjectileDownComponent.HitTarget) {
                    enemyprojectile.bActive = false;
                    m_FireProjectileUpComponent.FlagForDeletion = true;
                    m_AimProjectileDownComponent.FlagForDeletion = true;
                    m_ExplosionParticleComponent.FlagForDeletion = true;
                }
            }

            // Returns the aim component's HitTarget as it stands after this frame, in either
            // phase.
            return m_AimProjectileDownComponent.HitTarget;
        }

        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
            if (enemyprojectile.IsGoingUpwards) {
                // Rising is drawn in this earlier pass and falling in DrawEnemyProjectile, so one
                // of the two draws the balloon each frame.
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.EventSheet1, false, false, false, false);
            }
        }

        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
            if (enemyprojectile.IsGoingUpwards == false) {
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.EventSheet1, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }

        /// <summary>
        /// Flags both phase components and spawns a water explosion at the balloon's last position,
        /// after deactivating and tinting it.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile) {
            enemyprojectile.bActive = false;

            enemyprojectile.SetAlpha(true, 0f, 1f, 0f);
            enemyprojectile.SetAllColours(1f, 0f, 0f);
            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
            m_ExplosionParticleComponent.Explode(enemyprojectile.vLocation, EXPLOSION_PARTICLE_TYPE.EV_EXPLOSION_PARTICLE_WATER);
        }
    }
}
