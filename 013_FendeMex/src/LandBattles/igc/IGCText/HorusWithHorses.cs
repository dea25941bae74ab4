/*
 * Picks one of ten localized lines at random for this unit's cut scene. The line is placed in a
 * new list returned through the ref parameter. The method's result says whether that list is
 * non-empty.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class HorusWithHorses
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            // Reassigning the ref list drops whatever the caller passed in without modifying it.
            texttosay = new List<string>();

            bool shoulddosomething = true;
            // The exclusive upper bound gives 0 to 9. Each value lands on its own numbered case,
            // so each of those ten lines has a one-in-ten chance.
            int randomnum = Game1.Rnd.Next(0, 10);
            if (shoulddosomething)
            {
                // Each case adds a single line and breaks. Two lines never appear together in one
                // result.
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1092));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1093));

                            break;
                        }
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1094));

                            break;
                        }

                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1095));
                            break;
                        }
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1096));

                            break;
                        }
                    case 5:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1097));

                            break;
                        }
                    case 6:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1098));

                            break;
                        }

                    case 7:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1099));
                            break;
                        }
                    case 8:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1100));

                            break;
                        }
                    case 9:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1101));

                            break;
                        }
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1102));

                            break;
                        }
                }
            }
            // This is true whenever the draw hit a case that added a line.
            return texttosay.Count > 0;
        }
    }
}
