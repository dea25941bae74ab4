/*
 * Chooses one of ten single localized lines for this boss at random and puts it in a new list that
 * replaces the caller's list. Every roll from 0 to 9 has a case, so exactly one line is added and
 * the method returns true.
 */
using System.Collections.Generic;
using SEngine;


namespace FendeMex.LandBattles.igc.IGCText
{
    class SecondTownForestBoss
    {
        internal static bool GetCutSceneDialogue(ref System.Collections.Generic.List<string> texttosay, Player player)
        {
            // The ref assignment points the caller's variable at this new list; any list passed in
            // is left unchanged.
            texttosay = new List<string>();

            bool GotDialogue = true;
            // Next(0, 10) yields 0 to 9, and roll n picks text 1031 + n. For example, roll 4 gives
            // text 1035 and roll 9 gives text 1040.
            int dialoguetype = Game1.Rnd.Next(0, 10);
            if (GotDialogue)
            {
                switch (dialoguetype)
                {
                    case 0:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1031));
                        }
                        break;
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1032));
                        }
                        break;
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1033));
                        }
                        break;
                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1034));
                        }
                        break;
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1035));
                        }
                        break;
                    case 5:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1036));
                        }
                        break;
                    case 6:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1037));
                        }
                        break;
                    case 7:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1038));
                        }
                        break;
                    case 8:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1039));
                        }
                        break;
                    case 9:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1040));
                        }
                        break;
                }
            }

            // True tells the caller there is at least one line to speak.
            return texttosay.Count > 0;
        }
    }
}
