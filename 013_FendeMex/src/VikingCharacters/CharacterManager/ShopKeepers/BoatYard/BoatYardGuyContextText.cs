/*
 * Supplies the boat yard's dialogue strings: a randomly picked player line asking to shop, and a
 * stepped series of localized hint lines. The player line's index comes from a
 * RandomizeRepeatLimiter kept in a static field and created on first use, so its state carries
 * across calls. The hint series keeps no state of its own; it relies on the caller passing the
 * same Index variable by reference on each call.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine.Localization;
using SEngine.Objects;

namespace FendeMex.VikingCharacters.CharacterManager.ShopKeepers.BoatYard
{
    class BoatYardGuyContextText
    {

		/// <summary>
		/// Shared by every call and created on first use, so the limiter's history lasts for the
		/// whole run.
		/// </summary>
		static RandomizeRepeatLimiter randomizerForText;
	

		internal static string GetPlayerText0()
		{
			if(randomizerForText == null)
			{
			randomizerForText = new RandomizeRepeatLimiter(23, 23);
			}
			string PlayerText = "";
			int mywordfresult =  randomizerForText.GetNextIndex(Game1.Rnd);
			// The switch handles indices 0 through 22; any index without a matching case returns
			// the empty string set above.
			switch(mywordfresult)
			{
				case  0:
				PlayerText = "Hi There! I'd like to browse your shop.";
				break;

				case  1:
				PlayerText ="Sell me stuff!";
				break;
				
				case 2:
				PlayerText ="I am feeling nautical, perhaps I can afford something for my boat.";
				break;
				
				case 3:
				PlayerText ="Hello, I'd like to browse your Norse goods, not to be confused with Norse Gods.";
				break;
				case 4:
				PlayerText ="I would like to look at your inventory of things that are too expensive for me to buy.";
				break;
				
				case 5:
				PlayerText ="I want to buy things from you! I would rather steal them, but the game doesn't have an option for that";
				break;
				
				case 6:
				PlayerText ="Please sell me things!";
				break;
				case 7:
				PlayerText ="I wish my boat was better, perhaps you can sell me something?";
				break;
				case 8:
				PlayerText ="I want to browse your wares oh master boat builder of the viking age!";
				break;
				case  9:
				PlayerText = "I want to browse your shop, I probably won't buy anything, I just want to make you get out of your seat.";
				break;
				case  10:
				PlayerText = "You sell boats, I buy boats, what you got?";
				break;
				case  11:
				PlayerText = "If I had a better boat, I'd be able to sail further! can I look in your shop?";
				break;
				case  12:
				PlayerText = "Why are you the only boat store in town? I can't shop around for better deals, just you wait until the internet is invented, then you'll have to rethink your business model.";
				break;
				case  13:
				PlayerText = "I am ready to invest in a new upgrade for my attack vessel.";
				break;
				case  14:
				PlayerText = "I would like to purchase a boat upgrade, for my boat, to use for boating.";
				break;
				case  15:
				PlayerText = "Can you sell me something?";
				break;
				case  16:
				PlayerText = "Can I look at what you have?";
				break;
				case  17:
				PlayerText = "I want to buy stuff from you, because I always need more and more stuff.";
				break;
				case  18:
				PlayerText = "can I inspect your inventory?";
				break;
				case  19:
				PlayerText = "I would like to consider buying something from you.";
				break;
				case  20:
				PlayerText = "can I peek inside your shop?";
				break;
				case  21:
				PlayerText = "Can I look at the purchasing system user interface please?";
				break;
				case  22:
				PlayerText = "boats! boats! boats! what else do you have?";
				break;

			}
			return PlayerText;
		}

		/// <summary>
		/// Turns the caller's Index into one hint line and then advances it. Index 1 to 5 maps to
		/// 2590 to 2594, any value above 5 gives 2595 and sets ThisWasLastEntry, and anything else,
		/// such as 0 or a negative value, keeps 2589. Example: starting at 0, seven calls return
		/// 2589 through 2595, and the flag is set on the seventh call, when Index is 6.
		/// </summary>
		internal static string GetHintText(ref int Index, Player player, ref bool ThisWasLastEntry)
		{
			string InstructionText = Localization.GetText(2589);
			if(Index == 1)
			{
			InstructionText = Localization.GetText(2590);
			}
			if(Index == 2)
			{
			InstructionText = Localization.GetText(2591);
			}
			if(Index == 3)
			{
			InstructionText = Localization.GetText(2592);
			}
			if(Index == 4)
			{
			InstructionText = Localization.GetText(2593);
			}
			if(Index == 5)
			{
			InstructionText = Localization.GetText(2594);
			}
			if(Index > 5)
			{
				// The flag is only set here and never cleared, so the caller must reset it before
				// starting a new series.
				ThisWasLastEntry = true;
				InstructionText = Localization.GetText(2595);
			}
			
			// Incremented on every path, including the last entry, so Index always ends one past
			// the value just used.
			Index +=1;
			return InstructionText;
		}
	}
}
