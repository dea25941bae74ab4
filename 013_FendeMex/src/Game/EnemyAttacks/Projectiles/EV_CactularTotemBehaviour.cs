/*
 * Drives an event projectile that rises first and then falls onto the boat, leaving a smoke trail
 * as it falls. The constructor takes a rising component, an aiming component and a smoke particle
 * component from their singleton managers, but loads only the rising one. Once the rise is done,
 * SetDownShot loads the aiming component. UpdateEnemyProjectile picks the phase from the
 * projectile's IsGoingUpwards flag, and the two draw methods split on the same flag. A hit and
 * OnDestroy both stop the smoke and flag all three components for deletion.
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
    class EV_CactularTotemBehaviour : EnemyProjectileBehavior
    {
        /// <summary>
        /// Smoke trail; it is created in the constructor, but emission starts only in SetDownShot.
        /// </summary>
        private EnemyProjectileParticleComponent m_ParticleComponent;
        private FireProjectileUpComponent m_FireProjectileUpComponent;
        private AimProjectileDownComponent m_AimProjectileDownComponent;

        /// <summary>
        /// Offset from the projectile to the smoke source. It stays at its default (0,0) until
        /// SetDownShot sets it.
        /// </summary>
        private Vector2 m_SmokeParticleComponentDisplacement;
        /// <summary>
        /// Distance of the smoke source behind the projectile, before it is scaled by
        /// SceneData.PixelScale.
        /// </summary>
        private float m_SmokeParticleComponentDisplacementMagnitude = 20;

        public EV_CactularTotemBehaviour(EnemyProjectile enemyprojectile)
        {
            m_ParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;

            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            // Only the rising component is loaded here; its progress decides when the fall begins.
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.EV_CactularTotem);

            // Created now but loaded in SetDownShot, which also passes the boat manager for
            // targeting.
            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            m_ParticleComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(EnemyProjectileParticleType.SMOKE, 5);
        }

        /// <summary>
        /// Switches to the falling phase. It applies the down-shot data and resets base defaults,
        /// then aims at the boat, and only then places and starts the smoke.
        /// </summary>
        private void SetDownShot(EnemyProjectile enemyprojectile, ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.EV_CactularTotem, enemyprojectile);
            SetUpDownShotDefaults();

            // ArrayIndexForTargetGuy is passed by ref, so the loader can write the chosen target
            // back into the base-class field.
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.EV_CactularTotem, boatmanager, ref ArrayIndexForTargetGuy);

            // Puts the smoke opposite the travel direction so it trails behind. With PixelScale 2
            // and direction (0.6, 0.8) the offset is (-24, -32). It reads DirectionNormalized only
            // after the down-shot setup and loader have run.
            m_SmokeParticleComponentDisplacement = -m_SmokeParticleComponentDisplacementMagnitude * SceneData.PixelScale * enemyprojectile.DirectionNormalized;
            m_ParticleComponent.StartEmission = true;
        }

        /// <summary>
        /// Advances one frame and returns true on the frame the falling projectile reaches its
        /// target.
        /// </summary>
        public override Boolean UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager)
        {
            enemyprojectile.UpdateAnimation(DeltaTime);

            if (enemyprojectile.IsGoingUpwards == true)
            {
                m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);
                // Enters the fall once the rising component reports it is done; the aiming branch
                // runs from the first update on which IsGoingUpwards is false.
                if (m_FireProjectileUpComponent.ReadyToEnd == true)
                {
                    SetDownShot(enemyprojectile, boatmanager);
                }
            }
            else
            {
                // Passes the boat's current position every frame, so the aim can follow a moving
                // boat.
                m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                // On impact the projectile is deactivated and every component is stopped and
                // flagged for deletion, all in the frame that returns true.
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
                // Keeps the smoke source attached to the projectile at the trailing offset.
                m_ParticleComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_SmokeParticleComponentDisplacement);
            }

            return m_AimProjectileDownComponent.HitTarget;
        }
        /// <summary>
        /// Draws the rising phase only; DrawEnemyProjectile handles the falling phase, so one of
        /// the two draws each frame.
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
                // The projectile's location is offset by the boat's location when drawn in this
                // phase.
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.EventSheet1, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }

        /// <summary>
        /// Ends the projectile outside the hit path. It deactivates it, sets its alpha and colours,
        /// and releases the same components as a hit.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0.2f, 1, 0);
            enemyprojectile.SetAllColours(1,0,0);
            m_ParticleComponent.StartEmission = false;
            m_ParticleComponent.FlagForDeletion = true;

            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
        }
    }
}
