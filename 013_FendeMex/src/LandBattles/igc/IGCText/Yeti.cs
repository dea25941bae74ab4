/*
 * Picks one of six single localized lines for the yeti at random. A one-in-sixty second roll can
 * then replace it with a two-line set. The caller's list is replaced with a new list, and since a
 * line is always present the method returns true.
 */
using System.Collections.Generic;
using SEngine;


namespace FendeMex.LandBattles.igc.IGCText
{
    class Yeti
    {
        internal static bool GetCutSceneDialogue(ref System.Collections.Generic.List<string> texttosay, Player player)
        {
            texttosay = new List<string>();

            bool GotDialogue = true;
            // Next(0, 6) yields 0 to 5; rolls 0 to 4 give texts 965 to 969, and roll 5 falls to
            // the default for 970.
            int dialoguetype = Game1.Rnd.Next(0, 6);
            if (GotDialogue)
            {
                switch (dialoguetype)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(965));
                        }
                        break;
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(966));
                        }
                        break;
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(967));
                        }
                        break;
                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(968));
                        }
                        break;
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(969));
                        }
                        break;
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(970));
                        }
                        break;
                }

                // Runs after the normal pick and discards it. With chance 1/60, the cutscene
                // speaks texts 971 and 972 as two paragraphs.
                if(Game1.Rnd.Next(0, 60) == 0)
                {
                    texttosay = new List<string>();
                    texttosay.Add(SEngine.Localization.Localization.GetText(971));
                    texttosay.Add(SEngine.Localization.Localization.GetText(972));
                }
            }

            return texttosay.Count > 0;
        }
    }
}
