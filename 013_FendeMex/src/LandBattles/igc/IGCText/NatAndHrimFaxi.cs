/*
 * Picks one of three localized lines for this unit's cut scene. A 1-in-20 roll can then replace
 * the pick with a rare line. The lines return through a new ref list with a non-empty flag.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class NatAndHrimFaxi
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            texttosay = new List<string>();

            bool shoulddosomething = true;
            // The exclusive bound gives 0 to 2. Cases 0 and 1 match and 2 takes default, so the
            // odds are one in three each.
            int randomnum = Game1.Rnd.Next(0, 3);
            if (shoulddosomething)
            {
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1075));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1076));

                            break;
                        }
                   
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1077));

                            break;
                        }
                }
            }

            // This fires at 5 percent. The fresh list holds only the rare line, discarding the
            // earlier pick.
            if (Game1.Rnd.Next(0, 20) == 0)
            {
                texttosay = new List<string>();
                texttosay.Add(SEngine.Localization.Localization.GetText(1078));
            }
            return texttosay.Count > 0;
        }
    }
}
