/*
 * Speaks in a cut scene only some of the time. It first rolls whether this unit says anything,
 * then which of four localized lines to use. A silent roll returns an empty ref list and false.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class NeolithicTownHero
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            texttosay = new List<string>();

            bool shoulddosomething = true;
            // This replaces the initial true. Values 0 and 1 out of 0 to 9 pass, so a line is
            // produced 20 percent of the time.
            shoulddosomething = Game1.Rnd.Next(0, 10) < 2;
            // This is drawn whether or not the switch runs, so the shared generator always
            // advances twice. Values 0 to 2 take the numbered cases and 3 takes default.
            int randomnum = Game1.Rnd.Next(0, 4);
            if (shoulddosomething)
            {
                switch (randomnum)
                {
                    case 0:
                        {
                            
                            texttosay.Add(SEngine.Localization.Localization.GetText(1071));

                            break;

                        }
                    case 1:
                        {
                            
                            texttosay.Add(SEngine.Localization.Localization.GetText(1072));
                            break;
                        }
                    case 2:
                        {
                            
                            texttosay.Add(SEngine.Localization.Localization.GetText(1073));

                            break;
                        }

                    default:
                        {
                           
                            texttosay.Add(SEngine.Localization.Localization.GetText(1074));

                            break;
                        }
                }
            }
            // Returns false whenever the roll above skipped the switch.
            return texttosay.Count > 0;
        }
    }
}
