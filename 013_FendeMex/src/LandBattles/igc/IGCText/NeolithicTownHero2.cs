/*
 * Picks one of five localized lines at random for this unit's cut scene. It hands the line back in
 * a new list through the ref parameter and returns whether that list is non-empty.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class NeolithicTownHero2
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            // The list is reassigned before use, so the caller's incoming list is left unmodified.
            texttosay = new List<string>();

            bool shoulddosomething = true;
            // The exclusive bound yields 0 to 4. Values 0 to 3 hit the numbered cases and 4 falls
            // to default, each line having a one-in-five chance.
            int randomnum = Game1.Rnd.Next(0, 5);
            if (shoulddosomething)
            {
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1066));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1067));

                            break;
                        }
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1068));

                            break;
                        }

                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1069));
                            break;
                        }

                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1070));

                            break;
                        }
                }
            }
            // A line is added on every path, so this is true.
            return texttosay.Count > 0;
        }
    }
}
