/*
 * Chooses one of six single localized lines for these knights at random and puts it in a new list
 * that replaces the caller's list. Because the switch has a default, every roll adds a line and
 * the method returns true.
 */
using System.Collections.Generic;
using SEngine;


namespace FendeMex.LandBattles.igc.IGCText
{
    class SilverGoldCastleKnights
    {
        internal static bool GetCutSceneDialogue(ref System.Collections.Generic.List<string> texttosay, Player player)
        {
            texttosay = new List<string>();

            bool GotDialogue = true;
            // Next(0, 6) yields 0 to 5; rolls 0 to 4 map to texts 1025 to 1029.
            int dialoguetype = Game1.Rnd.Next(0, 6);
            if (GotDialogue)
            {
                switch (dialoguetype)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1025));
                        }
                        break;
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1026));
                        }
                        break;
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1027));
                        }
                        break;
                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1028));
                        }
                        break;
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1029));
                        }
                        break;
                    // Catches roll 5, giving text 1030.
                    default:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1030));
                        }
                        break;
                }
            }

            return texttosay.Count > 0;
        }
    }
}
