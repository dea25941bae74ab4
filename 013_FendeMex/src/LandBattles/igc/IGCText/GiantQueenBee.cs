/*
 * Chooses one of six localized lines at random for this unit's cut scene. A separate 1-in-50 roll
 * can then replace the choice with a rare line. The lines come back in a new ref list with a
 * non-empty flag.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class GiantQueenBee
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            // A fresh list is created, so nothing from the caller's list carries over.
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
                            texttosay.Add(SEngine.Localization.Localization.GetText(1109));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1110));

                            break;
                        }
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1111));

                            break;
                        }

                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1112));
                            break;
                        }
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1113));

                            break;
                        }
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1114));

                            break;
                        }
                }
            }
            // A second draw from the shared generator. On 0 (2 percent), a new list holds only the
            // rare line and the earlier pick is lost.
            if (Game1.Rnd.Next(0, 50) == 0)
            {
                texttosay = new List<string>();
                texttosay.Add(SEngine.Localization.Localization.GetText(1115));
            }
            // Exactly one line remains on either path, so this is true.
            return texttosay.Count > 0;
        }
    }
}
