/*
 * Picks one of ten localized lines at random for this unit's cut scene. It hands the line back in
 * a new list through the ref parameter. It returns true when that list is non-empty.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class FirstBoss
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            // The list is replaced before use, so the caller's incoming list is discarded, not
            // modified.
            texttosay = new List<string>();

            bool shoulddosomething = true;
            // Values run 0 to 9 because the upper bound is exclusive. These match the ten cases
            // one for one, each with a one-in-ten chance.
            int randomnum = Game1.Rnd.Next(0, 10);
            if (shoulddosomething)
            {
                // There is no default. A value outside 0 to 9 would add nothing, and the method
                // would then return false.
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1125));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1126));

                            break;
                        }
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1127));

                            break;
                        }

                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1128));
                            break;
                        }
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1129));

                            break;
                        }
                    case 5:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1130));

                            break;
                        }
                    case 6:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1131));

                            break;
                        }

                    case 7:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1132));
                            break;
                        }
                    case 8:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1133));

                            break;
                        }
                    case 9:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1134));

                            break;
                        }
                }
            }
            // This is true for any value the draw above can produce.
            return texttosay.Count > 0;
        }
    }
}
