/*
 * Drives a melee attack as an enemy projectile that player projectiles can never hit:
 * CanBeHitWithPlayerProjectile is cleared at several points in every update. Like the other
 * projectile behaviours, it switches on IsGoingUpwards. While that flag is set, each update loads
 * the down-aim component through SetDownShot and the sprite is drawn in the pre-draw pass. Once it
 * clears, the aim component is stepped toward the boat and the sprite is drawn in the main pass,
 * mirrored horizontally when m_Flipped is set. The aim component is flagged for deletion on a hit
 * or on destroy.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Particles;
using FendeMex.Game.EnemyAttacks.EnemyProjectileComponent;

namespace FendeMex.Game.EnemyAttacks.Projectiles {
	class MeleeProjectileBehavior : EnemyProjectileBehavior {
		AimProjectileDownComponent m_AimProjectileDownComponent;

		public void SetFireDisplacementIndex(int _Index) {
			m_FireDisplacementIndex = _Index;
		}
		/// <summary>
		/// The dragon index goes to the aim loader in SetDownShot; OnDestroy resets it to -1.
		/// </summary>
		private int m_DragonIndex = -1;
		private int m_FireDisplacementIndex = -1;
		/// <summary>
		/// When true, the draw negates the horizontal scale so the sprite is mirrored; vertical
		/// scale is unchanged.
		/// </summary>
		private bool m_Flipped = false;

		/// <summary>
		/// Starts in the upward state. There is no upward-fire component, so the first update goes
		/// straight to SetDownShot.
		/// </summary>
		public MeleeProjectileBehavior(EnemyProjectile enemyprojectile, int Target) {
			this.ArrayIndexForTargetGuy = Target;
			m_AimProjectileDownComponent = null;
			m_AimProjectileDownComponent = AimProjectileDownComponentManager.Singleton.CreateAimProjectileDownComponent();
			enemyprojectile.IsGoingUpwards = true;
		}

		#region " Move Behaviors "

		void SetDownShot(EnemyProjectile enemyprojectile, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager) {
			EnemyProjectileData.SetDownShot(EnemyProjectileType.Melee, enemyprojectile);
			// The target index is passed by ref, so the loader may replace it with the target it
			// actually picks.
			AimProjectileDown_Loader.Load_AimProjectileDownComponent(enemyprojectile, m_AimProjectileDownComponent, EnemyProjectileType.Melee, boatmanager, ref this.ArrayIndexForTargetGuy, m_DragonIndex, m_FireDisplacementIndex);
		}
		#endregion
		#region " Overrides "

		public override bool UpdateEnemyProjectile(float DeltaTime, EnemyProjectile enemyprojectile, List<ExplodingThing> explodingthings, FendeMex.Game.GameBoat.ingame_BoatManager boatmanager) {
			// Cleared at the start of every frame, whatever the state, so player projectiles never
			// hit this attack.
			enemyprojectile.CanBeHitWithPlayerProjectile = false;
			bool HitBoatThisFrame = false;
			enemyprojectile.UpdateAnimation(DeltaTime);
			if (!enemyprojectile.IsGoingUpwards) {
				// Update Component
				enemyprojectile.CanBeHitWithPlayerProjectile = false;
				m_AimProjectileDownComponent.UpdateAimProjectileDownComponent(DeltaTime, boatmanager.ingameboatpositioncontroller.boat.BoatPosition);
				enemyprojectile.CanBeHitWithPlayerProjectile = false;
				// When Hits
				if (m_AimProjectileDownComponent.HitTarget) {
					enemyprojectile.CanBeHitWithPlayerProjectile = false;
					HitBoatThisFrame = true;
					enemyprojectile.bActive = false;
				}
			} else {
				SetDownShot(enemyprojectile, boatmanager);
			}
			// The deletion flag is set after the branch, once per hit frame; the return value
			// reports the same hit.
			if (HitBoatThisFrame) {
				m_AimProjectileDownComponent.FlagForDeletion = true;
			}
			return HitBoatThisFrame;
		}

		public override void PreDrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
			if (enemyprojectile.IsGoingUpwards) {
				enemyprojectile.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false, false, 1, 0, 0);
			}
		}

		public override void DrawEnemyProjectile(SpriteBatch pointspritebatch, EnemyProjectile enemyprojectile, Vector2 BoatLocation) {
			if (!enemyprojectile.IsGoingUpwards) {
				// Example: with scale 1.5 and m_Flipped set, the scale vector is (-1.5, 1.5),
				// which mirrors the sprite left-to-right at the same size.
				float nscale = enemyprojectile.scale;
				if (m_Flipped) {
					nscale = -nscale;
				}
				enemyprojectile.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, enemyprojectile.vLocation + BoatLocation, new Vector2(nscale, enemyprojectile.scale) , enemyprojectile.Rotation);
			}
		}

		/// <summary>
		/// Fades and tints the sprite, resets both indices to -1, and releases the aim component.
		/// </summary>
		public override void OnDestroy(EnemyProjectile enemyprojectile) {
			enemyprojectile.SetAlpha(true, 0.2f, 1, 0);
			enemyprojectile.SetAllColours(1, 0, 0);
			m_FireDisplacementIndex = -1;
			m_DragonIndex = -1;
			m_AimProjectileDownComponent.FlagForDeletion = true;
		}
		#endregion
	}
}
