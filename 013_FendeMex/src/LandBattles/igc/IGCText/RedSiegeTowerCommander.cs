/*
 * Picks one of nine localized lines at random for this unit's cut scene. The line is placed in a
 * new list returned through the ref parameter. The method reports whether that list holds
 * anything.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class RedSiegeTowerCommander
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            // The list is replaced before use, so whatever the caller passed in is dropped rather
            // than changed.
            texttosay = new List<string>();

            bool shoulddosomething = true;
            // Random.Next excludes the upper bound, so values run 0 to 8. These map onto the nine
            // numbered cases, each with a one-in-nine chance.
            int randomnum = Game1.Rnd.Next(0, 9);
            if (shoulddosomething)
            {
                // There is no default branch. Raising the bound above 9 without adding cases would
                // let some draws add nothing and return false.
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1046));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1047));

                            break;
                        }
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1048));

                            break;
                        }

                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1049));
                            break;
                        }
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1050));

                            break;
                        }
                    case 5:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1051));

                            break;
                        }
                    case 6:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1052));

                            break;
                        }

                    case 7:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1053));
                            break;
                        }
                    case 8:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1054));

                            break;
                        }
                    
                }
            }
            // True for any value from 0 to 8, since each of those cases adds a line.
            return texttosay.Count > 0;
        }
    }
}
