/*
 * Picks one of three localized lines for this unit's cut scene. A 1-in-20 roll can then replace
 * the pick with a rare line. Output is a new ref list plus a non-empty flag.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class BlueSkyDragon
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            texttosay = new List<string>();

            bool shoulddosomething = true;
            // The exclusive bound gives 0 to 2. Cases 0 and 1 match and 2 falls to default, so
            // each line has a one-in-three chance.
            int randomnum = Game1.Rnd.Next(0, 3);
            if (shoulddosomething)
            {
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1164));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1165));

                            break;
                        }
                   
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1166));

                            break;
                        }
                }
            }

            // This fires 5 percent of the time. The new list holds only the rare line.
            if (Game1.Rnd.Next(0, 20) == 0)
            {
                texttosay = new List<string>();
                texttosay.Add(SEngine.Localization.Localization.GetText(1167));
            }
            return texttosay.Count > 0;
        }
    }
}
