/*
 * Supplies the pier character's lines: five fixed localized lines for specific tutorial steps,
 * plus GetTextForBoatIntro, which builds the normal greeting in layers where each later step may
 * overwrite the earlier result. The layers are a repeat-limited base pick, a Songkran pick, a
 * Valentines line, a rare player-versus-player line, and finally tutorial-step lines. The RateGame
 * line also blocks dialogue buttons as a side effect. Both limiters are static and created lazily,
 * so their histories persist across calls.
 */
using SEngine.Localization;
using SEngine.Objects;
using FendeMex.TutorialSystem.TownMenuTutorial;

namespace FendeMex.VikingCharacters.VillagePeople.PierGuy
{
    internal class PierGuyIntroText
    {
        private static RandomizeRepeatLimiter randomizerForText;
        /// <summary>
        /// Only created the first time a call happens during Songkran.
        /// </summary>
        private static RandomizeRepeatLimiter randomizerForSpecialEventText;

        /// <summary>
        /// Each of these five fixed getters returns one localized line with no randomness; the pier
        /// character constructor picks among them by raid count and tutorial step.
        /// </summary>
        internal static string FirstText()
        {
	        return Localization.GetText(2449);

        }
        internal static string BuildSeatText()
        {
	        return Localization.GetText(2450);

        }

        internal static string MerchantText()
        {
	        return Localization.GetText(2451);

        }

        internal static string LandBattleIntro()
        {
	        return Localization.GetText(2452);

        }
        internal static string IntroduceColoPostRaid()
        {
	        return Localization.GetText(2453);

        }

