/*
 * Picks the ant-hill boss's cutscene lines from localized text. Usually this is one of eight
 * single lines. About one time in thirty, the pick is replaced by a fixed four-line exchange.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
	class AntHillBoss
	{
		internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
		{
			texttosay = new List<string>();
			bool IGCHappens = true;
			// Next(0, 8) gives 0 to 7, and each value has its own case below.
			int WhatCutScene = Game1.Rnd.Next(0, 8);
			if (IGCHappens)
			{

				switch (WhatCutScene)
				{
					case 0:
						texttosay.Add(SEngine.Localization.Localization.GetText(1191));
						break;
					case 1:
						texttosay.Add(SEngine.Localization.Localization.GetText(1192));
						break;
					case 2:
						texttosay.Add(SEngine.Localization.Localization.GetText(1193));
						break;
					case 3:
						texttosay.Add(SEngine.Localization.Localization.GetText(1194));
						break;
					case 4:
						texttosay.Add(SEngine.Localization.Localization.GetText(1195));
						break;
					case 5:
						texttosay.Add(SEngine.Localization.Localization.GetText(1196));
						break;
					case 6:
						texttosay.Add(SEngine.Localization.Localization.GetText(1197));
						break;
					case 7:
						texttosay.Add(SEngine.Localization.Localization.GetText(1198));
						break;
				}
			}
			// With a 1-in-30 roll, the single line is discarded and the longer dialogue is used
			// instead.
			if (Game1.Rnd.Next(0, 30) == 0)
			{
				texttosay = new List<string>();
				texttosay.Add(SEngine.Localization.Localization.GetText(1199));
				texttosay.Add(SEngine.Localization.Localization.GetText(1200));
				texttosay.Add(SEngine.Localization.Localization.GetText(1201));
				texttosay.Add(SEngine.Localization.Localization.GetText(1202));
			}

			// Every path adds at least one line, so the result here is true.
			return texttosay.Count > 0;
		}
	}
}
