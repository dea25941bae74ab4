/*
 * Pairs one line of tutorial text with the village person who speaks it.
 */
using FendeMex.VikingCharacters.VillagePeople;

namespace FendeMex.TutorialSystem.TownMenuTutorial
{
	class TutorialCue
	{
		public string Text;
		public VillagePeoplePerson vikingvillageperson;

		public TutorialCue(string text, VillagePeoplePerson villageperson)
		{
			Text = text;
			vikingvillageperson = villageperson;
		}
	}
}
