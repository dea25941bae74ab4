/*
 * Runs an event projectile that climbs, is then aimed down at the boat, and trails smoke on the
 * way down. Construction loads the rising component and also creates an aiming component and a
 * smoke component from their singleton managers. When the rise reports it is done, SetDownShot
 * loads the aiming component and starts the smoke. Each update follows one of the two phases
 * chosen by IsGoingUpwards, and the draw methods use the same flag. Impact and OnDestroy both
 * deactivate the projectile and flag every component for deletion.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using System;
using System.Collections.Generic;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using FendeMex.Game.GameBoat;
using FendeMex.Game.ParticleSystems;
using FendeMex.TownMenu;

namespace FendeMex.Game.EnemyAttacks.Projectiles
{
    class EV_ClockBombBehaviour : EnemyProjectileBehavior
    {
        /// <summary>
        /// Smoke source; it emits only after SetDownShot switches it on.
        /// </summary>
        private EnemyProjectileParticleComponent m_ParticleComponent;
        private FireProjectileUpComponent m_FireProjectileUpComponent;
        private AimProjectileDownComponent m_AimProjectileDownComponent;

        /// <summary>
        /// Trailing offset for the smoke. It is (0,0) during the rise and set once in SetDownShot.
        /// </summary>
        private Vector2 m_SmokeParticleComponentDisplacement;
        /// <summary>
        /// Unscaled trailing distance; it is multiplied by SceneData.PixelScale when the offset is
        /// built.
        /// </summary>
        private float m_SmokeParticleComponentDisplacementMagnitude = 20;

        public EV_ClockBombBehaviour(EnemyProjectile enemyprojectile)
        {
            m_ParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;

            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.EV_ClockBomb);

            // Left unloaded until SetDownShot, where the boat manager is available for targeting.
            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            m_ParticleComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(EnemyProjectileParticleType.SMOKE, 5);
        }

        /// <summary>
        /// Prepares the falling phase. Down-shot data and base defaults come first, then aiming,
        /// then the smoke offset and emission, because the offset reads the projectile's direction.
        /// </summary>
        private void SetDownShot(EnemyProjectile enemyprojectile, ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.EV_ClockBomb, enemyprojectile);
            SetUpDownShotDefaults();

            // The target index is passed by ref, so the loader may update the base-class field.
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.EV_ClockBomb, boatmanager, ref ArrayIndexForTargetGuy);

            // Negates the direction so the smoke sits behind the projectile. For example,
            // PixelScale 1 and direction (1, 0) give an offset of (-20, 0).
            m_SmokeParticleComponentDisplacement = -m_SmokeParticleComponentDisplacementMagnitude * SceneData.PixelScale * enemyprojectile.DirectionNormalized;
            m_ParticleComponent.StartEmission = true;
        }

        /// <summary>
        /// One frame of flight; the return value is true only when the falling phase hits its
        /// target.
        /// </summary>
        public override Boolean UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager)
        {
            enemyprojectile.UpdateAnimation(DeltaTime);

            if (enemyprojectile.IsGoingUpwards == true)
            {
                m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);
                // When the rise is finished the down shot is set up; the falling branch runs once
                // IsGoingUpwards is false.
                if (m_FireProjectileUpComponent.ReadyToEnd == true)
                {
                    SetDownShot(enemyprojectile, boatmanager);
                }
            }
            else
            {
                // Aims using the boat's position as of this frame.
                m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                // Impact releases everything in the same frame that reports the hit.
                if (m_AimProjectileDownComponent.HitTarget == true)
                {
                    enemyprojectile.bActive = false;
                    m_FireProjectileUpComponent.FlagForDeletion = true;
                    m_AimProjectileDownComponent.FlagForDeletion = true;
                    m_ParticleComponent.StartEmission = false;
                    m_ParticleComponent.FlagForDeletion = true;
                }
            }

            if (m_ParticleComponent != null)
            {
                // Moves the smoke source with the projectile each frame, including during the
                // rise, when the offset is still zero.
                m_ParticleComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_SmokeParticleComponentDisplacement);
            }

            return m_AimProjectileDownComponent.HitTarget;
        }
        /// <summary>
        /// Only the rising phase is drawn here; the falling phase is drawn in DrawEnemyProjectile.
        /// </summary>
        public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == true)
            {
                enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.EventSheet1, false, false, false, false, 1, 0, 0);
            }
        }
        public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation)
        {
            if (enemyprojectile.IsGoingUpwards == false)
            {
                // The falling sprite is placed at the projectile location plus the boat location.
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.EventSheet1, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }

        /// <summary>
        /// Destruction path separate from impact. It deactivates the projectile, sets its alpha and
        /// colours, and flags all three components for deletion.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0.2f, 1, 0);
            enemyprojectile.SetAllColours(1, 0, 0);
            m_ParticleComponent.StartEmission = false;
            m_ParticleComponent.FlagForDeletion = true;

            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
        }
    }
}
