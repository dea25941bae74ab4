/*
 * Picks one of six localized lines at random for this unit's cut scene. It passes the line back
 * through the ref list and returns whether the list is non-empty.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class GoldenCastleCommander
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            // Assigned before use, so the caller's original list is not changed.
            texttosay = new List<string>();

            bool shoulddosomething = true;
            // Random.Next excludes its upper bound, so values are 0 to 5. Values 0 to 4 match the
            // numbered cases and 5 falls to default.
            int randomnum = Game1.Rnd.Next(0, 6);
            if (shoulddosomething)
            {
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1103));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1104));

                            break;
                        }
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1105));

                            break;
                        }

                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1106));
                            break;
                        }
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1107));

                            break;
                        }
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1108));

                            break;
                        }
                }
            }
            // Every branch adds one line, so this returns true.
            return texttosay.Count > 0;
        }
    }
}
