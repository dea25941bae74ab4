/*
 * Decides which weapons fly as thrown projectiles and computes the launch velocity, gravity and
 * flight time for a player projectile so it meets a moving target. AimProjectile works in a frame
 * aligned with the line to the target, where it matches the target's sideways drift. It then
 * replaces the vertical velocity so the arc under gravity reaches the predicted intercept just as
 * the lifetime runs out. All results are written straight into the projectile's fields.
 */
using System;
using FendeMex.Weapons;
using Microsoft.Xna.Framework;
using FendeMex.Utility;

namespace FendeMex.Game.PlayerProjectileSystem
{
	internal class PlayerProjectileUtility
	{
		/// <summary>
		/// True for weapons thrown as projectiles; None and any unlisted weapon return false.
		/// </summary>
		public static bool Check_ThrowableWeapon(Weapon weaponType)
		{
			// Every listed case falls through to the single return true, so a newly added Weapon
			// value counts as non-throwable until it is added here.
			switch (weaponType)
			{
				case Weapon.BattleAxe:
				case Weapon.Dagger:
				case Weapon.ShortBow:
				case Weapon.LongBow:
				case Weapon.Hammer:
				case Weapon.IronSword:
				case Weapon.Mace:
				case Weapon.Scimitar:
				case Weapon.Spear:
				case Weapon.SteelSword:
				case Weapon.Zweihander:
				case Weapon.LeafSpear:
				case Weapon.Glaive:
				case Weapon.Atgeir:
				case Weapon.BlackAxe:
				case Weapon.Skeggox:
				case Weapon.PurpleAxe:
				case Weapon.ButterflyAxe:
				case Weapon.TornadoAxe:
				case Weapon.ArrowSword:
				case Weapon.SquareHiltSword:
				case Weapon.BlackWhiteSword:
				case Weapon.SilverBow:
				case Weapon.WoodenBow:
				case Weapon.DragonBow:
				case Weapon.CrossGoldBow:
				case Weapon.BlueMace:
				case Weapon.Tenderiser:
				case Weapon.EV_RainbowSpear:
				case Weapon.EV_BlueSpear:
				case Weapon.EV_DarkHammer:
				case Weapon.EV_ForkSpear:
				case Weapon.EV_GreenHammer:
				case Weapon.EV_DinoAxe:
				case Weapon.Gacha_GoldenLance:
				case Weapon.Gacha_AmethystBlade:
				case Weapon.Gacha_ObsidianReaver:
				case Weapon.Gacha_SunstoneHammer:
				case Weapon.Pincer:
				case Weapon.EV_VirgosAxe:
				case Weapon.EV_CrystalIceBlade:
				case Weapon.Gacha_WindRazor:
				case Weapon.Gacha_Thorns:
				case Weapon.PET_Fireball:
				case Weapon.LB_Stone:
				case Weapon.LB_CannonBall:
				case Weapon.LB_FarmTools:
				case Weapon.LB_FireArrow:
				case Weapon.LB_GoldenArrow:
				case Weapon.LB_SandWormSpit:
				case Weapon.LB_GoldenLance:
				case Weapon.LB_Horn:
				case Weapon.LB_Mud:
				case Weapon.LB_BombCannon:
				case Weapon.LB_PurpleFlame:
				case Weapon.LB_SpearKnife:
				case Weapon.LB_BlueKnightWeapons:
				case Weapon.LB_RedKnightWeapons:
				case Weapon.LB_Skull:
				case Weapon.LB_Sting:
				case Weapon.LB_EskimoHarpoons:
				case Weapon.LB_Feather:
				case Weapon.LB_Club:
				case Weapon.LB_GoldCannonBall:
				case Weapon.LB_BlueFireBall:
				case Weapon.LB_FireBall:
				case Weapon.LB_ShrineWeapons:
				case Weapon.LB_GoldenCommanderWeapon:
				case Weapon.LB_TreeBranch:
				case Weapon.LB_DwarfHammer:
				case Weapon.LB_Mushroom:
				case Weapon.PET_GreenFireball:
				case Weapon.PET_PurpleBatAttack:
				case Weapon.PET_ResidentEyeAttack:
				case Weapon.PET_FairyDust:
				case Weapon.PET_FireDust:
				case Weapon.PET_UmbraAttack:
				case Weapon.PET_Feather:
				case Weapon.PET_Heart:
				case Weapon.EV_Roses:
				case Weapon.LB_PoopMud:
					return true;

				case Weapon.None:
				default:
					return false;
			}
		}

