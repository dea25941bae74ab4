/*
 * Picks one of ten localized lines at random for this unit's cut scene. The line is placed in a
 * new list handed back through the ref parameter. The bool result reports whether the list holds
 * anything.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class CowWhisperer
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            texttosay = new List<string>();

            bool shoulddosomething = true;
            // Random.Next excludes the upper bound, so values run 0 to 9. That matches the ten
            // numbered cases exactly, so every draw adds a line with equal one-in-ten odds.
            int randomnum = Game1.Rnd.Next(0, 10);
            if (shoulddosomething)
            {
                // There is no default branch. Widening the draw past 9 without adding cases would
                // leave the list empty and make the method return false.
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1147));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1148));

                            break;
                        }
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1149));

                            break;
                        }

                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1150));
                            break;
                        }
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1151));

                            break;
                        }
                    case 5:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1152));
                            break;
                        }
                    case 6:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1153));

                            break;
                        }

                    case 7:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1154));
                            break;
                        }
                    case 8:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1155));

                            break;
                        }
                    case 9:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1156));

                            break;
                        }
                }
            }
            // This is true whenever the drawn value matched a case, which for 0 to 9 is every
            // time.
            return texttosay.Count > 0;
        }
    }
}
