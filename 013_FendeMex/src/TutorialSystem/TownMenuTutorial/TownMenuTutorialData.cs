/*
 * Supplies the dialogue cues for a town tutorial step. Only Introduction has cues, two lines
 * spoken by TutorialGuy. Every other step gets an empty array, which SetShot treats as already
 * finished.
 */
using FendeMex.VikingCharacters.VillagePeople;

using SEngine.Localization;
namespace FendeMex.TutorialSystem.TownMenuTutorial
{
	class TownMenuTutorialData
	{
		public TownMenuTutorialData()
		{

		}



		internal static TutorialCue[] GetTutorialText(ActiveTownTutorial towntutorial)
		{
			TutorialCue[] cuesheeet = new TutorialCue[0];

			switch(towntutorial)
			{
				case ActiveTownTutorial.Introduction:
                    cuesheeet = new TutorialCue[2];
                    cuesheeet[0] = new TutorialCue(Localization.GetText(LocalizationTownMenu.introtutorial1), VillagePeoplePerson.TutorialGuy);
					cuesheeet[1] = new TutorialCue(Localization.GetText(LocalizationTownMenu.introtutorial2), VillagePeoplePerson.TutorialGuy);
                    break;
			}

			return cuesheeet;
		}

	}
}
