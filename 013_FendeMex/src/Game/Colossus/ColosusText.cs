/*
 * Returns the localized speech for a guardian, keyed by reward index and by whether this is the
 * intro or the defeat scene. Intro lines are chosen at random from fixed localization ids: three
 * options for indexes 0 to 2 and two options for indexes 3 to 15. Each defeat scene has one fixed
 * line per index. Any index outside 0 to 15 falls through every case and gets the single-space
 * default, so the caller always receives a non-null string. The text depends only on these inputs
 * and the shared random generator; nothing is cached.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine.Localization;

namespace FendeMex.Game.Colossus
{
	class ColosusText
	{


		static internal string GetColosusText(int RewardIndex, bool IsForGuardianDefeat)
		{
			// The default returned for an unknown reward index; a single space rather than empty
			// text.
			string GuardianText = " ";

			// Rolled inside each case, so the random generator is only advanced for a known index.
			int PresetType = 0;

			switch (RewardIndex)
			{
				case 0: //General Terms - Enemy Camp
					// Next's upper bound is exclusive, so this gives 0, 1 or 2, one per intro line
					// below.
					PresetType = Game1.Rnd.Next(0, 3);
					// Intro text when false; the defeat text is a single line and ignores the
					// roll.
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								GuardianText = Localization.GetText(358);
								break;
							case 1:
								GuardianText = Localization.GetText(359);
								break;
							case 2:
								GuardianText = Localization.GetText(360);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(361);
					}
					break;

				case 1: //cegipolis
					PresetType = Game1.Rnd.Next(0, 3);
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								GuardianText = Localization.GetText(362);
								break;
							case 1:
								GuardianText = Localization.GetText(363);
								break;
							case 2:
								GuardianText = Localization.GetText(364);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(365);
					}
					break;
				case 2: //Darka wee
					PresetType = Game1.Rnd.Next(0, 3);
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								GuardianText = Localization.GetText(366);
								break;
							case 1:
								GuardianText = Localization.GetText(367);
								break;
							case 2:
								GuardianText = Localization.GetText(368);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(369);
					}
					break;
				case 3: //Fjaskmorth
					// From here on, the bound of 2 gives 0 or 1, so these indexes have only two
					// intro lines.
					PresetType = Game1.Rnd.Next(0, 2);
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								GuardianText = Localization.GetText(370);
								break;
							case 1:
								GuardianText = Localization.GetText(371);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(372);
					}
					break;
				case 4://Meadboro
					PresetType = Game1.Rnd.Next(0, 2);
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								GuardianText = Localization.GetText(373);
								break;
							case 1:
								GuardianText = Localization.GetText(374);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(375);
					}
					break;
				case 5://Gripehorn
					PresetType = Game1.Rnd.Next(0, 2);
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								GuardianText = Localization.GetText(376);
								break;
							case 1:
								GuardianText = Localization.GetText(377);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(378);
					}
					break;
				case 6://greens
					PresetType = Game1.Rnd.Next(0, 2);
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								GuardianText = Localization.GetText(379);
								break;
							case 1:
								GuardianText = Localization.GetText(380);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(381);
					}
					break;
				case 7://skumpvik
					PresetType = Game1.Rnd.Next(0, 2);
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								// These ids are the same as index 6, so indexes 6 and 7 show the
								// same lines.
								GuardianText = Localization.GetText(379);
								break;
							case 1:
								GuardianText = Localization.GetText(380);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(381);
					}
					break;
				case 8://urdmai
					PresetType = Game1.Rnd.Next(0, 2);
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								GuardianText = Localization.GetText(385);
								break;
							case 1:
								GuardianText = Localization.GetText(386);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(387);
					}
					break;
				case 9: //vastdalair
					PresetType = Game1.Rnd.Next(0, 2);
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								GuardianText = Localization.GetText(388);
								break;
							case 1:
								GuardianText = Localization.GetText(389);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(390);
					}
					break;
				case 10://anvrug
					PresetType = Game1.Rnd.Next(0, 2);
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								GuardianText = Localization.GetText(391);
								break;
							case 1:
								GuardianText = Localization.GetText(392);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(393);
					}
					break;
				case 11://nursehampnir
					PresetType = Game1.Rnd.Next(0, 2);
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								GuardianText = Localization.GetText(394);
								break;
							case 1:
								GuardianText = Localization.GetText(395);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(396);
					}
					break;
				case 12://jokulsarfjall
					PresetType = Game1.Rnd.Next(0, 2);
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								GuardianText = Localization.GetText(397);
								break;
							case 1:
								GuardianText = Localization.GetText(398);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(399);
					}
					break;
				case 13://orfaros
					PresetType = Game1.Rnd.Next(0, 2);
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								GuardianText = Localization.GetText(400);
								break;
							case 1:
								GuardianText = Localization.GetText(401);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(402);
					}
					break;
				case 14://gofdavik
					PresetType = Game1.Rnd.Next(0, 2);
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								GuardianText = Localization.GetText(403);
								break;
							case 1:
								GuardianText = Localization.GetText(404);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(405);
					}
					break;
				case 15://strykurtune
					PresetType = Game1.Rnd.Next(0, 2);
					if (IsForGuardianDefeat == false)
					{
						switch (PresetType)
						{
							case 0:
								GuardianText = Localization.GetText(406);
								break;
							case 1:
								GuardianText = Localization.GetText(407);
								break;
						}
					}
					else
					{
						GuardianText = Localization.GetText(408);
					}
					break;

			}


			// Each id is looked up at call time, so the string follows the active localization.
			return GuardianText;

		}

	}
}
