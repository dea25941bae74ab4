/*
 * Picks the player's opening line to the recruit character through a static RandomizeRepeatLimiter
 * that is built on the first call and then shared by every later call.
 */
using SEngine.Objects;

namespace FendeMex.VikingCharacters.VillagePeople.RecruitGuy
{
    class RecruitGuyContextText
    {
        static RandomizeRepeatLimiter randomizerForText;


        internal static string GetPlayerText0()
        {
            if (randomizerForText == null)
            {
                randomizerForText = new RandomizeRepeatLimiter(1, 1);
            }
            string cini_st = "";
            // Only index 0 has a case; for any other index the result stays the empty string set
            // above.
            int randy = randomizerForText.GetNextIndex(Game1.Rnd);
            switch (randy)
            {
                case 0:
                    {
                        cini_st = "Hi There! I'd like to browse your shop.";
                        break;
                    }
            }
            return cini_st;
        }
    }
}
