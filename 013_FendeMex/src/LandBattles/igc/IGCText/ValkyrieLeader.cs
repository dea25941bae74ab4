/*
 * Builds the Valkyrie leader's cutscene dialogue in three layers and puts it in a new list that
 * replaces the caller's list. First, one of ten single lines is picked. Then a one-in-twenty roll
 * can replace it with a three-line set. Last, on day-of-year 79 of the local clock, a six-line set
 * replaces whatever came before. Each layer discards the earlier list, so the last one that
 * applies wins, and the method always returns true.
 */
using System;
using System.Collections.Generic;
using SEngine;


namespace FendeMex.LandBattles.igc.IGCText
{
    class ValkyrieLeader
    {
        internal static bool GetCutSceneDialogue(ref System.Collections.Generic.List<string> texttosay, Player player)
        {
            texttosay = new List<string>();

            bool GotDialogue = true;
            // Next(0, 10) yields 0 to 9, and roll n gives text 976 + n.
            int dialoguetype = Game1.Rnd.Next(0, 10);
            if (GotDialogue)
            {
                switch (dialoguetype)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(976));
                        }
                        break;
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(977));
                        }
                        break;
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(978));
                        }
                        break;
                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(979));
                        }
                        break;
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(980));
                        }
                        break;
                    case 5:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(981));
                        }
                        break;
                    case 6:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(982));
                        }
                        break;
                    case 7:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(983));
                        }
                        break;
                    case 8:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(984));
                        }
                        break;
                    case 9:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(985));
                        }
                        break;
                }
                // A 1/20 chance, rolled after the normal pick, replaces it with texts 986 to 988
                // in order.
                if(Game1.Rnd.Next(0,20) == 0)
                {
                    texttosay = new List<string>();
                    texttosay.Add(SEngine.Localization.Localization.GetText(986));
                    texttosay.Add(SEngine.Localization.Localization.GetText(987));
                    texttosay.Add(SEngine.Localization.Localization.GetText(988));
                }
                // This check runs last, so on that day the six lines (989 to 994) always win over
                // both earlier picks. DateTime.Now uses the device's local clock and time zone.
                if(DateTime.Now.DayOfYear == 79)
                {
                    texttosay = new List<string>();
                    texttosay.Add(SEngine.Localization.Localization.GetText(989));
                    texttosay.Add(SEngine.Localization.Localization.GetText(990));
                    texttosay.Add(SEngine.Localization.Localization.GetText(991));
                    texttosay.Add(SEngine.Localization.Localization.GetText(992));
                    texttosay.Add(SEngine.Localization.Localization.GetText(993));
                    texttosay.Add(SEngine.Localization.Localization.GetText(994));
                }
            }

            return texttosay.Count > 0;
        }
    }
}
