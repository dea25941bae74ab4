using System;
using PixelCharacter;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using FendeMex.VikingCharacters;
using FendeMex.Game.World;
namespace FendeMex.BeachBattle.Barricade
{
	class BeachMobGenerator
	{
		internal static List<PixelCharacter.Character> GetMobForCurrentTown(FendeMex.Game.World.Data.TownName town, int Wave)
		{

			List<PixelCharacter.Character> vikings = new List<Character> ();
			// the number of smashable obstructions per level inclreases by 2000 each time a player passes a wave ,defined in this function
			int barricadeSmash = BarricadeSmashData.GetDefaultBarricadeSmashCounter(town,Wave);
			// the number of people that walk across varies		
			int maxGuysToAdd=Math.Min(40,barricadeSmash);
			// The count is capped at 40 and kept within 10 below that cap. For a cap of 40, the
			// minimum is 30; Random.Next excludes the maximum, so 30 to 39 villagers are made.
			int minGuysToAdd= Math.Max(maxGuysToAdd / 2, maxGuysToAdd - 10);
			// the number of villagers that come out is at least in half as big as the total possible number
			int amountOfVikingsToAdd =Game1.Rnd.Next(minGuysToAdd,maxGuysToAdd);
			for (int i = 0; i < amountOfVikingsToAdd; i++) {
				vikings.Add (GetGuyForThisTown (town, Wave));
			}
			// villagers run at faster speed, so the player can start the battle earlier
			for (int i = 0; i < vikings.Count; i++) 
			{
				// Each villager gets a random speed between 500 and 599.
				vikings[i].WalkSpeed=Game1.Rnd.Next(500,600);
			}
		
			return vikings;
		}
		private static Character GetGuyForThisTown(FendeMex.Game.World.Data.TownName town, int Wave)
		{
			//randomizes the town clothes 
			Character retVal =VikingCharacters.GetViking.GetFullyRandomisedVillager (3, true);

			retVal.bActive = true;
			return retVal;
		}
	}
}
