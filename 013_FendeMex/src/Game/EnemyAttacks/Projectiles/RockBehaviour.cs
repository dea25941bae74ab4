/*
 * Drives a thrown rock as an enemy projectile that spins, rises and then falls on the boat, with a
 * particle trail and a boulder explosion on destroy. The constructor loads a fire-up component
 * with Rock data, takes pooled aim, trail and explosion components, and rolls a spin speed. While
 * IsGoingUpwards is set, the fire-up component runs until ReadyToEnd. SetDownShot then loads the
 * aimed fall and moves the trail into the main pass at depth 0. A hit deactivates the rock and
 * flags every component for deletion.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using FendeMex.Game.GameBoat;

namespace FendeMex.Game.EnemyAttacks.Projectiles {
	class RockBehaviour : EnemyProjectileBehavior {


		/// <summary>
		/// Rotation added per unit of DeltaTime; set once at construction.
		/// </summary>
		public float RotationSpeed;
		/// <summary>
		/// Components come from manager singletons. The trail is initialised only when its manager
		/// returned one.
		/// </summary>
		public RockBehaviour(EnemyProjectile enemyprojectile) {
			m_TrailParticleComponent = null;
			m_ExplosionParticleComponent = null;
			m_FireProjectileUpComponent = null;
			m_AimProjectileDownComponent = null;

			// Fire Year Up
			m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
			FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Rock);
			m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();
			// Loác Particle
			m_TrailParticleComponent = TrailParticleComponentManager.Singleton.CreateTrailParticleComponent();
			if (m_TrailParticleComponent != null) {
				m_TrailParticleComponent.Initialize(enemyprojectile, 0.04f, 0.3f, TRAIL_PARTICLE_TYPE.DEFAULT);
			}
			m_ExplosionParticleComponent = ExplosionParticleComponentManager.Singleton.CreateExplosionParticleComponent();
			// Rnd.Next(40, 80) yields 40 to 79; scaled by 0.3 that is a spin speed from 12.0 to
			// 23.7, faster than the pumpkin's.
			RotationSpeed = Game1.Rnd.Next(40, 80);
			RotationSpeed *= 0.3f;
		}
		#region " Behaviors " 

		/// <summary>
		/// Called once, when the upward flight ends: it applies Rock down-shot data and the shared
		/// defaults, then loads aiming with -1 for both owner indices.
		/// </summary>
		void SetDownShot(EnemyProjectile enemyprojectile, ingame_BoatManager boatmanager) {
			EnemyProjectileData.SetDownShot(EnemyProjectileType.Rock, enemyprojectile);
			SetUpDownShotDefaults();
			// Specific
			AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Rock, boatmanager, ref this.ArrayIndexForTargetGuy, -1, -1);
			// The trail goes to depth 0 and leaves the pre-draw pass, matching the sprite's switch
			// to DrawEnemyProjectile.
			if (m_TrailParticleComponent != null) {
				m_TrailParticleComponent.SetZDepth(0);
				m_TrailParticleComponent.m_PreDraw = false;
			}
		}

		/// <summary>
		/// Example: a speed of 20 over a 0.05 frame adds 1.0 to Rotation.
		/// </summary>
		void UpdateBehavior(float deltaTime, EnemyProjectile enemyProjectile) {
			enemyProjectile.Rotation += deltaTime * RotationSpeed;
		}
		#endregion

		#region " Overrides "

		public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager) {
			// Spin runs before the animation step on every frame, whatever the phase.
			UpdateBehavior(DeltaTime, enemyprojectile);
			enemyprojectile.UpdateAnimation(DeltaTime);
			if (enemyprojectile.IsGoingUpwards) {
				m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);
				// The down shot is loaded in the same frame that ReadyToEnd first becomes true.
				if (m_FireProjectileUpComponent.ReadyToEnd) {
					// Enter Down Shot
					SetDownShot(enemyprojectile, boatmanager);
				}
			} else {
				// Update Component
				m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
				// When Hits
				if (m_AimProjectileDownComponent.HitTarget) {
					// On a hit, everything is flagged for deletion but Explode is not called; the
					// boulder burst comes only from OnDestroy.
					enemyprojectile.bActive = false;
					m_TrailParticleComponent.FlagForDeletion = true;
					m_FireProjectileUpComponent.FlagForDeletion = true;
					m_AimProjectileDownComponent.FlagForDeletion = true;
					m_ExplosionParticleComponent.FlagForDeletion = true;
				}
			}
			// The return value comes straight from the aim component's HitTarget.
			return m_AimProjectileDownComponent.HitTarget;
		}

		/// <summary>
		/// The rising sprite is drawn in the pre-draw pass only.
		/// </summary>
		public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
			if (enemyprojectile.IsGoingUpwards) {
				if (m_TrailParticleComponent != null) {
				}
				enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false, false, 1, 0, 0);
			}
		}

		/// <summary>
		/// The falling sprite is drawn at vLocation offset by BoatLocation, using its scale and
		/// current spin.
		/// </summary>
		public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
			if (!enemyprojectile.IsGoingUpwards) {
				if (m_TrailParticleComponent != null) {
				}
				enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
			}
		}

		/// <summary>
		/// Deactivates, fades and tints the sprite, flags every component, then spawns boulder
		/// explosion particles at vLocation.
		/// </summary>
		public override void OnDestroy(EnemyProjectile enemyprojectile) {
			enemyprojectile.bActive = false;
			enemyprojectile.SetAlpha(true, 0, 1, 0);
			enemyprojectile.SetAllColours(1, 0, 0);
			m_TrailParticleComponent.FlagForDeletion = true;
			m_FireProjectileUpComponent.FlagForDeletion = true;
			m_AimProjectileDownComponent.FlagForDeletion = true;
			m_ExplosionParticleComponent.Explode(enemyprojectile.vLocation, EXPLOSION_PARTICLE_TYPE.EXPLOSION_PARTICLE_BOULDER);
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
