/*
 * Drives a griffin's boulder as an enemy projectile with an upward phase and a falling phase, both
 * keyed on the projectile's IsGoingUpwards flag. The constructor sets that flag, so there is no
 * upward flight: each update in that state calls SetDownShot, which loads the down-aim component
 * with the target, griffin and fire-displacement indices. In the falling phase the aim component
 * is stepped toward the boat each frame. A hit deactivates the projectile and flags both
 * components for deletion. SetGriffinIndex and SetFireDisplacementIndex have to be called before
 * the first update, because SetDownShot reads them there.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;

namespace FendeMex.Game.EnemyAttacks.Projectiles {
	class GriffinBoulderBehaviour : EnemyProjectileBehavior {

		/// <summary>
		/// Places the boulder at Origin and takes pooled aim and explosion components from their
		/// managers; the boulder then waits in the upward state until the first update.
		/// </summary>
		public GriffinBoulderBehaviour(EnemyProjectile enemyprojectile, Vector2 Origin, bool FireFromOrigin, int TargetThisSprecificBoatGuy) {
			this.ArrayIndexForTargetGuy = TargetThisSprecificBoatGuy;
			m_AimProjectileDownComponent = null;
			m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();
			enemyprojectile.IsGoingUpwards = true;
			m_ExplosionParticleComponent = ExplosionParticleComponentManager.Singleton.CreateExplosionParticleComponent();
			enemyprojectile.vLocation = Origin;
		}

		/// <summary>
		/// Until this is called the index stays at -1, which is the value SetDownShot passes to the
		/// aim loader.
		/// </summary>
		public void SetGriffinIndex(int _GriffinIndex) {
			m_GriffinIndex = _GriffinIndex;
		}

		public void SetFireDisplacementIndex(int _Index) {
			m_FireDisplacementIndex = _Index;
		}

		#region " Move Behaviors "

		/// <summary>
		/// Configures the Griffin_Boulder down shot on the projectile, then loads the aim component
		/// for it; the target index goes by ref, so the loader can write a different target back
		/// into this behaviour.
		/// </summary>
		void SetDownShot(EnemyProjectile enemyprojectile, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager) {
			EnemyProjectileData.SetDownShot(EnemyProjectileType.Griffin_Boulder, enemyprojectile);
			AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Griffin_Boulder, boatmanager, ref this.ArrayIndexForTargetGuy, m_GriffinIndex, m_FireDisplacementIndex);
		}
		#endregion
		#region " Overrides "

		/// <summary>
		/// Returns true only on the frame the aim component reports a hit; every other frame
		/// returns false.
		/// </summary>
		public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager) {
			bool didhitboat = false;
			enemyprojectile.UpdateAnimation(DeltaTime);
			if (!enemyprojectile.IsGoingUpwards) {
				// Update Component
				m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
				// When Hits
				if (m_AimProjectileDownComponent.HitTarget) {
					enemyprojectile.bActive = false;
					didhitboat = true;
					m_AimProjectileDownComponent.FlagForDeletion = true;
					m_ExplosionParticleComponent.FlagForDeletion = true;
				}
			} else {
				// While the flag is still set, the down shot is loaded again on every update.
				SetDownShot(enemyprojectile, boatmanager);
			}
			return didhitboat;
		}

		/// <summary>
		/// The pre-draw pass handles the upward state and DrawEnemyProjectile handles the falling
		/// state, so each frame draws the sprite in exactly one of the two passes.
		/// </summary>
		public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
			if (enemyprojectile.IsGoingUpwards) {
				enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false, false, 1, 0, 0);
			}
		}

		public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
			if (!enemyprojectile.IsGoingUpwards) {
				// vLocation is offset by BoatLocation to give the draw position.
				enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, enemyprojectile.scale, enemyprojectile.Rotation);
			}
		}

		/// <summary>
		/// Destruction fades and tints the sprite, then bursts boulder particles at vLocation; a
		/// plain hit in UpdateEnemyProjectile only flags the explosion component and produces no
		/// burst.
		/// </summary>
		public override void OnDestroy(EnemyProjectile enemyprojectile) {
			enemyprojectile.bActive = false;
			enemyprojectile.SetAlpha(true, 0, 1, 0);
			enemyprojectile.SetAllColours(1, 0, 0);
			m_AimProjectileDownComponent.FlagForDeletion = true;
			m_ExplosionParticleComponent.Explode(enemyprojectile.vLocation, EXPLOSION_PARTICLE_TYPE.EXPLOSION_PARTICLE_BOULDER);
		}
		#endregion
		/// <summary>
		/// -1 is the default for both indices until the setters run.
		/// </summary>
		private int m_GriffinIndex = -1;
		private int m_FireDisplacementIndex = -1;

		AimProjectileDownComponent m_AimProjectileDownComponent;
		ExplosionParticleComponent m_ExplosionParticleComponent;
	}
}
