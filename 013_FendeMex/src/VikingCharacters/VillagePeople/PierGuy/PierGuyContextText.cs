/*
 * Picks the player's reply to the pier character from localized texts 2492 to 2517, one per index
 * 0 to 25, through a repeat limiter created on the first call.
 */
using SEngine.Localization;
using SEngine.Objects;

namespace FendeMex.VikingCharacters.VillagePeople.PierGuy
{
	internal class PierGuyContextText
	{
		/// <summary>
		/// Static, so its repeat history is shared by every call for the rest of the run.
		/// </summary>
		private static RandomizeRepeatLimiter randomizerForText;
	internal static string GetPlayerText0()
	{
		if (randomizerForText == null)
		{
			randomizerForText = new RandomizeRepeatLimiter(26, 26);
		}
		// Returned empty if the limiter gives an index outside 0 to 25, since the switch has no
		// default.
		string text = "";
		// Each call advances the limiter.
		int nextIndex = randomizerForText.GetNextIndex(Game1.Rnd);
		switch (nextIndex)
		{
		case 0:
			text = Localization.GetText(2492);
			break;
		case 1:
			text = Localization.GetText(2493);
			break;
		case 2:
			text = Localization.GetText(2494);
			break;
		case 3:
			text = Localization.GetText(2495);
			break;
		case 4:
			text = Localization.GetText(2496);
			break;
		case 5:
			text = Localization.GetText(2497);
			break;
		case 6:
			text = Localization.GetText(2498);
			break;
		case 7:
			text = Localization.GetText(2499);
			break;
		case 8:
			text = Localization.GetText(2500);
			break;
		case 9:
			text = Localization.GetText(2501);
			break;
		case 10:
			text = Localization.GetText(2502);
			break;
		case 11:
			text = Localization.GetText(2503);
			break;
		case 12:
			text = Localization.GetText(2504);
			break;
		case 13:
			text = Localization.GetText(2505);
			break;
		case 14:
			text = Localization.GetText(2506);
			break;
		case 15:
			text = Localization.GetText(2507);
			break;
		case 16:
			text = Localization.GetText(2508);
			break;
		case 17:
			text = Localization.GetText(2509);
			break;
		case 18:
			text = Localization.GetText(2510);
			break;
		case 19:
			text = Localization.GetText(2511);
			break;
		case 20:
			text = Localization.GetText(2512);
			break;
		case 21:
			text = Localization.GetText(2513);
			break;
		case 22:
			text = Localization.GetText(2514);
			break;
		case 23:
			text = Localization.GetText(2515);
			break;
		case 24:
			text = Localization.GetText(2516);
			break;
		case 25:
			text = Localization.GetText(2517);
			break;
		}
		// For example, index 7 returns text 2499: the text number is always 2492 plus the index.
		return text;
	}
}
}
