/*
 * Drives a meteor as an enemy projectile that first flies up and then falls on the boat, trailing
 * smoke. The constructor loads a fire-up component with Meteor data and takes a pooled aim-down
 * component and a smoke emitter. While IsGoingUpwards is set, the fire-up component is stepped
 * until it reports ReadyToEnd. SetDownShot then loads the down shot, places the smoke behind the
 * direction of travel and starts emission. Every frame the smoke emitter follows the projectile.
 * On a hit or on destroy, emission stops and all three components are flagged for deletion.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using FendeMex.Game.ParticleSystems;
using FendeMex.Game.GameBoat;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;
using FendeMex.TownMenu;

namespace FendeMex.Game.EnemyAttacks.Projectiles {
	class MeteorBehaviour : EnemyProjectileBehavior {

		EnemyProjectileParticleComponent m_ParticleComponent;
		FireProjectileUpComponent m_FireProjectileUpComponent;
		AimProjectileDownComponent m_AimProjectileDownComponent;

		/// <summary>
		/// The fire-up component is loaded right away, so the upward flight begins on the first
		/// update; the down-aim component is only created here and is loaded later in SetDownShot.
		/// </summary>
		public MeteorBehaviour(EnemyProjectile enemyprojectile) {
			m_ParticleComponent = null;
			m_FireProjectileUpComponent = null;
			m_AimProjectileDownComponent = null;

			// Fire Year Up
			m_FireProjectileUpComponent = FireProjectileUpComponentManager.Singleton.CreateFireProjectileUpComponent();
			FireProjectileUp_Loader.Load_FireProjectileUpComponent(enemyprojectile, m_FireProjectileUpComponent, EnemyProjectileType.Meteor);
			m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();
			m_ParticleComponent = EnemyProjectileParticleComponentManager.Singleton.CreateParticleComponent(EnemyProjectileParticleType.SMOKE, 5);
		}

		/// <summary>
		/// Stays zero during the upward phase, so smoke sits on the meteor until SetDownShot sets a
		/// trailing offset.
		/// </summary>
		private Vector2 m_SmokeParticleComponentDisplacement;
		/// <summary>
		/// Distance of the smoke emitter behind the meteor before scaling by SceneData.PixelScale.
		/// </summary>
		private float m_SmokeParticleComponentDisplacementMagnitude = 20;

		#region " Behaviors " 

		/// <summary>
		/// Runs once, when the upward flight ends: it applies Meteor down-shot data and the shared
		/// defaults, then loads aiming with -1 for both owner indices.
		/// </summary>
		void SetDownShot(EnemyProjectile enemyprojectile, ingame_BoatManager boatmanager) {
			EnemyProjectileData.SetDownShot(EnemyProjectileType.Meteor, enemyprojectile);
			SetUpDownShotDefaults();
			// Specific
			AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Meteor, boatmanager, ref this.ArrayIndexForTargetGuy, -1, -1);
			// The offset points opposite the travel direction; for example, a direction of (0, 1)
			// with a PixelScale of 2 gives (0, -40).
			m_SmokeParticleComponentDisplacement = -m_SmokeParticleComponentDisplacementMagnitude * SceneData.PixelScale * enemyprojectile.DirectionNormalized;
			// Smoke emission starts only with the fall, not during the upward flight.
			m_ParticleComponent.StartEmission = true;
		}
		#endregion

		#region " Overrides "

		/// <summary>
		/// The result is read from the aim component's HitTarget rather than from a local flag.
		/// </summary>
		public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, ingame_BoatManager boatmanager) {
			enemyprojectile.UpdateAnimation(DeltaTime);
			if (enemyprojectile.IsGoingUpwards) {
				m_FireProjectileUpComponent.UpdateFireProjectileUpComponent(DeltaTime);
				// Once ReadyToEnd is reported, the down shot is loaded in that same frame.
				if (m_FireProjectileUpComponent.ReadyToEnd) {
					// Enter Down Shot
					SetDownShot(enemyprojectile, boatmanager);
				}
			} else {
				// Update Component
				m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
				// When Hits
				if (m_AimProjectileDownComponent.HitTarget) {
					// On a hit, the projectile is deactivated, smoke stops emitting and every
					// component is flagged for deletion.
					enemyprojectile.bActive = false;
					m_FireProjectileUpComponent.FlagForDeletion = true;
					m_AimProjectileDownComponent.FlagForDeletion = true;
					m_ParticleComponent.StartEmission = false;
					m_ParticleComponent.FlagForDeletion = true;
				}
			}
			if (m_ParticleComponent != null) {
				// The emitter is moved every frame in both phases, using the current offset.
				m_ParticleComponent.UpdateParticleComponentPosition(enemyprojectile.vLocation + m_SmokeParticleComponentDisplacement);
			}
			return m_AimProjectileDownComponent.HitTarget;
		}

		public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
			if (enemyprojectile.IsGoingUpwards) {
				enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false, false, 1, 0, 0);
			}
		}

		public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
			if (!enemyprojectile.IsGoingUpwards) {
				enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
			}
		}

		/// <summary>
		/// Same teardown as a hit, plus a fade and tint of the sprite; no explosion is spawned for
		/// a meteor.
		/// </summary>
		public override void OnDestroy(EnemyProjectile enemyprojectile) {
			enemyprojectile.bActive = false;
			enemyprojectile.SetAlpha(true, 0.2f, 1, 0);
			enemyprojectile.SetAllColours(1, 0, 0);
			m_ParticleComponent.StartEmission = false;
			m_ParticleComponent.FlagForDeletion = true;
			m_FireProjectileUpComponent.FlagForDeletion = true;
			m_AimProjectileDownComponent.FlagForDeletion = true;
		}
		#endregion
	}
}
