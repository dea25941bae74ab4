/*
 * Chooses one of five localized lines at random for this unit's cut scene. A second 1-in-50 roll
 * can replace that choice with a rare line. The result goes back through the ref list, and the
 * bool reports that it is non-empty.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class BlueCastleKnights
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            // A new list is built, so the caller's list is replaced rather than appended to.
            texttosay = new List<string>();

            bool shoulddosomething = true;
            // This gives 0 to 4. Values 0 to 3 match the numbered cases and 4 lands in default.
            int randomnum = Game1.Rnd.Next(0, 5);
            if (shoulddosomething)
            {
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1168));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1169));

                            break;
                        }
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1170));

                            break;
                        }

                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1171));
                            break;
                        }
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1172));

                            break;
                        }
                }
            }

            // This is a separate draw from Game1.Rnd. When it returns 0 (2 percent), a fresh list
            // holds only the rare line and the line picked above is discarded.
            if (Game1.Rnd.Next(0, 50) == 0)
            {
                texttosay = new List<string>();
                texttosay.Add(SEngine.Localization.Localization.GetText(1173));
            }

            // Either branch leaves exactly one line, so this is true.
            return texttosay.Count > 0;

        }
    }
}
