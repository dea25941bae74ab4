/*
 * Chooses the options character's intro line in three layers, each later one overwriting the
 * earlier. First comes a repeat-limited pick from localized texts 2519 to 2538. For a player with
 * no video views, a random one of texts 2539 to 2541 replaces it. During Valentines, a random one
 * of five fixed lines replaces everything, so a player with zero views during Valentines always
 * hears a Valentines line.
 */
using SEngine.Localization;
using SEngine.Objects;

namespace FendeMex.VikingCharacters.VillagePeople.Options
{
    internal class OptionsLadyIntroText
    {
        /// <summary>
        /// Static and created on the first call, so the repeat history is shared across calls for
        /// the rest of the run.
        /// </summary>
        private static RandomizeRepeatLimiter randomizerForIntroText;

        internal static string GetOptionsLadyIntroText(Player player)
        {
            // Stays empty if the limiter returns an index outside 0 to 19, because the switch has
            // no default and the later layers may not apply.
            string Result = "";
            if (randomizerForIntroText == null)
            {
                randomizerForIntroText = new RandomizeRepeatLimiter(10, 10);
            }
            // The limiter advances on every call, even when a later layer replaces the pick.
            int nextIndex = randomizerForIntroText.GetNextIndex(Game1.Rnd);
            switch (nextIndex)
            {
                case 0:
                    Result = Localization.GetText(2519);
                    break;
                case 1:
                    Result = Localization.GetText(2520);
                    break;
                case 2:
                    Result = Localization.GetText(2521);
                    break;
                case 3:
                    Result = Localization.GetText(2522);
                    break;
                case 4:
                    Result = Localization.GetText(2523);
                    break;
                case 5:
                    Result = Localization.GetText(2524);
                    break;
                case 6:
                    Result = Localization.GetText(2525);
                    break;
                case 7:
                    Result = Localization.GetText(2526);
                    break;
                case 8:
                    Result = Localization.GetText(2527);
                    break;
                case 9:
                    Result = Localization.GetText(2528);
                    break;
                case 10:
                    Result = Localization.GetText(2529);
                    break;
                case 11:
                    Result = Localization.GetText(2530);
                    break;
                case 12:
                    Result = Localization.GetText(2531);
                    break;
                case 13:
                    Result = Localization.GetText(2532);
                    break;
                case 14:
                    Result = Localization.GetText(2533);
                    break;
                case 15:
                    Result = Localization.GetText(2534);
                    break;
                case 16:
                    Result = Localization.GetText(2535);
                    break;
                case 17:
                    Result = Localization.GetText(2536);
                    break;
                case 18:
                    Result = Localization.GetText(2537);
                    break;
                case 19:
                    Result = Localization.GetText(2538);
                    break;
            }

            // Less than 1 means no views at all; a player with at least one view keeps the limiter
            // pick unless Valentines applies.
            if (player.stats.TotalVideoViews < 1)
            {
                // Next(0, 3) yields 0, 1 or 2, all matched, so this layer always replaces the pick
                // and bypasses the repeat limiter.
                nextIndex = Game1.Rnd.Next(0, 3);
                switch (nextIndex)
                {
                    case 0:
                        Result = Localization.GetText(2539);
                        break;
                    case 1:
                        Result = Localization.GetText(2540);
                        break;
                    case 2:
                        Result = Localization.GetText(2541);
                        break;
                }
            }
            
            if(GameFlags.IsValentines)
            {
	            // Next(0, 5) yields 0 to 4, all matched, and this check runs last, so it wins over
	            // both earlier layers.
	            nextIndex = Game1.Rnd.Next(0, 5);
	            switch (nextIndex)
	            {
		            case 0:
			            Result = "I have wings, but I am not a cupid. If I had arrows, I would use them to crush my enemies rather than spread a message of love.";
			            break;
		            case 1:
			            Result = "It's valentines, I wonder if I will get any cards? I don't really care either way."; 
			            break;
		            case 2:
			            Result = "If people give me gifts for valentines, I tend to destroy them as a symbol of how powerful my emotions are."; 
			            break;
		            case 3:
			            Result = "Because there are not very many women in this game, I tend to get overloaded with valentines gifts. You would hope that the raids would increase our gender diversity.";
			            break;
		            case 4:
			            Result = "Valentines day is almost upon us, being able to fly is a pretty good way of avoiding some of the weird guys that come after me.";
			            break;
		            
	            }
            }

            return Result;
        }
    }
}
