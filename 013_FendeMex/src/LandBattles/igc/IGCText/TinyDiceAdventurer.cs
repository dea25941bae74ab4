/*
 * Picks one of seven single localized lines for this character at random and puts it in a new list
 * that replaces the caller's list. The default case covers the last roll, so a line is always
 * added and the method returns true.
 */
using System.Collections.Generic;
using SEngine;


namespace FendeMex.LandBattles.igc.IGCText
{
    class TinyDiceAdventurer
    {
        internal static bool GetCutSceneDialogue(ref System.Collections.Generic.List<string> texttosay, Player player)
        {
            texttosay = new List<string>();

            bool GotDialogue = true;
            // Next(0, 7) yields 0 to 6; roll n from 0 to 5 gives text 1012 + n.
            int dialoguetype = Game1.Rnd.Next(0, 7);
            if (GotDialogue)
            {
                switch (dialoguetype)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1012));
                        }
                        break;
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1013));
                        }
                        break;
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1014));
                        }
                        break;
                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1015));
                        }
                        break;
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1016));
                        }
                        break;
                    case 5:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1017));
                        }
                        break;
                    // Catches roll 6, giving text 1018.
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1018));
                        }
                        break;
                }
            }

            return texttosay.Count > 0;
        }
    }
}
