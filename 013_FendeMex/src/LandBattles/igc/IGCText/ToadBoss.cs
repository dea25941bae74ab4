/*
 * Chooses one of ten dialogue sets for the toad boss at random and puts it in a new list that
 * replaces the caller's list. Roll 0 gives two lines, which a cutscene shows as two paragraphs in
 * order. Every other roll gives one line. All ten rolls have a case, so the method always returns
 * true.
 */
using System.Collections.Generic;
using SEngine;


namespace FendeMex.LandBattles.igc.IGCText
{
    class ToadBoss
    {
        internal static bool GetCutSceneDialogue(ref System.Collections.Generic.List<string> texttosay, Player player)
        {
            texttosay = new List<string>();

            bool GotDialogue = true;
            // Next(0, 10) yields 0 to 9. Roll n from 1 to 9 gives text 1002 + n, so roll 3 gives
            // 1005.
            int dialoguetype = Game1.Rnd.Next(0, 10);
            if (GotDialogue)
            {
                switch (dialoguetype)
                {
                    case 0:
                        {
                            // Order matters: 1001 is spoken before 1002.
                            texttosay.Add(SEngine.Localization.Localization.GetText(1001));
                            texttosay.Add(SEngine.Localization.Localization.GetText(1002));
                        }
                        break;
                    case 1:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1003));
                        }
                        break;
                    case 2:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1004));
                        }
                        break;
                    case 3:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1005));
                        }
                        break;
                    case 4:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1006));
                        }
                        break;
                    case 5:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1007));
                        }
                        break;
                    case 6:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1008));
                        }
                        break;
                    case 7:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1009));
                        }
                        break;
                    case 8:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1010));
                        }
                        break;
                    case 9:
                        {
                            texttosay.Add(SEngine.Localization.Localization.GetText(1011));
                        }
                        break;
                }
            }

            // True tells the caller there is at least one line to speak.
            return texttosay.Count > 0;
        }
    }
}
