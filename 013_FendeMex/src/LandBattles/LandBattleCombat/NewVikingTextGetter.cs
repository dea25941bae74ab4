/*
 * Picks the short speech-bubble text that a newly spawned viking says. The limiter is created on
 * first use and kept in a static field, so its repeat tracking carries over across calls.
 */
using SEngine.Objects;

namespace FendeMex.LandBattles.LandBattleCombat
{
	class NewVikingTextGetter
	{
		static RandomizeRepeatLimiter randomizerForSpawnText;
		internal static string GetnewVikingSpawnedIntroString()
		{
			string texttoreturn = "!";

			// Created lazily once and shared by all callers.
			if (randomizerForSpawnText == null)
			{
				randomizerForSpawnText = new RandomizeRepeatLimiter(11, 11);
			}
			int index = randomizerForSpawnText.GetNextIndex(Game1.Rnd);
			switch (index)
			{
				case 0:
					texttoreturn = "  !  ";
					break;
				case 1:
					texttoreturn = " **#! ";
					break;
				case 2:
					texttoreturn = "War!";
					break;
				case 3:
					texttoreturn = " Hi! ";
					break;
				case 4:
					texttoreturn = " GO! ";
					break;
				case 5:
					texttoreturn = " Yes ";
					break;
				case 6:
					texttoreturn = "READY!";
					break;
				case 7:
					texttoreturn = "  ?  ";
					break;
				case 8:
					texttoreturn = "  :)  ";
					break;
				case 9:
					texttoreturn = "  :(  ";
					break;
				case 10:
					texttoreturn = "  :O(  ";
					break;
				case 11:
					texttoreturn = "Zerg!";
					break;
			}

			// Any index outside the cases returns the "!" default.
			return texttoreturn;
		}
	}
}
