/*
 * Picks one of five localized lines at random for this unit's cut scene. It returns that line in a
 * new list through the ref parameter, with true to say dialogue exists.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class BlackHornLeaderWithHoggly
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            // The list is reassigned before use, so the caller's original list is never touched.
            texttosay = new List<string>();

            bool shoulddosomething = true;
            // The upper bound is exclusive, giving 0 to 4. Cases 0 to 3 match directly and 4 takes
            // default, so each line has a one-in-five chance.
            int randomnum = Game1.Rnd.Next(0, 5);
            if (shoulddosomething)
            {
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1174));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1175));

                            break;
                        }
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1176));

                            break;
                        }

                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1177));
                            break;
                        }
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1178));

                            break;
                        }
                }
            }

            // One line is always added, so the result here is true.
            return texttosay.Count > 0;

        }
    }
}
