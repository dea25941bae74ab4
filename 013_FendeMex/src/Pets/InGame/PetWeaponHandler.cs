/*
 * Holds two pet helpers. PetWeaponHandler runs a pet's firing loop each frame: it refills ammo
 * after a reload delay, fires a projectile while the shared target flag allows it, and spaces
 * shots by the rate of fire. SaviourTextBox shows a one-time speech line through an invisible
 * pixel character while the Saviour is active and the town-select flag is raised.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.GameBoat;
using FendeMex.Game.PlayerProjectileSystem;
using FendeMex.Weapons;
using FendeMex.Pets.InGame.PetDataStuff;

namespace FendeMex.Pets.InGame
{
	namespace PetComponents
	{
		internal class PetWeaponHandler
		{
			public Weapon thisPetsWeaponType;
			public float ReloadTime, RateOfFire;
			public int AmmoCapacity;

			public int Ammo;
			Vector2 OffsetForFiring;
			float ReloadTimer, FireTimer;
			float Damage;
			public PetWeaponHandler(float _ReloadTime, float _RateOfFire, int _AmmoCapacity, Weapon weapon, Vector2 _OffsetForFiring, PetPowerPack petpower)
			{
				Damage = petpower.Damage;
				// Ammo starts full, and ReloadTimer and FireTimer start at 0, so the first frame
				// on which firing is allowed fires at once.
				ReloadTime = _ReloadTime; RateOfFire = _RateOfFire; AmmoCapacity = _AmmoCapacity; Ammo = AmmoCapacity; thisPetsWeaponType = weapon;
				OffsetForFiring = _OffsetForFiring;

				OffsetForFiring *= TownMenu.SceneData.PixelScale;
			}

			public void UpdatePetWeaponHandler(float DeltaTime, ProjectileManager projectilemanager, EnemyAttackManager enemyattackmanager, ingame_BoatManager ingameboatmanager, Vector2 ParentPetPosition)
			{
				///do we have ammo
				if (Ammo < AmmoCapacity)
				{
					// The magazine refills all at once. Because each shot resets ReloadTimer to
					// ReloadTime, with ReloadTime 3 and RateOfFire 0.8 the full magazine returns
					// only 3 seconds after the last shot. This clock also keeps running while
					// firing is blocked.
					ReloadTimer -= DeltaTime;
					if (ReloadTimer < 0)
					{
						Ammo = AmmoCapacity;
					}
				}


				if (Game.EnemyAttacks.Projectiles.TargetCalculator.SOmethingCanBeHitWithAProjectile && !Game.TownAttackIcon.TownAttackIconManager.SaviourForceTownSelectNow)
				{
					FireTimer -= DeltaTime;
					if (FireTimer < 0 && Ammo > 0)
					{
						// Shots leave from the pet position plus the PixelScale-scaled offset and
						// carry the boat's current velocity and this pet's damage.
						projectilemanager.FireProjectile(ParentPetPosition + OffsetForFiring, enemyattackmanager.projectiles, true, ingameboatmanager.ingameboatpositioncontroller.velocity, thisPetsWeaponType,-200,10, Damage);
						FireTimer = RateOfFire;

						Ammo--;
						ReloadTimer = ReloadTime;

					}
					else
					{

					}
				}
				else
				{
					// Clearing the timer while firing is blocked means the first frame after the
					// block fires immediately, if ammo remains.
					FireTimer = 0;
				}
			}
		}
		internal class SaviourTextBox
		{
			PixelCharacter.Character TalkingPerson;
			bool Speaking;
			public SaviourTextBox()
			{
				Speaking = false;
				TalkingPerson = new PixelCharacter.Character(new Rectangle(1023, 0, 1, 1), Game1.Rnd, 0f, 25f, 1f, false, 4, 0.08f);//invisivble
				TalkingPerson.WillWorldOffsetDraw = true;
			}

			public void UpdateSaviourTextBox(float DeltaTime)
			{
				// Speaking is set once and never cleared, so the line starts only the first time
				// both conditions hold for this instance. After that the text just keeps updating
				// while the conditions hold.
				if (InGamePetManager.SaviourIsActive && Game.TownAttackIcon.TownAttackIconManager.SaviourForceTownSelectNow)
				{
					if (!Speaking)
					{
						Speaking = true;
						TalkingPerson.SayThis(AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.LeftUp, AssetContainer.TextBoxTextSize, GetPhoenixText(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
					}

					TalkingPerson.UpdateText(DeltaTime);
				}

			}

			public void DrawSaviourTextBox(SpriteBatch pointspritebatch, Vector2 PositionOfBird)
			{

				if (Speaking)
				{
					// The (70, -20) offset is added without PixelScale, unlike the firing offset.
					TalkingPerson.vLocation = PositionOfBird + new Vector2(70, -20);
					TalkingPerson.DrawCharacter(pointspritebatch, AssetContainer.SpriteSheet, AssetContainer.SpriteSheet, Vector2.Zero, true, true);
				}
			}

			string GetPhoenixText()
			{
				string returnval = SEngine.Localization.Localization.GetText(1314);
				return returnval;
			}
		}
	}
}