        internal static string GetTextForBoatIntro(Player player)
        {
	        if(randomizerForText == null)
	        {
		        randomizerForText = new RandomizeRepeatLimiter(20, 20);
	        }

	        // While the player has fewer than 10 raids attempted, a limiter whose Age array is
	        // longer than 10 is swapped for a new RandomizeRepeatLimiter(10, 10), dropping its
	        // history. Only the null check above creates the 20-sized one, so after a swap the
	        // smaller limiter stays for the rest of the run, even past 10 raids.
	        if (player.stats.TotalRaidsAttempted < 10)
	        {
		        if (randomizerForText.Age.Length > 10)
		        {
			        randomizerForText = new RandomizeRepeatLimiter(10, 10);
		        }
	        }
	        // Stays a single space if the limiter returns an index outside 0 to 19, as this switch
	        // has no default.
	        string Result = " ";
	        // Indices 0 to 19 map to texts 2454 to 2473, each text number being 2454 plus the
	        // index.
	        int nextIndex = randomizerForText.GetNextIndex(Game1.Rnd);
	        switch (nextIndex)
	        {
		        case 0:
			        Result = Localization.GetText(2454);
			        break;
		        case 1:
			        Result = Localization.GetText(2455);
			        break;
		        case 2:
			        Result = Localization.GetText(2456);
			        break;
		        case 3:
			        Result = Localization.GetText(2457);
			        break;
		        case 4:
			        Result = Localization.GetText(2458);
			        break;
		        case 5:
			        Result = Localization.GetText(2459);
			        break;
		        case 6:
			        Result = Localization.GetText(2460);
			        break;
		        case 7:
			        Result = Localization.GetText(2461);
			        break;
		        case 8:
			        Result = Localization.GetText(2462);
			        break;
		        case 9:
			        Result = Localization.GetText(2463);
			        break;
		        case 10:
			        Result = Localization.GetText(2464);
			        break;
		        case 11:
			        Result = Localization.GetText(2465);
			        break;
		        case 12:
			        Result = Localization.GetText(2466);
			        break;
		        case 13:
			        Result = Localization.GetText(2467);
			        break;
		        case 14:
			        Result = Localization.GetText(2468);
			        break;
		        case 15:
			        Result = Localization.GetText(2469);
			        break;
		        case 16:
			        Result = Localization.GetText(2470);
			        break;
		        case 17:
			        Result = Localization.GetText(2471);
			        break;
		        case 18:
			        Result = Localization.GetText(2472);
			        break;
		        case 19:
			        Result = Localization.GetText(2473);
			        break;
	        }

	        // During Songkran the base pick is always replaced, since the default case covers
	        // index 12 and any other index.
	        if(GameFlags.IsSongkran)
	        {
		        if(randomizerForSpecialEventText == null)
		        {
			        randomizerForSpecialEventText = new RandomizeRepeatLimiter(13,13);
		        }

		        int nextIndex2 = randomizerForSpecialEventText.GetNextIndex(Game1.Rnd);
		        switch (nextIndex2)
		        {
			        case 0:
				        Result = Localization.GetText(2474);
				        break;
			        case 1:
				        Result = Localization.GetText(2475);
				        break;
			        case 2:
				        Result = Localization.GetText(2476);
				        break;
			        case 3:
				        Result = Localization.GetText(2477);
				        break;
			        case 4:
				        Result = Localization.GetText(2478);
				        break;
			        case 5:
				        Result = Localization.GetText(2479);
				        break;
			        case 6:
				        Result = Localization.GetText(2480);
				        break;
			        case 7:
				        Result = Localization.GetText(2481);
				        break;
			        case 8:
				        Result = Localization.GetText(2482);
				        break;
			        case 9:
				        Result = Localization.GetText(2483);
				        break;
			        case 10:
				        Result = Localization.GetText(2484);
				        break;
			        case 11:
				        Result = Localization.GetText(2485);
				        break;
			        default:
				        Result = Localization.GetText(2486);
				        break;

		        }

	        }
	        
	        if(GameFlags.IsValentines)
	        {
		        // Next(0, 10) yields 0 to 9, all matched, so during Valentines the line is always
		        // one of these ten, even when Songkran is on too.
		        nextIndex = Game1.Rnd.Next(0, 10);
		        switch (nextIndex)
		        {
			        case 0:
				        Result = "So, we are celebrating Valentines! Lets take our love to our enemies. I know we have to fight them because that's the design of the game, but at least we have good intentions right?";
				        break;
			        case 1:
				        Result =
					        "Valentines! I feel the romance in the air, or can I just smell you? Are you wearing a scent? Is that for a special someone? I think it's nice, but if I can smell it inside this game, you may well have overdone it a bit.";
				        break;
			        case 2:
				        Result =
					        "Do vikings even celebrate Valentines? The first link between love and St Valentine was a poem by Chaucer written in the 14th Century. Seeing as we exist in the 8th to 11th century, then this doesn't make a lot of sense!";
				        break;
			        case 3:
				        Result =
					        "I believe in a thing called love, just listen to the rhythm of your heart....";
				        break;
			        case 4:
				        Result =
					        "You know I heard in Japan, men get given gifts on Valentines, and they don't need to give anything in return until one month later. I wish I was japanese Today.";
				        break;
			        case 5:
				        Result =
					        "I have taken a viking to you.";
				        break;
			        case 6:
				        Result =
					        "You should hunt for Maria and Colo, they have a special romantic gift during this Valentines period.";
				        break;
			        case 7:
				        Result =
					        "For this was on seynt Volantynys day, Whan euery bryd comyth there to chese his make. That was the first ever romantic thing written about Valentines, Chaucer was terrible at spelling.";
				        break;
			        case 8:
				        Result =
					        "In the future, 190 million cards will be sent on Valentines in the USA every year, thats a lot of trees. I think the wood would be better spent on arrows for piercing the hearts of our loves ones.";
				        break;
			        case 9:
				        Result = "Do you like valentines day? On one side I want to be romantic, on the other I feel like romance shouldn't happen because of the date on a calendar... I am sure restaurants and card manufacturers are very happy though.";
				        break;
		        }
	        }
	        
	        // Players with at least one player-versus-player battle get text 2487 with a 1 in 20
	        // chance, when Next(0, 20) returns 0, overriding any event line above.
	        if (player.stats.PVPBattlesTotal > 0)
	        {
		        if (Game1.Rnd.Next(0, 20) == 0)
		        {
			        Result = Localization.GetText(2487);
		        }
	        }

	        // Tutorial lines come after every random layer, so they always win: with EquipWeapon
	        // active, text 2488 is returned even during Valentines with a lucky battle roll.
	        if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipWeapon)
	        {
		        Result = Localization.GetText(2488);
	        }
	        else if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowDaldania)
	        {
		        Result = Localization.GetText(2489);
	        }
	        else if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
	        {
		        Result = Localization.GetText(2490);
	        }
	       
	         
	        // This is a separate if, but the tutorial state holds one value, so at most one
	        // tutorial override applies; this one also blocks dialogue buttons on every call made
	        // during RateGame.
	        if(TownTutorialManager.activetowntutorial == ActiveTownTutorial.RateGame )
	        {
		        GameFlags.SetBlockDialogueButtons(true);
		        Result = Localization.GetText(2491);
	        }

	     return Result;
        }
    }
}
