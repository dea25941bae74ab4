/*
 * Maps an owl button type to the options character's sub-screen line: Support gets text 2518, and
 * every other type gets an empty string.
 */
using SEngine.Localization;
using FendeMex.TownMenu.Options.owls;

namespace FendeMex.VikingCharacters.VillagePeople.Options
{
	internal class OptionsLadySubScreenText
	{
		internal static string GetOptionsLadyStringForSubScreen(OwlButtonType buttonType)
		{
			string Result = "";
			switch (buttonType)
			{
				case OwlButtonType.Support:
					Result = Localization.GetText(2518);
					break;
			}

			return Result;
		}
	}
}
