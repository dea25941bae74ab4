/*
 * Keeps a pool of player projectiles where the first m_CurrentIndex entries are live and the rest
 * are idle slots for reuse. FireProjectile picks a weapon from the throwable list built by
 * PopulateWeaponList. It aims at a random hittable enemy projectile, else at the first targetable
 * enemy vehicle, else at a random water point ahead of the origin. UpdateProjectileManager moves
 * live projectiles, applies hits and compacts dead ones out of the live range, then updates the
 * shared splash and contrail singletons that DrawProjectileManager also draws.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.EnemyAttacks.Explosions;
using FendeMex.Game.EnemyAttacks.EnemyVehicles;
using FendeMex.Game.WaterSplashSystem;
using FendeMex.Utility;
using FendeMex.Weapons;
using FendeMex.Game.EnemyAttacks;

namespace FendeMex.Game.PlayerProjectileSystem
{
	internal class ProjectileManager
	{
		/// <summary>
		/// The army is validated before its primary unit's attack damage is read into the static
		/// CurrentProjectileDamage, which every manager instance shares. The pool is then
		/// pre-filled with 256 idle projectiles.
		/// </summary>
		public ProjectileManager(Player player)
		{
			player.playerarmy.VallidateArmy(player);
			ProjectileManager.CurrentProjectileDamage = player.playerarmy.armyinBoat.PrimaryUnit.AttackDmg;
			this.m_ProjectileList = new List<PlayerProjectile>();
			this.m_WeaponSelectionList = new List<Vector2Int>();
			for (int i = 0; i < ProjectileManager.m_MaxProjectiles; i++)
			{
				this.m_ProjectileList.Add(new PlayerProjectile());
			}
		}

		/// <summary>
		/// Appends without clearing, so calling it twice duplicates entries and skews the random
		/// pick. Entries with X of -1 or a non-throwable weapon are skipped. If none qualify, one
		/// entry with X 51 is added so FireProjectile never draws from an empty list when no
		/// override weapon is given.
		/// </summary>
		public void PopulateWeaponList(List<Vector2Int> weaponList)
		{
			for (int i = 0; i < weaponList.Count; i++)
			{
				if (weaponList[i].X != -1)
				{
					Vector2Int weaponSlot = new Vector2Int(weaponList[i].X, weaponList[i].Y);
					if (PlayerProjectileUtility.Check_ThrowableWeapon((Weapon)weaponSlot.X))
					{
						this.m_WeaponSelectionList.Add(weaponSlot);
					}
				}
			}
			if (this.m_WeaponSelectionList.Count == 0)
			{
				this.m_WeaponSelectionList.Add(new Vector2Int(51, 0));
			}
		}

		/// <summary>
		/// Reuses the first idle slot while the pool has one, otherwise appends a new projectile.
		/// Both paths increment m_CurrentIndex so live entries stay contiguous. With 256 slots all
		/// live, the next call grows the list to 257.
		/// </summary>
		private PlayerProjectile CreateProjectile(Vector2 origin, Weapon weaponType, float WaterLineOffset)
		{
			if (this.m_CurrentIndex < this.m_ProjectileList.Count)
			{
				PlayerProjectile playerProjectile = this.m_ProjectileList[this.m_CurrentIndex];
				playerProjectile.vLocation = origin;
				playerProjectile.SetUp_Projectile(weaponType, WaterLineOffset);
				this.m_CurrentIndex++;
				return playerProjectile;
			}
			PlayerProjectile newProjectile = new PlayerProjectile();
			newProjectile.vLocation = origin;
			newProjectile.SetUp_Projectile(weaponType, WaterLineOffset);
			this.m_ProjectileList.Add(newProjectile);
			this.m_CurrentIndex++;
			return newProjectile;
		}

		/// <summary>
		/// Swap-remove: with 5 live and deletedIndex 1, the count drops to 4 and slot 1 swaps with
		/// slot 4. The dead projectile lands in the idle region, and the order of the live ones is
		/// not kept.
		/// </summary>
		private void DeleteProjectile(int deletedIndex)
		{
			if (this.m_CurrentIndex > 0 && deletedIndex < this.m_CurrentIndex)
			{
				this.m_CurrentIndex--;
				this.m_ProjectileList[deletedIndex].Delete();
				UtilityFunction.SwapListElements<PlayerProjectile>(this.m_ProjectileList, deletedIndex, this.m_CurrentIndex);
			}
		}

		/// <summary>
		/// Picks uniformly among active enemy projectiles that can be hit, returning -1 when there
		/// are none.
		/// </summary>
		private int FindEnemyProjectileToFireAt(List<EnemyProjectile> enemyproj)
		{
			int result = -1;
			List<int> candidates = new List<int>();
			for (int i = 0; i < enemyproj.Count; i++)
			{
				if (enemyproj[i].bActive && enemyproj[i].CanBeHitWithPlayerProjectile)
				{
					candidates.Add(i);
				}
			}
			if (candidates.Count != 0)
			{
				int index = Game1.Rnd.Next(0, candidates.Count);
				result = candidates[index];
			}
			return result;
		}

		/// <summary>
		/// The Valentines flag replaces even an explicit OverrideWeapon. Damage is forwarded only
		/// when aiming at an enemy projectile, while the vehicle and water paths pass -1.
		/// </summary>
		public void FireProjectile(Vector2 Origin, List<EnemyProjectile> enemyproj, bool WillHit, float boatVelocity, Weapon OverrideWeapon = Weapon.None, float WaterSlpahHeightOffset = -200f, float WaterLineOffset = 10f, float Damage = -1f)
		{
			Weapon weaponType = OverrideWeapon;
			if (OverrideWeapon == Weapon.None)
			{
				weaponType = (Weapon)this.m_WeaponSelectionList[Game1.Rnd.Next(0, this.m_WeaponSelectionList.Count)].X;
			}
			if (GameFlags.IsValentines)
			{
				if (Game1.Rnd.Next(0, 2) == 0)
				{
					weaponType = Weapon.EV_Roses;
				}
				else
				{
					weaponType = Weapon.PET_Heart;
				}
			}
			AttackDefenitionCalculator.GetAttackData();
			int targetIndex = this.FindEnemyProjectileToFireAt(enemyproj);
			EnemyProjectile enemyProjectile = null;
			bool noTarget = true;
			if (targetIndex != -1)
			{
				enemyProjectile = enemyproj[targetIndex];
				Vector2 aimOffset = Vector2.Zero;
				// A shot meant to miss is aimed 75 units above or below the target, with each side
				// chosen half the time.
				if (!WillHit)
				{
					int missDirection = Game1.Rnd.Next(0, 2);
					aimOffset = new Vector2(0f, 75f);
					if (missDirection == 0)
					{
						aimOffset *= -1f;
					}
				}
				PlayerProjectile playerProjectile = this.CreateProjectile(Origin, weaponType, WaterLineOffset);
				playerProjectile.AimProjectile(enemyProjectile.vLocation + aimOffset, enemyProjectile.DirectionNormalized * enemyProjectile.Speed, targetIndex, enemyProjectile, -1, Damage);
				noTarget = false;
			}
			else if (EnemyVehicleManager.Singleton.ListSize > 0)
			{
				targetIndex = -1;
				EnemyVehicleContainer enemyVehicleContainer = null;
				EnemyVehicle enemyVehicle = null;
				int vehicleIndex = -1;
				// Stops at the first targetable container and searches its vehicles from last to
				// first for one that is targetable and not m_TrueDeath.
				for (int i = 0; i < EnemyVehicleManager.Singleton.ListSize; i++)
				{
					enemyVehicleContainer = EnemyVehicleManager.Singleton.m_EnemyVehicleContainerList[i];
					if (enemyVehicleContainer.CanBeTargeted)
					{
						targetIndex = i;
						for (int j = enemyVehicleContainer.m_EnemyVehicleList.Count - 1; j >= 0; j--)
						{
							if (enemyVehicleContainer.m_EnemyVehicleList[j].m_CanBeTargeted && !enemyVehicleContainer.m_EnemyVehicleList[j].m_TrueDeath)
							{
								enemyVehicle = enemyVehicleContainer.m_EnemyVehicleList[j];
								vehicleIndex = j;
								break;
							}
						}
						break;
					}
				}
				// If that container has no valid vehicle, noTarget stays true and the shot falls
				// through to random water.
				if (targetIndex != -1 && vehicleIndex != -1)
				{
					PlayerProjectile playerProjectile = this.CreateProjectile(Origin, weaponType, WaterLineOffset);
					playerProjectile.AimProjectile(enemyVehicle.vLocation + enemyVehicle.GetTargetAtOffset(), enemyVehicle.m_Velocity + enemyVehicle.m_VelocityOffset, targetIndex, enemyVehicle, vehicleIndex, -1f);
					UtilityFunction.AddFlag(ref playerProjectile.m_Flag, 16U);
					noTarget = false;
				}
			}
			if (noTarget)
			{
				PlayerProjectile playerProjectile = this.CreateProjectile(Origin, weaponType, WaterLineOffset);
				// Aims 150 units ahead of the origin at WaterSlpahHeightOffset height, jittered by
				// up to ±20 on X and ±10 on Y.
				playerProjectile.AimProjectile(this.GetRandomTargetLocation(new Vector2(40f, 20f), Origin + new Vector2(150f, WaterSlpahHeightOffset)), Vector2.Zero, -1, null, -1, -1f);
			}
		}

		/// <summary>
		/// Each axis gets an offset in [-range/2, range/2), so range (40, 20) gives X in [-20, 20)
		/// and Y in [-10, 10).
		/// </summary>
		private Vector2 GetRandomTargetLocation(Vector2 randomRange, Vector2 targetLocation)
		{
			Vector2 offset = new Vector2(-(0.5f * randomRange.X) + (float)Game1.Rnd.NextDouble() * randomRange.X, -(0.5f * randomRange.Y) + (float)Game1.Rnd.NextDouble() * randomRange.Y);
			targetLocation += offset;
			return targetLocation;
		}

		/// <summary>
		/// hitIndex indexes the vehicle container list or the enemy projectile list, depending on
		/// TargetAtVehicle.
		/// </summary>
		public void UpdateProjectileManager(float deltaTime, Vector2 boatLocation, List<EnemyProjectile> enemyprojectiles, ExplosionManager explosionmanager, Player player)
		{
			int projectileIndex = 0;
			while (projectileIndex < this.m_CurrentIndex)
			{
				int hitIndex = this.m_ProjectileList[projectileIndex].UpdatePlayerProjectile(deltaTime, boatLocation, false);
				if (hitIndex != -1)
				{
					if (this.m_ProjectileList[projectileIndex].TargetAtVehicle)
					{
						float damage = ProjectileManager.CurrentProjectileDamage;
						if (this.m_ProjectileList[projectileIndex].OverrideDamgeWithThis > -1f)
						{
							damage = this.m_ProjectileList[projectileIndex].OverrideDamgeWithThis;
						}
						// m_TargetSubIndex is the vehicle's position inside the container, set
						// when the shot was aimed.
						EnemyVehicleManager.Singleton.m_EnemyVehicleContainerList[hitIndex].VehicleTakeDamage(this.m_ProjectileList[projectileIndex].m_ProjectileData.m_TargetSubIndex, damage, boatLocation);
					}
					else
					{
						enemyprojectiles[hitIndex].HitThisProjectile(explosionmanager, enemyprojectiles, boatLocation, player, -1f, 1f, this.m_ProjectileList[projectileIndex].OverrideDamgeWithThis);
					}
				}
				// The index advances only when the projectile survives. A deletion swaps an
				// unprocessed live projectile into this slot, and that projectile is updated in
				// the same pass.
				if (this.m_ProjectileList[projectileIndex].Get_IsDead())
				{
					this.DeleteProjectile(projectileIndex);
				}
				else
				{
					projectileIndex++;
				}
			}
			// Splashes and contrails update once per frame, after all projectiles have moved.
			WaterSplashManagerWorld.Singleton.UpdateWaterSplashManager(deltaTime);
			ContrailParticleManager.Singleton().UpdateContrailParticleManager(deltaTime);
		}

		/// <summary>
		/// Contrails are drawn beneath the projectiles and splashes on top of them.
		/// </summary>
		public void DrawProjectileManager(SpriteBatch pointspritebatch, Vector2 boatLocation)
		{
			ContrailParticleManager.Singleton().DrawContrailParticleManager(pointspritebatch);
			for (int i = 0; i < this.m_CurrentIndex; i++)
			{
				this.m_ProjectileList[i].DrawPlayerProjectile(pointspritebatch, boatLocation);
			}
			WaterSplashManagerWorld.Singleton.DrawWaterSplashManager(pointspritebatch);
		}

		/// <summary>
		/// Initial pool size, and the list can still grow past it.
		/// </summary>
		private const int m_MaxProjectiles = 256;

		internal static float CurrentProjectileDamage;

		private List<PlayerProjectile> m_ProjectileList;

		/// <summary>
		/// Number of live projectiles, which is also the index of the next slot to reuse.
		/// </summary>
		private int m_CurrentIndex;

		/// <summary>
		/// X holds the weapon id, and Y is carried along but not read here.
		/// </summary>
		private List<Vector2Int> m_WeaponSelectionList;
	}
}
