/*
 * Gives this character dialogue only two times in ten. A roll of 0 to 9 below 2 enables it, and a
 * separate roll of 0 to 4 picks one of five single localized lines. The caller's list is always
 * replaced with a new one, so when dialogue is not enabled the list comes back empty and the
 * method returns false.
 */
using System.Collections.Generic;
using SEngine;


namespace FendeMex.LandBattles.igc.IGCText
{
    class Sasquatch
    {
        internal static bool GetCutSceneDialogue(ref System.Collections.Generic.List<string> texttosay, Player player)
        {
            texttosay = new List<string>();

            bool GotDialogue = true;
            float Chance = Game1.Rnd.Next(0, 10);
            // Only rolls 0 and 1 pass, a 20% chance.
            GotDialogue = Chance < 2;
            // This roll happens even when dialogue is not enabled; it just goes unused then.
            int dialoguetype = Game1.Rnd.Next(0, 5);
            if (GotDialogue)
            {
                switch (dialoguetype)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1041));
                        }
                        break;
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1042));
                        }
                        break;
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1043));
                        }
                        break;
                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1044));
                        }
                        break;
                    // Catches roll 4, giving text 1045.
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1045));
                        }
                        break;
                }
            }

            return texttosay.Count > 0;
        }
    }
}
