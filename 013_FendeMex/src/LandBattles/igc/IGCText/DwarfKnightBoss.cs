/*
 * Picks one of six cut-scene outcomes for this unit at random. Five outcomes add a single
 * localized line. One adds a seven-line sequence that is spoken in the order added. The result
 * comes back as a new ref list plus a non-empty flag.
 */
using System.Collections.Generic;
using SEngine;

namespace FendeMex.LandBattles.igc.IGCText
{
    class DwarfKnightBoss
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            texttosay = new List<string>();

            bool shoulddosomething = true;
            // The exclusive bound gives 0 to 5. Values 0 to 4 match the numbered cases and 5 takes
            // default.
            int randomnum = Game1.Rnd.Next(0, 6);
            if (shoulddosomething)
            {
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1135));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1136));

                            break;
                        }
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1137));
                            texttosay.Add(SEngine.Localization.Localization.GetText(1138));

                            texttosay.Add(SEngine.Localization.Localization.GetText(1139));

                            texttosay.Add(SEngine.Localization.Localization.GetText(1140));
                          texttosay.Add(SEngine.Localization.Localization.GetText(1141));
                            texttosay.Add(SEngine.Localization.Localization.GetText(1142));

                            texttosay.Add(SEngine.Localization.Localization.GetText(1143));


                            break;
                        }

                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1144));
                            break;
                        }
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1145));

                            break;
                        }
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1146));

                            break;
                        }
                }
            }
            // Every branch adds at least one line, so the result is true. The count is seven for
            // case 2 and one otherwise.
            return texttosay.Count > 0;
        }
    }
}
