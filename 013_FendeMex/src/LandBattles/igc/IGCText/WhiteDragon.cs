/*
 * Rolls 0 to 19, but only rolls 0, 1 and 2 have a case. So 3 times in 20 the caller's new list
 * gets one localized line (texts 973 to 975) and the method returns true. On the other 17 rolls
 * the list stays empty and it returns false.
 */
using System.Collections.Generic;
using SEngine;


namespace FendeMex.LandBattles.igc.IGCText
{
    class WhiteDragon
    {
        internal static bool GetCutSceneDialogue(ref System.Collections.Generic.List<string> texttosay, Player player)
        {
            texttosay = new List<string>();

            bool GotDialogue = true;
            int dialoguetype = Game1.Rnd.Next(0, 20);
            if (GotDialogue)
            {
                switch (dialoguetype)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(973));
                        }
                        break;
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(974));
                        }
                        break;
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(975));
                        }
                        break;
                }
            }

            return texttosay.Count > 0;
        }
    }
}
