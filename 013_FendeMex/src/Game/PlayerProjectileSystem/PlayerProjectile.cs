using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Utility;
using FendeMex.Weapons;
using SEngine;
using System.Collections.Generic;
using FendeMex.BeachBattle;
using FendeMex.BeachBattle.Barricade;
using FendeMex.TownMenu;
using FendeMex.HeroInfo;
using FendeMex.LandBattles;
using FendeMex.Game.ParticleSystems;
using FendeMex.Audio;

namespace FendeMex.Game.PlayerProjectileSystem
{
	/// <summary>
	/// A thrown weapon whose state is kept as bit flags in m_Flag; see PlayerProjectileState.
	/// </summary>
	internal class PlayerProjectile : AnimatedGameObject
	{
		internal static void CheckProjectileIsNotUnderground_AndKillIt(PlayerProjectile projectile)
		{
			//Gets him if close to ground already DURING the shot!
			if (projectile.vLocation.Y > 0 && projectile.Enemy_Target_UID <= 0)//if not deal with land battle
			{
				projectile.m_Flag = (uint)PlayerProjectileState.DEAD;
			}
			
		}

		//START Dead: 8	Hit Water: 2	Hit Target: 4
		public bool Get_HasHitOcean()
		{
			return UtilityFunction.CheckFlagExist(m_Flag, (uint)PlayerProjectileState.HAS_HIT_OCEAN);
		}

		public float Get_WaterLine()
		{
			return m_WaterLineY;
		}

		public bool Get_IsDead()
		{
			return UtilityFunction.CheckFlagExist(m_Flag, (uint)PlayerProjectileState.DEAD);
		}

		public bool Get_HasHitTarget()
		{
			return UtilityFunction.CheckFlagExist(m_Flag, (uint)PlayerProjectileState.HAS_HIT_TARGET);
		}


			//END Dead: 8	Hit Water: 2	Hit Target: 4

		public enum PlayerProjectileState//I will just use this
		{
			/// <summary>
			/// Values are powers of two so several states can be combined in m_Flag.
			/// </summary>
			NONE = 0,
			SHOOTING = 1,
			HAS_HIT_OCEAN = 2,
			HAS_HIT_TARGET = 4,
			DEAD = 8,
			AIMED_AT_ENEMY_VEHICLE = 16,//if false, means aimed at small projectile
		}

		public bool TargetAtVehicle
		{
			get
			{
				return UtilityFunction.CheckFlagExist(m_Flag, (uint)PlayerProjectileState.AIMED_AT_ENEMY_VEHICLE);
			}
		}

		public bool TargetAtEnemyProjectile
		{
			get
			{
				// True whenever the vehicle flag is missing, including before aiming.
				return !UtilityFunction.CheckFlagExist(m_Flag, (uint)PlayerProjectileState.AIMED_AT_ENEMY_VEHICLE);
			}
		}

		public ProjectileData m_ProjectileData;
		public ContrailEmitterData m_ContrailEmitterData;
		public Vector2 m_Velocity;
		public Vector2 m_Acceleration;
		public Weapon m_projectileWeaponType;
		public ProjectileBehavior m_ProjectileBehavior;
		public List<ParticleSystemController> m_ParticleSystemControllerList;
		public uint m_Flag;
		public bool WillKillEnemy;
		public int Enemy_Target_UID;//only for land battle
		public float OverrideDamgeWithThis;

		private float m_CountDown = 0f;
		private float m_waterLineOffset = 10f;
		private float m_WaterLineY = 10f;
		private GameObject m_Target = null;

		public PlayerProjectile()
		{
			WillKillEnemy = false;
			m_ProjectileData = new ProjectileData();
			m_ContrailEmitterData = new ContrailEmitterData();
			m_ParticleSystemControllerList = new List<ParticleSystemController>();

			ResetProjectile();
		}

		private void ResetProjectile()
		{
			Enemy_Target_UID = -1;
			m_Acceleration = Vector2.Zero;
			m_Velocity = Vector2.Zero;

			m_ProjectileData.m_TargetIndex = -1;
			m_ProjectileData.m_TargetSubIndex = -1;
		}

		public void SetUp_Projectile(Weapon weaponType, float WaterLineOffset)
		{
			m_Flag = 0;
			ResetProjectile();
			ProjectileLoader.LoadProjectileData(this, weaponType);
			m_projectileWeaponType = weaponType;
			SetAlpha(false, 0f, 1f, 1f);
			SetColours(false, 0f, 1f, 1f, 1f, 1f, 1f, 1f);
			// The water line is fixed at the spawn height plus the offset, so this must come after
			// vLocation is set.
			m_WaterLineY = vLocation.Y + WaterLineOffset;
			m_ProjectileData.m_LifeTime = 0f;
			m_Target = null;

			PlayFireProjectileSound(weaponType);
		}

		private void PlayFireProjectileSound(Weapon weaponType)
		{
			SoundEffectsManager.PlaySpecificSound(SoundEffectType.Generic_PlayerAttackStart);
		}

		public void AimProjectile(Vector2 targetLocation, Vector2 targetVelocity, int targetIndex = -1, GameObject target = null, int targetSubIndex = -1, float _OverrideDamge = -1f)
		{
			OverrideDamgeWithThis = _OverrideDamge;
			//ID Reference for projectile will just be done in the Behaviour

			UtilityFunction.AddFlag(ref m_Flag, (uint)PlayerProjectileState.SHOOTING);
			m_ProjectileData.m_TargetIndex = targetIndex;
			m_ProjectileData.m_TargetSubIndex = targetSubIndex;
			// Velocity, gravity and lifetime are set here, so OnSpawnProjectile sees the aimed
			// values.
			PlayerProjectileUtility.AimProjectile(targetLocation, targetVelocity, this);
			m_ProjectileBehavior.OnSpawnProjectile(this);

			// Only targets with an index are kept; without one the hit test in the update never
			// runs.
			if (targetIndex != -1)
			{
				m_Target = target;
			}
		}

