/*
 * Behaviour for the Saviour pet. On top of the base weapon loop, it bobs with its own oscillator,
 * adds a horizontal offset driven by a float lerper started in the constructor, and updates and
 * draws a SaviourTextBox. Each update rebuilds AdditionalOffsetForPet from the oscillator before
 * adding the lerp value, so the offset never accumulates across frames. The base then fires from
 * the combined position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.Game;
using FendeMex.Weapons;
using FendeMex.Pets.InGame.PetComponents;
using FendeMex.Pets.InGame.PetDataStuff;

namespace FendeMex.Pets.InGame
{
	namespace PetBehaviours
	{
		internal class SaviourBehaviour : PetBahaviourBase
		{
			LerpHandler_Float lerper;
			SaviourTextBox textbox;
			public SaviourBehaviour(Weapon weapontouse, float _ReloadTime, float _RateOfFire, int _AmmoCapacity, Vector2 _OffsetForFiring, PetPowerPack petpower) : base(weapontouse, _ReloadTime, _RateOfFire, _AmmoCapacity, _OffsetForFiring, petpower)
			{
				lerper = new LerpHandler_Float();
				dualsin = new DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f, Game1.Rnd.Next(20, 50) * 0.01f, TownMenu.SceneData.PixelScale * 3, TownMenu.SceneData.PixelScale * 3);
				textbox = new SaviourTextBox();
				BringOnSaviour();

			}

			public void BringOnSaviour()
			{
				// Calling this again restarts the lerper, whose Value feeds only the X offset in
				// the update.
				lerper.SetLerp(true, -400, 0, 2f);
			}

			public override void UpdatePetBahaviourBase(float DeltaTime, Game.PlayerProjectileSystem.ProjectileManager projectilemanager, Game.EnemyAttacks.EnemyAttackManager enemyattackmanager, Game.GameBoat.ingame_BoatManager ingameboatmanager, Vector2 ParentPetPosition)
			{
				dualsin.UpdateDualSinOscillator(DeltaTime);
				AdditionalOffsetForPet = dualsin.CurrentOffset;

				lerper.UpdateLerpHandler(DeltaTime);
				AdditionalOffsetForPet.X += lerper.Value;

				base.UpdatePetBahaviourBase(DeltaTime, projectilemanager, enemyattackmanager, ingameboatmanager, ParentPetPosition);

				textbox.UpdateSaviourTextBox(DeltaTime);
			}

			public override void DrawPetBahaviourBase(SpriteBatch pointspritebatch, Vector2 PositionInWorldSpace)
			{
				// Only the text box is drawn here; the position passed in is the anchor for the
				// text box.
				textbox.DrawSaviourTextBox(pointspritebatch, PositionInWorldSpace);
			}
		}
	}
}
