/*
 * Picks one of six cut-scene outcomes for this unit, one of which adds two lines. Two chained rare
 * rolls can then replace everything with a single rare line. The result is a new ref list plus a
 * non-empty flag.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class MooseBoss
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            texttosay = new List<string>();

            bool shoulddosomething = true;
            // Values run 0 to 5. Values 0 to 4 hit the numbered cases and 5 lands in default.
            int randomnum = Game1.Rnd.Next(0, 6);
            if (shoulddosomething)
            {
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1079));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1080));

                            break;
                        }
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1081));

                            break;
                        }

                    case 3:
                        {
                            // Case 3 adds a second line, so this outcome returns two lines in this
                            // order.
                            texttosay.Add(SEngine.Localization.Localization.GetText(1082));
                            texttosay.Add(SEngine.Localization.Localization.GetText(1083));
                            break;
                        }
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1084));

                            break;
                        }
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1085));

                            break;
                        }
                }
            }
            // The first rare line fires on 0 out of 0 to 49, which is 2 percent. The else branch
            // rolls only when this fails, so the second rare line fires with chance 49/50 × 1/80,
            // about 1.2 percent. In that case the generator also advances one extra step.
            if (Game1.Rnd.Next(0, 50) == 0)
            {
                texttosay = new List<string>();
                texttosay.Add(SEngine.Localization.Localization.GetText(1086));
            }
            else if (Game1.Rnd.Next(0, 80) == 0)
            {
                // A new list drops the earlier pick, including case 3's two lines, leaving only
                // this one.
                texttosay = new List<string>();
                texttosay.Add(SEngine.Localization.Localization.GetText(1087));
            }
            // At least one line is always present, so this is true.
            return texttosay.Count > 0;
        }
    }
}
