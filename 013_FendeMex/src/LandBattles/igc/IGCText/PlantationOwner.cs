/*
 * Picks one of five localized dialogue sets for this cutscene character at random and puts it in a
 * new list that replaces the caller's list. Every roll adds text, so the method returns true each
 * time. Roll 1 gives two lines (texts 2751 then 2752), and the other rolls give one line each.
 */
using System.Collections.Generic;
using SEngine;

namespace FendeMex.LandBattles.igc.IGCText
{
    class PlantationOwner
    {
        internal static bool GetCutSceneDialogue(ref System.Collections.Generic.List<string> texttosay, Player player)
        {
            texttosay = new List<string>();

            bool GotDialogue = true;

            // Next(0, 5) yields 0 to 4, and each value has its own case.
            int dialoguetype = Game1.Rnd.Next(0, 5);
            if (GotDialogue)
            {
                switch (dialoguetype)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(2750));
                        }
                        break;
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(2751));
                            texttosay.Add(SEngine.Localization.Localization.GetText(2752));
                        }
                        break;
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(2753));
                        }
                        break;
                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(2754));
                        }
                        break;
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(2755));
                        }
                        break;
                }
            }
            // True tells the caller there is at least one line to speak.
            return texttosay.Count > 0;
        }
    }
}
