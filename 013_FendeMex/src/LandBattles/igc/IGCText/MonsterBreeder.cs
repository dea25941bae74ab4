/*
 * Gives this unit a cut-scene line only some of the time. A first roll decides whether it speaks
 * at all. A second picks one of four localized lines. When it stays silent, the ref list comes
 * back empty and the result is false.
 */
using System.Collections.Generic;

namespace FendeMex.LandBattles.igc.IGCText
{
    class MonsterBreeder
    {
        internal static bool GetCutSceneDialogue(ref List<string> texttosay, Player player)
        {

            texttosay = new List<string>();

            bool shoulddosomething = true;
            // This overwrites the true set above. Only values 0 and 1 out of 0 to 9 pass, so the
            // unit speaks 20 percent of the time.
            shoulddosomething = Game1.Rnd.Next(0, 10) < 2;
            // This is drawn even when the unit stays silent, so every call takes two values from
            // the shared generator. The range 0 to 3 maps 0 to 2 onto the numbered cases and 3
            // onto default.
            int randomnum = Game1.Rnd.Next(0, 4);
           
            if (shoulddosomething)
            {
                switch (randomnum)
                {
                    case 0:
                        {

                            texttosay.Add(SEngine.Localization.Localization.GetText(1088));

                            break;

                        }
                    case 1:
                        {

                            texttosay.Add(SEngine.Localization.Localization.GetText(1089));
                            break;
                        }
                    case 2:
                        {

                            texttosay.Add(SEngine.Localization.Localization.GetText(1090));
                            break;
                        }

                    default:
                        {
                            
                            texttosay.Add(SEngine.Localization.Localization.GetText(1091));
                            break;
                        }
                }
            }
           
            // False about 80 percent of the time, when the skipped switch left the new list empty.
            return texttosay.Count > 0;
        }
    }
}