		/// <summary>
		/// Expects the projectile's speed range and mass already loaded and vLocation at the launch
		/// point, since every step below reads them.
		/// </summary>
		public static void AimProjectile(Vector2 targetLocation, Vector2 targetVelocity, PlayerProjectile playerProjectile)
		{
			//----------------AIMING CODE-------------------//
			//Get a random launch speed
			float projectileSpeed = UtilityFunction.GetRandomFloatRange(playerProjectile.m_ProjectileData.m_MinSpeed, playerProjectile.m_ProjectileData.m_MaxSpeed);

			//Get direction to target
			Vector2 toTarget = targetLocation - playerProjectile.vLocation;

			//Save length (for velocity calculations)
			float toTargetMagnitude = toTarget.Length();

			//Normalize
			toTarget.Normalize();

			//Calculate acuteTargetAngle
			Vector2 tangentVector = new Vector2(-toTarget.Y, toTarget.X);

			//=====Velocity Calculations=====
			//Target Velocity
			Vector2 relevantTargetVelocity = new Vector2(Vector2.Dot(targetVelocity, tangentVector), Vector2.Dot(targetVelocity, toTarget));

			//Initial Velocity (in tangent space)
			float horizontalVelocity = (float)Math.Sqrt((projectileSpeed * projectileSpeed) - (relevantTargetVelocity.X * relevantTargetVelocity.X));
			// X keeps the target's velocity across the line so the sideways drift cancels, and the
			// rest of the speed goes along the line. For example, speed 10 with a sideways
			// component of 6 leaves sqrt(100 - 36) = 8 toward the target. If the sideways
			// component exceeds the speed, Math.Sqrt returns NaN.
			Vector2 initialProjectileVelocity = new Vector2(relevantTargetVelocity.X, horizontalVelocity);

			//Check - can we make it? 
			float difference = initialProjectileVelocity.Y - relevantTargetVelocity.Y; //see if the target is moving faster than the projectile

			//math
			float targetTravelTime = toTargetMagnitude / difference;

			//Convert to Normal Space
			playerProjectile.m_Velocity = (initialProjectileVelocity.X * tangentVector) + (initialProjectileVelocity.Y * toTarget);

			//=====Acceleration Calculations======
			//in the y only
			float gravity = 9.7f;//on the y only
			// Gravity acts on Y only and scales with mass: a mass of 2 gives 19.4, and a mass of 0
			// gives no acceleration, so the path becomes a straight line.
			playerProjectile.m_Acceleration.X = 0f;
			playerProjectile.m_Acceleration.Y = gravity * playerProjectile.m_ProjectileData.m_Mass;

			//======Life Calculations=======
			//A. Find intercept of Target
			Vector2 intercept = targetLocation + (targetTravelTime * targetVelocity);

			//B. Toitntercept
			Vector2 toIntercept = intercept - playerProjectile.vLocation;

			//TimeOffset
			//should be adding force *0.5 *1*(tiempo^2) known as tof (time of fligh)
			float tof = (toIntercept.Y - ((0.5f * playerProjectile.m_Acceleration.Y) * (targetTravelTime * targetTravelTime))) / targetTravelTime;

			//YV2
			playerProjectile.m_Velocity.Y = tof;

			// Lifetime is the meeting time. A stationary target 100 units away at speed 10 gives
			// 100 / 10 = 10, and a zero or negative closing difference makes it infinite or
			// negative. The Y velocity set above solves y = v*t + 0.5*a*t^2 for v, so Y lands on
			// the intercept at that time, while X keeps its tangent-space value.
			playerProjectile.m_ProjectileData.m_LifeTime = targetTravelTime;
			// Facing follows the sign of the final horizontal velocity, and exactly zero counts as
			// facing right.
			if (playerProjectile.m_Velocity.X < 0f)
			{
				playerProjectile.m_ProjectileData.m_IsFacingRight = false;
			}
			else
			{
				playerProjectile.m_ProjectileData.m_IsFacingRight = true;
			}
		}
	}
}
