/*
 * Chooses the boat yard keeper's greeting. A static RandomizeRepeatLimiter, created on first use
 * and shared across calls, picks one of twenty localized lines, and early in the game that limiter
 * may be swapped for one built with smaller arguments. Later checks overwrite the pick in order: a
 * seasonal Valentine's line when that flag is set, then fixed localized lines for a player on
 * their first raid with one or two seats built, so the last matching rule wins. A separate method
 * returns the closed-shop line.
 */
using Microsoft.Xna.Framework;
using SEngine.Localization;
using SEngine.Objects;

namespace FendeMex.VikingCharacters.CharacterManager.ShopKeepers.BoatYard
{
    class BoatYardGuyIntroText
    {


		internal static string GetClosedShopText()
		{
			return Localization.GetText(2543);
		}
		
		/// <summary>
		/// Static, so any swap made below persists for later calls.
		/// </summary>
		static RandomizeRepeatLimiter randomizerForIntroText;
		
		internal static string GetMainIntroText(Player player)
		{
			string BoatYardText = "";
			if(randomizerForIntroText == null)
			{
			randomizerForIntroText = new RandomizeRepeatLimiter(20, 20);
			}
			// While fewer than 10 raids have been attempted, a limiter whose Age array is longer
			// than 10 is replaced with one built with (8, 8). From the tenth raid on, whichever
			// limiter exists is kept, so the swap is never undone.
			if(player.stats.TotalRaidsAttempted < 10)
			{
				if(randomizerForIntroText.Age.Length > 10)
				{
				randomizerForIntroText = new RandomizeRepeatLimiter(8, 8);
				}
			}
			// An index is drawn and the limiter advanced even when a later rule overwrites the
			// text.
			int mywordfresult =  randomizerForIntroText.GetNextIndex(Game1.Rnd);
			switch(mywordfresult)
			{
				case  0:
				BoatYardText = Localization.GetText(2544);
				break;
				case  1:
				BoatYardText = Localization.GetText(2545);
				break;
				case 2:
				BoatYardText = Localization.GetText(2546);
				break;
				case 3:
				BoatYardText = Localization.GetText(2547);
				break;
				case 4:
				BoatYardText = Localization.GetText(2548);
				break;
				case 5:
				BoatYardText = Localization.GetText(2549);
				break;
				case 6:
				BoatYardText = Localization.GetText(2550);
				break;
				case 7:
				BoatYardText = Localization.GetText(2551);
				break;
				case  8:
				BoatYardText = Localization.GetText(2552);
				break;
				case  9:
				BoatYardText = Localization.GetText(2553);
				break;
				case  10:
				BoatYardText = Localization.GetText(2554);
				break;
				case  11:
				BoatYardText = Localization.GetText(2555);
				break;
				case  12:
				BoatYardText = Localization.GetText(2556);
				break;
				case  13:
				BoatYardText = Localization.GetText(2557);
				break;
				case  14:
				BoatYardText = Localization.GetText(2558);
				break;
				case  15:
				BoatYardText = Localization.GetText(2559);
				break;
				case  16:
				BoatYardText = Localization.GetText(2560);
				break;
				case  17:
				BoatYardText = Localization.GetText(2561);
				break;
				case  18:
				BoatYardText = Localization.GetText(2562);
				break;
				case  19:
				BoatYardText = Localization.GetText(2563);
				break;
				

			}
			// Replaces the pick with one of six hard-coded lines; the draw from Game1.Rnd selects
			// among cases 0 to 5, and any other value keeps the earlier text.
			if(GameFlags.IsValentines)
			{
				mywordfresult = Game1.Rnd.Next(0,6);
				switch(mywordfresult)
				{
					case  0:
					BoatYardText ="I have been building boats for as long as I can remember, but I often wish I could find someone who shares my love for boat building! we could make beautiful boats together.";
					break;
					case  1:
					BoatYardText ="Do you have a special someone? If so why not skip a raid and take them out on a sunset cruise in one of my boats! I like to think that my boats can be used for more than just raiding towns.";
					break;
					case 2:
					BoatYardText ="I think boats are as beautiful as the most beautiful people in the world. While everyone seems to think I should share my life with another person, I am pretty OK devoting my life to perfecting my boat crafting! Love doesn't always have to be for a person, so long as we feel passion in our lives.";
					break;
					case 3:
					BoatYardText ="Love is in every boat I make, I want my customers to feel the care and affection I put into each ship I make. Without that passion what would be the point?";
					break;
					case 4:
					BoatYardText ="The trees seem to have regrown as cherry blossoms, which is great. I will cut some down and make better boats than ever! cherry is a beautiful wood to work with.";
					break;
					case 5:
					BoatYardText ="I feel like the boats I make represent one of life's many journeys. I quite like taking journeys alone because people can't accept my possibly overbearing love for boat making.";
					break;


				}
			}
			// Applied last, so it overrides both the random and the Valentine's text. Example:
			// TotalRaidsAttempted 1 with SeatsBuilt 2 always returns text 2565. The boat data at
			// index 0 is only read when exactly one raid has been attempted, because && stops at
			// the first false test.
			if(player.stats.TotalRaidsAttempted == 1 &&  player.boatdatamanager.playerboatdata[0].SeatsBuilt == 1)
			{
				BoatYardText = Localization.GetText(2564);
			}
			if(player.stats.TotalRaidsAttempted == 1 &&  player.boatdatamanager.playerboatdata[0].SeatsBuilt == 2)
			{
				BoatYardText = Localization.GetText(2565);
			}
			
			return BoatYardText;
		}
	}
}
