/*
 * Picks one of six localized cut-scene lines for this unit. In one of the six outcomes, the line
 * is built from two texts with the current local hour formatted into the second. The lines return
 * through a new ref list with a non-empty flag.
 */
using System;
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class CastleKnights01
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            texttosay = new List<string>();

            bool shoulddosomething = true;
            // This gives 0 to 5. Values 0 to 4 hit the numbered cases and 5 takes default.
            int randomnum = Game1.Rnd.Next(0, 6);
            if (shoulddosomething)
            {
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1157));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1158));

                            break;
                        }
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1159));

                            break;
                        }

                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1160));
                            break;
                        }
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1161));

                            break;
                        }
                    default:
                        {
                            // DateTime.Now.Hour is the local clock hour, from 0 to 23.
                            int hour = DateTime.Now.Hour;
                            // The first text is prepended unchanged. The second is used as a
                            // composite format string whose only argument is the hour, so at 14:30
                            // the value 14 is what gets formatted in.
                            texttosay.Add(SEngine.Localization.Localization.GetText(1162) + String.Format(SEngine.Localization.Localization.GetText(1163), hour));

                            break;
                        }
                }
            }
            // Each case adds one line, so the result is true.
            return texttosay.Count > 0;
        }
    }
}
