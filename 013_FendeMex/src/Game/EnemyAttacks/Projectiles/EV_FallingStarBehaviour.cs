/*
 * Flies an event projectile up and then down onto the boat, like the other rise-and-fall
 * projectiles, but with a star-essence trail, a separate star-burst particle component and a
 * two-value state. A hit during the fall releases all components at once. OnDestroy releases
 * nothing by itself: it sets the destroyed state, stops the trail and fires a single burst at the
 * trailing position. The next UpdateEnemyProjectile then sees the destroyed state and calls
 * DestroyProjectile, which deactivates the projectile and flags every component for deletion. The
 * draw methods split on IsGoingUpwards in the same way as the flight.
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
    class EV_FallingStarBehaviour : EnemyProjectileBehavior
    {
        /// <summary>
        /// Values for m_CurrentState, which holds them as int.
        /// </summary>
        enum EV_FALLINGSTAR_BEHAVIOR_STATE { EV_FALLINGSTAR_NORMAL, EV_FALLINGSTAR_DESTROYED };
        private EnemyProjectileParticleComponent m_ParticleComponent;
        /// <summary>
        /// Burst emitter, driven in OnDestroy through its emission rate.
        /// </summary>
        private EnemyProjectileParticleComponent m_StarBurstComponent;
        private FireProjectileUpComponent m_FireProjectileUpComponent;
        private AimProjectileDownComponent m_AimProjectileDownComponent;

        /// <summary>
        /// Trailing offset for the essence trail and the burst position; it is zero until
        /// SetDownShot.
        /// </summary>
        private Vector2 m_SmokeParticleComponentDisplacement;
        /// <summary>
        /// Trailing distance before scaling by SceneData.PixelScale.
        /// </summary>
        private float m_SmokeParticleComponentDisplacementMagnitude = 30;

        private int m_CurrentState = 0;
        /// <summary>
        /// Emission rate used for the single burst update in OnDestroy.
        /// </summary>
        private const int m_StarBurstAmount = 30;

        public EV_FallingStarBehaviour(EnemyProjectile enemyprojectile)
        {
            m_CurrentState = (int)EV_FALLINGSTAR_BEHAVIOR_STATE.EV_FALLINGSTAR_NORMAL;
            m_ParticleComponent = null;
            m_FireProjectileUpComponent = null;
            m_AimProjectileDownComponent = null;
            m_StarBurstComponent = null;

            m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
            FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.EV_FallingStar);

            m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();

            m_ParticleComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(EnemyProjectileParticleType.EV_STAR_ESSENCE, 5);
            m_StarBurstComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(EnemyProjectileParticleType.EV_STAR_BURST, 0);
            // Emission is switched on at creation; OnDestroy sets how much it emits by changing
            // the emission rate around one update.
            m_StarBurstComponent.StartEmission = true;
        }

        /// <summary>
        /// Starts the fall. It applies the down-shot data and defaults, aims at the boat, then sets
        /// the trail offset from the new direction and starts the trail.
        /// </summary>
        private void SetDownShot(EnemyProjectile enemyprojectile, ingame_BoatManager boatmanager)
        {
            EnemyProjectileData.SetDownShot(EnemyProjectileType.EV_FallingStar, enemyprojectile);
            SetUpDownShotDefaults();

            // The target index goes by ref so the loader can write to the base-class field.
            AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.EV_FallingStar, boatmanager, ref ArrayIndexForTargetGuy);

            // With PixelScale 2 and direction (0, 1), the offset is (0, -60), behind the
            // projectile.
            m_SmokeParticleComponentDisplacement = -m_SmokeParticleComponentDisplacementMagnitude * SceneData.PixelScale * enemyprojectile.DirectionNormalized;
            m_ParticleComponent.StartEmission = true;
        }

        /// <summary>
        /// Returns the aiming component's hit flag in both states, so a destroyed star never
        /// reports a new hit.
        /// </summary>
        public override Boolean UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager)
        {
            enemyprojectile.UpdateAnimation(DeltaTime);

            // The normal state runs the flight; the destroyed state only tears down.
            if (m_CurrentState == (int)EV_FALLINGSTAR_BEHAVIOR_STATE.EV_FALLINGSTAR_NORMAL)
            {
                if (enemyprojectile.IsGoingUpwards == true)
                {
                    m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);
                    if (m_FireProjectileUpComponent.ReadyToEnd == true)
                    {
                        SetDownShot(enemyprojectile, boatmanager);
                    }
                }
                else
                {
                    m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    // A hit stops and flags both particle components along with the flight
                    // components.
                    if (m_AimProjectileDownComponent.HitTarget == true)
                    {
                        enemyprojectile.bActive = false;
                        m_FireProjectileUpComponent.FlagForDeletion = true;
                        m_AimProjectileDownComponent.FlagForDeletion = true;
                        m_ParticleComponent.FlagForDeletion = true;
                        m_ParticleComponent.StartEmission = false;
                        m_StarBurstComponent.StartEmission = false;
                        m_StarBurstComponent.FlagForDeletion = true;
                    }
                }
            }
            else if (m_CurrentState == (int)EV_FALLINGSTAR_BEHAVIOR_STATE.EV_FALLINGSTAR_DESTROYED)
            {
                // Reached on the update after OnDestroy, so the teardown happens in the update
                // loop rather than inside OnDestroy.
                enemyprojectile.bActive = false;
                DestroyProjectile(enemyprojectile);
            }

            // The trail position keeps updating in both states.
            if (m_ParticleComponent != null)
            {
                m_ParticleComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_SmokeParticleComponentDisplacement);
            }

            return m_AimProjectileDownComponent.HitTarget;
        }
        /// <summary>
        /// Rising-phase drawing only; the falling sprite is drawn in DrawEnemyProjectile.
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
                // The falling sprite is offset by the boat location.
                enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.EventSheet1, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
            }
        }

        /// <summary>
        /// Switches to the destroyed state first, so the next update performs the teardown.
        /// </summary>
        public override void OnDestroy(EnemyProjectile enemyprojectile)
        {
            m_CurrentState = (int)EV_FALLINGSTAR_BEHAVIOR_STATE.EV_FALLINGSTAR_DESTROYED;

            m_ParticleComponent.StartEmission = false;

            if (m_StarBurstComponent != null)
            {
                // Moves the burst to the trailing position, so the burst appears where the trail
                // was.
                m_StarBurstComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_SmokeParticleComponentDisplacement);
                // Raises the rate to 30 for one update with zero elapsed time and then restores 0,
                // so the raised rate applies only to that one call.
                m_StarBurstComponent.m_ParticleSystem.emissionRate = m_StarBurstAmount;
                m_StarBurstComponent.UpdateParticleComponent(0);
                m_StarBurstComponent.m_ParticleSystem.emissionRate = 0;
                // Emission is switched off after the burst; the component is flagged for deletion
                // later in DestroyProjectile.
                m_StarBurstComponent.StartEmission = false;
            }
        }

        /// <summary>
        /// Final teardown from the destroyed state. It deactivates and recolours the projectile,
        /// then stops and flags both particle components and flags both flight components.
        /// </summary>
        private void DestroyProjectile(EnemyProjectile enemyprojectile)
        {
            enemyprojectile.bActive = false;
            enemyprojectile.SetAlpha(true, 0, 1, 0);
            enemyprojectile.SetAllColours(1, 0, 0);
            m_ParticleComponent.StartEmission = false;
            m_ParticleComponent.FlagForDeletion = true;

            m_FireProjectileUpComponent.FlagForDeletion = true;
            m_AimProjectileDownComponent.FlagForDeletion = true;
            m_StarBurstComponent.StartEmission = false;
            m_StarBurstComponent.FlagForDeletion = true;
        }
    }
}
