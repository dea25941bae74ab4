/*
 * Drives a thrown pumpkin as an enemy projectile that spins, rises and then falls on the boat,
 * leaving a particle trail. The constructor loads a fire-up component with Pumpkin data, takes
 * pooled aim, trail and explosion components, and picks a random spin speed. While IsGoingUpwards
 * is set, the fire-up component is stepped until ReadyToEnd. SetDownShot then loads the aimed fall
 * and moves the trail to depth 0 in the main draw pass. Rotation advances every frame in both
 * phases. A hit flags every component for deletion, and OnDestroy additionally bursts pumpkin
 * explosion particles.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using FendeMex.Game.GameBoat;

namespace FendeMex.Game.EnemyAttacks.Projectiles {
	class PumpkinBehaviour : EnemyProjectileBehavior {

		/// <summary>
		/// Added to Rotation per unit of DeltaTime; fixed once at construction.
		/// </summary>
		public float RotationSpeed;

		/// <summary>
		/// Components come from manager singletons. The trail is initialised only when its manager
		/// returned one.
		/// </summary>
		public PumpkinBehaviour(EnemyProjectile enemyprojectile) {
			m_TrailParticleComponent = null;
			m_ExplosionParticleComponent = null;
			m_FireProjectileUpComponent = null;
			m_AimProjectileDownComponent = null;

			// Fire Year Up
			m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
			FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Pumpkin);
			m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();
			// Loác Particle
			m_TrailParticleComponent = TrailParticleComponentManager.Singleton.CreateTrailParticleComponent();
			if (m_TrailParticleComponent != null) {
				m_TrailParticleComponent.Initialize(enemyprojectile, 0.04f, 0.3f, TRAIL_PARTICLE_TYPE.DEFAULT);
			}
			m_ExplosionParticleComponent = ExplosionParticleComponentManager.Singleton.CreateExplosionParticleComponent();
			// Rnd.Next(20, 50) gives an integer from 20 to 49; scaled by 0.2 that is a spin speed
			// from 4.0 to 9.8.
			RotationSpeed = Game1.Rnd.Next(20, 50);
			RotationSpeed *= 0.2f;
		}
		#region " Behaviors " 

		/// <summary>
		/// Runs when the upward flight ends: it applies Pumpkin down-shot data and the shared
		/// defaults, then loads aiming with -1 for both owner indices.
		/// </summary>
		void SetDownShot(EnemyProjectile enemyprojectile, ingame_BoatManager boatmanager) {
			EnemyProjectileData.SetDownShot(EnemyProjectileType.Pumpkin, enemyprojectile);
			SetUpDownShotDefaults();
			// Specific
			AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Pumpkin, boatmanager, ref this.ArrayIndexForTargetGuy, -1, -1);
			// The trail leaves the pre-draw pass and goes to depth 0, in step with the sprite
			// moving from PreDrawEnemyProjectile to DrawEnemyProjectile.
			if (m_TrailParticleComponent != null) {
				m_TrailParticleComponent.SetZDepth(0);
				m_TrailParticleComponent.m_PreDraw = false;
			}
		}

		/// <summary>
		/// Spin is linear in time; for example, a speed of 5 over a 0.016 frame adds 0.08 to
		/// Rotation.
		/// </summary>
		void UpdateBehavior(float deltaTime, EnemyProjectile enemyProjectile) {
			enemyProjectile.Rotation += deltaTime * RotationSpeed;
		}
		#endregion
		#region " Overrides "

		public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager) {
			// Spin is applied before the animation step on every frame, in both phases.
			UpdateBehavior(DeltaTime, enemyprojectile);
			enemyprojectile.UpdateAnimation(DeltaTime);
			if (enemyprojectile.IsGoingUpwards) {
				m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);
				// The switch to the down shot happens in the same frame that ReadyToEnd is
				// reported.
				if (m_FireProjectileUpComponent.ReadyToEnd) {
					// Enter Down Shot
					SetDownShot(enemyprojectile, boatmanager);
				}
			} else {
				// Update Component
				m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
				// When Hits
				if (m_AimProjectileDownComponent.HitTarget) {
					// A hit flags the explosion component for deletion without calling Explode, so
					// the burst only comes from OnDestroy.
					enemyprojectile.bActive = false;
					m_TrailParticleComponent.FlagForDeletion = true;
					m_FireProjectileUpComponent.FlagForDeletion = true;
					m_AimProjectileDownComponent.FlagForDeletion = true;
					m_ExplosionParticleComponent.FlagForDeletion = true;
				}
			}
			// Reports the aim component's HitTarget.
			return m_AimProjectileDownComponent.HitTarget;
		}

		/// <summary>
		/// The sprite is drawn in the pre-draw pass only while rising.
		/// </summary>
		public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
			if (enemyprojectile.IsGoingUpwards) {
				if (m_TrailParticleComponent != null) {
				}
				enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false, false, 1, 0, 0);
			}
		}

		/// <summary>
		/// While falling, the sprite is drawn at its boat-relative vLocation offset by
		/// BoatLocation, with the current spin.
		/// </summary>
		public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
			if (!enemyprojectile.IsGoingUpwards) {
				if (m_TrailParticleComponent != null) {
				}
				enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
			}
		}

		/// <summary>
		/// Deactivates, fades and tints the sprite, flags every component for deletion, then spawns
		/// the pumpkin explosion at vLocation.
		/// </summary>
		public override void OnDestroy(EnemyProjectile enemyprojectile) {
			enemyprojectile.bActive = false;
			enemyprojectile.SetAlpha(true, 0, 1, 0);
			enemyprojectile.SetAllColours(1, 0, 0);
			m_TrailParticleComponent.FlagForDeletion = true;
			m_FireProjectileUpComponent.FlagForDeletion = true;
			m_AimProjectileDownComponent.FlagForDeletion = true;
			m_ExplosionParticleComponent.Explode(enemyprojectile.vLocation, EXPLOSION_PARTICLE_TYPE.EXPLOSION_PARTICLE_PUMPKIN);
		}
		#endregion
		/// <summary>
		/// The trail is created in the constructor only when the trail manager supplies one.
		/// </summary>
		TrailParticleComponent m_TrailParticleComponent;
		ExplosionParticleComponent m_ExplosionParticleComponent;
		FireProjectileUpComponent m_FireProjectileUpComponent;
		AimProjectileDownComponent m_AimProjectileDownComponent;
	}
}
