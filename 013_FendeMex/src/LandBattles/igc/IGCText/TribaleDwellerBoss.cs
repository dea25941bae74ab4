/*
 * Chooses one of six single localized lines for this boss at random and puts it in a new list that
 * replaces the caller's list. The default case covers the last roll, so a line is always added and
 * the method returns true.
 */
using System.Collections.Generic;
using SEngine;


namespace FendeMex.LandBattles.igc.IGCText
{
    class TribaleDwellerBoss
    {
        internal static bool GetCutSceneDialogue(ref System.Collections.Generic.List<string> texttosay, Player player)
        {
            texttosay = new List<string>();

            bool GotDialogue = true;
            // Next(0, 6) yields 0 to 5; rolls 0 to 4 give texts 995 to 999.
            int dialoguetype = Game1.Rnd.Next(0, 6);
            if (GotDialogue)
            {
                switch (dialoguetype)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(995));
                        }
                        break;
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(996));
                        }
                        break;
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(997));
                        }
                        break;
                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(998));
                        }
                        break;
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(999));
                        }
                        break;
                    // Catches roll 5, giving text 1000.
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1000));
                        }
                        break;
                }
            }

            return texttosay.Count > 0;
        }
    }
}
