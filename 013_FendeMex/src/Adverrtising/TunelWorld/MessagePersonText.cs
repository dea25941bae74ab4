/*
 * Returns a randomly chosen localized line for the advert screen's character. There are separate
 * pools for when ads are available and when they are not, and each pool has its own
 * RandomizeRepeatLimiter. Both limiters are static, so their history lasts for the whole run of
 * the program.
 */
using SEngine;
using SEngine.Objects;
using Localization = SEngine.Localization;

namespace FendeMex.Adverrtising.TunelWorld
{
    class MessagePersonText //rnomizer for advert play screen
    {
        /// <summary>
        /// One limiter per pool. They are built together on the first call.
        /// </summary>
        static RandomizeRepeatLimiter randomizerForText;
        static RandomizeRepeatLimiter randomizerForNoAdsText;


        internal static string GetMessagePersonIntroText()
        {
            // Only randomizerForText is checked, because both limiters are always created at the
            // same time in this block.
            if(randomizerForText == null)
            {
                randomizerForText = new RandomizeRepeatLimiter(16, 16);
                randomizerForNoAdsText = new RandomizeRepeatLimiter(11, 11);
            }

            // The pool is picked from the live ad state at call time, not from the caller's
            // TextState. Because of this, the NothingToSee case in MessagePerson gets the no-ads
            // pool.
            if (SpringAdvert.AdvertManager_Android.ThereAreAdsToShow() == true)
            {
                // This is the fallback line. Any index from GetNextIndex that has no case below,
                // such as 15, keeps it.
                string result = Localization.Localization.GetText(25);

                // Game1.Rnd is the shared random source. The limiter turns it into an index, and
                // each case maps that index to a fixed text ID.
                int thisnumber = randomizerForText.GetNextIndex(Game1.Rnd);
                switch (thisnumber)
                {
                    case 0:
                        result = Localization.Localization.GetText(26);
                        break;
                    case 1:
                        result = Localization.Localization.GetText(27);
                        break;
                    case 2:
                        result = Localization.Localization.GetText(28);
                        break;
                    case 3:
                        result = Localization.Localization.GetText(29);
                        break;
                    case 4:
                        result = Localization.Localization.GetText(30);
                        break;
                    case 5:
                        result = Localization.Localization.GetText(31);
                        break;
                    case 6:
                        result = Localization.Localization.GetText(32);
                        break;
                    case 7:
                        result = Localization.Localization.GetText(33);
                        break;
                    case 8:
                        result = Localization.Localization.GetText(34);
                        break;
                    case 9:
                        result = Localization.Localization.GetText(35);
                        break;
                    case 10:
                        result = Localization.Localization.GetText(36);
                        break;
                    case 11:
                        result = Localization.Localization.GetText(37);
                        break;
                    case 12:
                        result = Localization.Localization.GetText(38);
                        break;
                    case 13:
                        result = Localization.Localization.GetText(39);
                        break;
                    case 14:
                        result = Localization.Localization.GetText(40);
                        break;
                }

                return result;
            }
            else
            {
                // This is the no-ads fallback line. Any index without a case below, such as 10,
                // keeps it.
                string result = Localization.Localization.GetText(41);
                int thisnumber = randomizerForNoAdsText.GetNextIndex(Game1.Rnd);
                switch (thisnumber)
                {
                    case 0:
                        result = Localization.Localization.GetText(42);
                        break;
                    case 1:
                        result = Localization.Localization.GetText(43);
                        break;
                    case 2:
                        result = Localization.Localization.GetText(44);
                        break;
                    case 3:
                        result = Localization.Localization.GetText(45);
                        break;
                    case 4:
                        result = Localization.Localization.GetText(46);
                        break;
                    case 5:
                        result = Localization.Localization.GetText(47);
                        break;
                    case 6:
                        result = Localization.Localization.GetText(48);
                        break;
                    case 7:
                        result = Localization.Localization.GetText(49);
                        break;
                    case 8:
                        result = Localization.Localization.GetText(50);
                        break;
                    case 9:
                        result = Localization.Localization.GetText(51);
                        break;
                }

                return result;
            }

        }
    }
}
