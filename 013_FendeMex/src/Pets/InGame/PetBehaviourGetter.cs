/*
 * Picks and builds the behaviour for a pet type. Stats come from PetData.GetPetPower for the level
 * and player; Saviour gets a SaviourBehaviour and every other type gets a
 * GenericFlyingEnemyBehaviour.
 */
using Microsoft.Xna.Framework;
using SEngine.Objects;
using FendeMex.Weapons;
using FendeMex.Pets.InGame.PetDataStuff;

namespace FendeMex.Pets.InGame
{
	namespace PetBehaviours
	{
		internal class PetBehaviourGetter
		{

			static internal PetBahaviourBase GetbehaviourThePetType(PETTYPE pettype, Weapon weapontouse, int PetLevel, Player player)
			{

				PetPowerPack petpower = PetData.GetPetPower(pettype, PetLevel, player);

				switch (pettype)
				{
					case PETTYPE.Saviour:

						// The (20, 2) firing offset is later multiplied by PixelScale inside
						// PetWeaponHandler.
						SaviourBehaviour returnvals = new SaviourBehaviour(weapontouse, petpower.ReleoadTime, petpower.RateOfFire, petpower.AmmoCapcity, new Vector2(20, 2), petpower);
						return returnvals;
					default:

						GenericFlyingEnemyBehaviour genericreturnval = new GenericFlyingEnemyBehaviour(weapontouse, petpower.ReleoadTime, petpower.RateOfFire, petpower.AmmoCapcity, new Vector2(20, 2), petpower);
						return genericreturnval;
				}
			}
		}
	}
}
