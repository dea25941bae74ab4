/*
 * Gives the player's line for the options character: picked index 0 yields text 2542, and any
 * other index yields an empty string.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PixelCharacter;
using SEngine;
using SEngine.Buttons;
using SEngine.Localization;
using SEngine.Objects;
using FendeMex.TownMenu;
using FendeMex.TownMenu.Options.owls;

namespace FendeMex.VikingCharacters.VillagePeople.Options
{
	internal class OptionsLadyText
	{
		private static RandomizeRepeatLimiter randomizerForText;

		internal static string GetPlayerTextforOptionsLady()
		{
			// The limiter is static and built only on the first call, then reused by every later
			// call.
			if (randomizerForText == null)
			{
				randomizerForText = new RandomizeRepeatLimiter(1, 1);
			}
			var Result = "";
			int nextIndex = randomizerForText.GetNextIndex(Game1.Rnd);
			switch (nextIndex)
			{
				case 0:
					Result = Localization.GetText(2542);
					break;
			}

			return Result;
		}
	}
}
