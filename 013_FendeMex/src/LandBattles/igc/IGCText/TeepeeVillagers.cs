/*
 * Picks one of five single localized lines for the villagers, and then a one-in-fifty second roll
 * can swap it for text 1024. The caller's list is replaced with a new list, and since a line is
 * always present the method returns true.
 */
using System.Collections.Generic;
using SEngine;


namespace FendeMex.LandBattles.igc.IGCText
{
    class TeepeeVillagers
    {
        internal static bool GetCutSceneDialogue(ref System.Collections.Generic.List<string> texttosay, Player player)
        {
            texttosay = new List<string>();

            bool GotDialogue = true;
            // Rolls 0 to 3 map to texts 1019 to 1022, and roll 4 falls to the default.
            int dialoguetype = Game1.Rnd.Next(0, 5);
            if (GotDialogue)
            {
                switch (dialoguetype)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1019));
                        }
                        break;
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1020));
                        }
                        break;
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1021));
                        }
                        break;
                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1022));
                        }
                        break;
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1023));
                        }
                        break;
                }
                // The rare roll runs after the normal pick and replaces the whole list. Each
                // normal line therefore appears with chance (49/50)/5, and text 1024 with chance
                // 1/50.
                if(Game1.Rnd.Next(0, 50) == 0)
                {
                    texttosay = new List<string>();
                    texttosay.Add(SEngine.Localization.Localization.GetText(1024));
                }
            }

            return texttosay.Count > 0;
        }
    }
}
