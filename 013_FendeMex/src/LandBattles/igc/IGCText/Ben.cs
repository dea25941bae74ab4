/*
 * Builds the localized lines one unit speaks in its cut scene. One of five lines is picked at
 * random. A 1-in-50 roll can then swap in a rare line, and on one fixed calendar day a six-line
 * sequence replaces whatever was picked. Each later rule builds a new list rather than appending,
 * so the last rule that matches wins.
 */
using System;
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class Ben
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            // The list is replaced before any use, so whatever list the caller passed in is
            // dropped, never modified.
            texttosay = new List<string>();

            bool shoulddosomething = true;
            // Random.Next excludes its upper bound, so values run 0 to 4. Values 0 to 3 take the
            // numbered cases and 4 falls to default, giving each of the five lines a one-in-five
            // chance.
            int randomnum = Game1.Rnd.Next(0, 5);
            if (shoulddosomething)
            {
                switch (randomnum)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1179));

                            break;

                        }
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1180));

                            break;
                        }
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1181));

                            break;
                        }
                        
                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1182));
                            break;
                        }
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1183));

                            break;
                        }
                }
            }

            // Only 0 out of 0 to 49 triggers, a 2 percent chance. The fresh list discards the line
            // picked above.
            int rand1 = Game1.Rnd.Next(0, 50);
            if (rand1 == 0)
            {
                texttosay = new List<string>();
                texttosay.Add(SEngine.Localization.Localization.GetText(1184));


            }


            // Day, month and year must all match, so this fires on a single day. Because it is
            // checked last, it also overrides the rare line.
            if (DateTime.Now.Day == 18 && DateTime.Now.Month == 12 && DateTime.Now.Year == 2015)
            {
                texttosay = new List<string>();
                texttosay.Add(SEngine.Localization.Localization.GetText(1185));


                texttosay.Add(SEngine.Localization.Localization.GetText(1186));

                texttosay.Add(SEngine.Localization.Localization.GetText(1187));

                texttosay.Add(SEngine.Localization.Localization.GetText(1188));

                texttosay.Add(SEngine.Localization.Localization.GetText(1189));

                texttosay.Add(SEngine.Localization.Localization.GetText(1190));

            }

            // Every path adds at least one line, so this returns true.
            return texttosay.Count > 0;

        }
    }
}
