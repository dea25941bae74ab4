/*
 * Picks the bar character's spoken lines from localized text. It uses one lazily created repeat
 * limiter per pool, so the closed-shop and intro pools keep separate histories for the rest of the
 * run. The intro pick is replaced by a fixed Valentines line while that event flag is on.
 */
using SEngine.Localization;
using SEngine.Objects;

namespace FendeMex.VikingCharacters.VillagePeople.BarLady
{
    internal class BarLadyIntroText
    {
        /// <summary>
        /// Static, so this history is shared by every bar character instance.
        /// </summary>
        private static RandomizeRepeatLimiter randomizerForText;
        private static RandomizeRepeatLimiter randomizerForClosed;

        internal static string GetClosedShopText()
        {
	        if(randomizerForClosed == null)
	        {
		        randomizerForClosed = new RandomizeRepeatLimiter(5, 5);
	        }
	        // The initial value never survives: the default case assigns text 2600 to index 4 and
	        // to any other index the limiter returns.
	        string Result = " ";
	        int nextIndex = randomizerForClosed.GetNextIndex(Game1.Rnd);
	        switch (nextIndex)
	        {
		        case 0:
			        Result = Localization.GetText(2596);
			        break;
		        case 1:
			        Result = Localization.GetText(2597);
			        break;
		        case 2:
			        Result = Localization.GetText(2598);
			        break;
		        case 3:
			        Result = Localization.GetText(2599);
			        break;
		        default:
			        Result = Localization.GetText(2600);
			        break;
	        }

	        return Result;
        }
        
        internal static string GetTextForBarLadyIntro()
        {
	        if(randomizerForText == null)
	        {
		        randomizerForText = new RandomizeRepeatLimiter(10, 10);
	        }
	        string Result = " ";
	        // The limiter advances on every call, even when the Valentines override below discards
	        // its pick.
	        int nextIndex = randomizerForText.GetNextIndex(Game1.Rnd);
	        switch (nextIndex)
	        {
		        case 0:
			        Result = Localization.GetText(2601);
			        break;
		        case 1:
			        Result = Localization.GetText(2602);
			        break;
		        case 2:
			        Result = Localization.GetText(2603);
			        break;
		        case 3:
			        Result = Localization.GetText(2604);
			        break;
		        case 4:
			        Result = Localization.GetText(2605);
			        break;
		        case 5:
			        Result = Localization.GetText(2606);
			        break;
		        case 6:
			        Result = Localization.GetText(2607);
			        break;
		        case 7:
			        Result = Localization.GetText(2608);
			        break;
		        case 8:
			        Result = Localization.GetText(2609);
			        break;
		        // Index 9 and any unmatched index fall here, so Result is always a localized line
		        // at this point.
		        default:
			        Result = Localization.GetText(2610);
			        break;
	        }
	        
	        if(GameFlags.IsValentines) {
		        // Next(0, 5) returns 0 to 4, and each value is matched below, so during Valentines
		        // the line is always one of these five, chosen without the repeat limiter; for
		        // example, a roll of 2 gives the pet meal line.
		        nextIndex = Game1.Rnd.Next(0, 5);
		        switch (nextIndex)
		        {
			        case 0:
				        Result =
					        "I love pets, pets are better than people right!?";
				        break;
			        case 1:
				        Result =
					        "Animals are full of love all the time, they don't even care when it's valentines.";
				        break;
			        case 2:
				        Result =
					        "I cook a special meal for my pets on Valentines to show them how much I care.";
				        break;
			        case 3:
				        Result =
					        "Doves are apparently romantic, but I think the heart beater is the most romantic animal of all. I hope it isn't extinct in the future.";
				        break;
			        case 4:
				        Result =
					        "I feel that the town is alive with good feelings this week. Why not share those feelings with the people you care about, and even those you don't.";
				        break;

		        }
	        }
	        
	        return Result;
        }
    }
}
