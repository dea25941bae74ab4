/*
 * Picks one of eight localized lines at random for this unit's cut scene. It returns the line in a
 * new list through the ref parameter, with a non-empty flag as the result.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class GhostVikingBoss
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            // Assigning a new list means the caller's list is never modified.
            texttosay = new List<string>();

            bool shoulddosomething = true;
            // The exclusive bound gives values 0 to 7. These fall on the numbered cases 0 to 7,
            // each with a one-in-eight chance.
            int randomnum = Game1.Rnd.Next(0, 8);
            if (shoulddosomething)
            {
                // Each case adds exactly one line and breaks, so no two lines are ever combined
                // here.
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1116));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1117));

                            break;
                        }
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1118));

                            break;
                        }

                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1119));
                            break;
                        }
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1120));

                            break;
                        }
                    case 5:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1121));

                            break;
                        }
                    case 6:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1122));

                            break;
                        }

                    case 7:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1123));
                            break;
                        }
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1124));

                            break;
                        }
                }
            }
            // A line is added for every drawn value, so this is true.
            return texttosay.Count > 0;
        }
    }
}
