/*
 * Gives the player's reply to the bar character: a lazily created repeat limiter picks an index, 0
 * yields text 2611, and any other index yields an empty string.
 */
using SEngine.Localization;
using SEngine.Objects;

namespace FendeMex.VikingCharacters.VillagePeople.BarLady
{
	internal class BarLadyContextText
	{
		private static RandomizeRepeatLimiter randomizerForText;

		internal static string GetPlayerText()
		{
			
			if (randomizerForText == null)
			{
				randomizerForText = new RandomizeRepeatLimiter(1, 1);
			}
			var Result = "";
			int nextIndex = randomizerForText.GetNextIndex(Game1.Rnd);
			switch (nextIndex)
			{
				case 0:
					Result = Localization.GetText(2611);
					break;
			}

			return Result;
		}
	}
}
