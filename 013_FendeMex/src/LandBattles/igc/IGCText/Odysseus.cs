/*
 * Picks one of ten cut-scene outcomes at random for this unit. Nine outcomes add a single
 * localized line and one adds a two-line exchange. The lines return through a new ref list, and
 * the bool reports that it is non-empty.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class Odysseus
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            // Creating a new list means the caller's list is never modified.
            texttosay = new List<string>();

            bool shoulddosomething = true;
            // Values run 0 to 9, matching the ten numbered cases one for one, each with a
            // one-in-ten chance.
            int randomnum = Game1.Rnd.Next(0, 10);
            if (shoulddosomething)
            {
                // There is no default. A value outside 0 to 9 would leave the list empty and make
                // the method return false.
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1055));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1056));

                            break;
                        }
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1057));

                            break;
                        }

                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1058));
                            break;
                        }
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1059));

                            break;
                        }
                    case 5:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1060));

                            break;
                        }
                    case 6:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1061));

                            break;
                        }

                    case 7:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1062));
                            break;
                        }
                    case 8:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1063));

                            break;
                        }
                    case 9:
                        {
                            // Only this case adds two lines. They are returned in this Add order,
                            // so swapping the calls swaps the order they are spoken.
                            texttosay.Add(SEngine.Localization.Localization.GetText(1064));
                            texttosay.Add(SEngine.Localization.Localization.GetText(1065));


                            break;
                        }
                }
            }
            // This is true for every value the draw can produce. The count is two for case 9 and
            // one otherwise.
            return texttosay.Count > 0;
        }
    }
}
