/*
 * Gives a pet a bobbing motion on top of the shared weapon behaviour. Each frame the oscillator is
 * advanced and its current offset replaces AdditionalOffsetForPet. Only then does the base update
 * run the weapon, so shots leave from the bobbed position rather than the parent position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Objects;
using FendeMex.Weapons;
using FendeMex.Pets.InGame.PetDataStuff;

namespace FendeMex.Pets.InGame
{
	namespace PetBehaviours
	{
		internal class GenericFlyingEnemyBehaviour:PetBahaviourBase
		{
			public GenericFlyingEnemyBehaviour(Weapon weapontouse, float _ReloadTime, float _RateOfFire, int _AmmoCapacity, Vector2 _OffsetForFiring, PetPowerPack petpower) : base(weapontouse, _ReloadTime, _RateOfFire, _AmmoCapacity, _OffsetForFiring , petpower)
			{
				// Rnd.Next(20, 50) yields 20 to 49, so both first arguments fall between 0.20 and
				// 0.49, giving each pet its own motion.
				dualsin = new DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f, Game1.Rnd.Next(20, 50) * 0.01f, TownMenu.SceneData.PixelScale * 3, TownMenu.SceneData.PixelScale * 3);
			}

			public override void UpdatePetBahaviourBase(float DeltaTime, Game.PlayerProjectileSystem.ProjectileManager projectilemanager,  Game.EnemyAttacks.EnemyAttackManager enemyattackmanager, Game.GameBoat.ingame_BoatManager ingameboatmanager, Vector2 ParentPetPosition)
			{
				dualsin.UpdateDualSinOscillator(DeltaTime);
				AdditionalOffsetForPet = dualsin.CurrentOffset;
				base.UpdatePetBahaviourBase(DeltaTime, projectilemanager, enemyattackmanager, ingameboatmanager, ParentPetPosition);
			}
		}
	}
}
