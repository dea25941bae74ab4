/*
 * Base for in-game pet behaviours. It owns a PetWeaponHandler built from the given stats and, on
 * each update, hands it the parent position plus AdditionalOffsetForPet. Subclasses fill that
 * offset and create dualsin before calling the base update, because the base itself never creates
 * dualsin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Objects;
using FendeMex.Weapons;
using FendeMex.Pets.InGame.PetComponents;
using FendeMex.Pets.InGame.PetDataStuff;

namespace FendeMex.Pets.InGame
{
	namespace PetBehaviours
	{
		internal class PetBahaviourBase
		{
			public Vector2 AdditionalOffsetForPet;
			public DualSinOscillator dualsin;
			PetWeaponHandler petweaponhandler;

			public PetBahaviourBase(Weapon weapon, float _ReloadTime, float _RateOfFire, int _AmmoCapacity, Vector2 _OffsetForFiring, PetPowerPack petpower)
			{
				petweaponhandler = new PetWeaponHandler(_ReloadTime, _RateOfFire, _AmmoCapacity, weapon, _OffsetForFiring, petpower);
			}

			public virtual void UpdatePetBahaviourBase(float DeltaTime, Game.PlayerProjectileSystem.ProjectileManager projectilemanager, Game.EnemyAttacks.EnemyAttackManager enemyattackmanager, Game.GameBoat.ingame_BoatManager ingameboatmanager, Vector2 ParentPetPosition)
			{
				petweaponhandler.UpdatePetWeaponHandler(DeltaTime, projectilemanager, enemyattackmanager, ingameboatmanager, ParentPetPosition + AdditionalOffsetForPet);
			}

			/// <summary>
			/// Empty by default, so a subclass that does not override this draws nothing extra
			/// through this call.
			/// </summary>
			public virtual void DrawPetBahaviourBase(SpriteBatch pointspritebatch, Vector2 PositionInWorldSpace)
			{

			}
		}

	}
}