		/// <summary>
		/// Return a value on whether the target is gone. if at least 0, means just target die here
		/// </summary>
		public int UpdatePlayerProjectile(float deltaTime, Vector2 boatLocation, bool IsForBarricade = false)
		{
			int ReturnZeroIfNotRemoveTarget = -1;

			// m_LifeTime counts down the flight time from aiming; reaching zero is treated as
			// arrival at the target.
			m_ProjectileData.m_LifeTime -= deltaTime;


			m_ProjectileBehavior.UpdateBehavior(deltaTime, this, boatLocation);

			UpdateColours(deltaTime);


			if(m_Target!=null)//Beach battle related
			{
				// Hits only once, because HAS_HIT_TARGET blocks a second hit, and only while the
				// target is still active.
				if (m_ProjectileData.m_LifeTime <= 0 && m_ProjectileData.m_TargetIndex != -1 && !UtilityFunction.CheckFlagExist(m_Flag, (uint)PlayerProjectileState.HAS_HIT_TARGET) && m_Target.bActive == true)
				{
					DoHit();
					ReturnZeroIfNotRemoveTarget = m_ProjectileData.m_TargetIndex;
					//do shooting... as a normal projectile DO NOT delete the target till the projectile hit it's statement.
				}
			}
			else if(IsForBarricade == true && BarricadeLifeRemainingCounter.BarricadeHealth > 0)
			{
				if (m_ProjectileData.m_LifeTime <= 0 && m_ProjectileData.m_TargetIndex != -1 && !UtilityFunction.CheckFlagExist(m_Flag, (uint)PlayerProjectileState.HAS_HIT_TARGET) )
				{
					DoHit();
					ReturnZeroIfNotRemoveTarget = 0;//queue the animation. We will queue the animation for 0 AT least to test out things. Deduct Health will placed at PlayerEyeBlocker.cs
					//do shooting... as a normal projectile DO NOT delete the target till the projectile hit it's statement.
				}
			}
			


			// Ocean contact clears every other flag, so a shot that already hit its target loses
			// HAS_HIT_TARGET and DEAD here.
			if (vLocation.Y > m_WaterLineY && !UtilityFunction.CheckFlagExist(m_Flag, (uint)PlayerProjectileState.HAS_HIT_OCEAN) && Enemy_Target_UID <= 0)
			{
				m_Flag = 0;
				UtilityFunction.AddFlag(ref m_Flag, (uint)PlayerProjectileState.HAS_HIT_OCEAN);
				// Adds the boat position so a boat-relative position becomes world space before
				// the splash.
				DetachFromBoat(boatLocation); // this is so that wont detach the ocean
				m_ProjectileBehavior.OnHit_Ocean(this);
			}

			// A faded-out projectile is marked dead, so behaviours end a shot by fading it.
			if (fAlpha <= 0f)
			{
				UtilityFunction.AddFlag(ref m_Flag, (uint)PlayerProjectileState.DEAD);
			}

			if(m_Target!=null)
			{
				// Drops the target link once it is inactive so later frames cannot hit it.
				if (m_ProjectileData.m_TargetIndex != -1 && !m_Target.bActive)
				{
					m_ProjectileData.m_TargetIndex = -1;
					m_ProjectileData.m_TargetSubIndex = -1;
				}
			}

			return ReturnZeroIfNotRemoveTarget;
		}

		private void DoHit()
		{
			UtilityFunction.AddFlag(ref m_Flag, (uint)PlayerProjectileState.HAS_HIT_TARGET);
			// SHOOTING is cleared in the same step so the shot is no longer shown as in flight.
			UtilityFunction.RemoveFlag(ref m_Flag, (uint)PlayerProjectileState.SHOOTING);//Added so that will not display ... outuseless
			UtilityFunction.AddFlag(ref m_Flag, (uint)PlayerProjectileState.DEAD);
		}

		public void DetachFromBoat(Vector2 boatLocation)
		{
			if (m_ProjectileData.m_AttachToBoat)
			{
				vLocation += boatLocation;
				m_ProjectileData.m_AttachToBoat = false;
			}
		}

		public void Delete()
		{
			// Stops and flags every attached emitter before the list is emptied; the emitters are
			// not removed here.
			if (m_ParticleSystemControllerList != null)
			{
				for (int i = 0; i < m_ParticleSystemControllerList.Count; i++)
				{
					m_ParticleSystemControllerList[i].StopEmission();
					m_ParticleSystemControllerList[i].m_FlagForDeletion = true;
				}

				m_ParticleSystemControllerList.Clear();
			}
		}

		public void DrawPlayerProjectile(SpriteBatch pointspritebatch, Vector2 boatLocation)
		{
			float iScaleX = SceneData.PixelScale;

			// A negative X scale mirrors the sprite for leftward throws.
			if (!m_ProjectileData.m_IsFacingRight)
			{
				iScaleX *= -1;
			}

			Vector2 offset = Vector2.Zero;

			if (m_ProjectileData.m_AttachToBoat)
			{
				offset = boatLocation;
			}

			WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, true, new Vector2(iScaleX, SceneData.PixelScale), true, false, true, true, 1f, offset.X, offset.Y);
		}
	}
}
