/*
 * Returns a randomly chosen localized line for the character to say after a video ends. There is
 * one pool for a CompletedSuccessfully result and one for every other result. Each pool has its
 * own static RandomizeRepeatLimiter, which is created lazily on the first call.
 */
using SEngine;
using SEngine.Objects;
using Localization = SEngine.Localization;

namespace FendeMex.Adverrtising.TunelWorld
{
    class MessagePersonVideoCompleteText //rnomizer for text box after ya finish watching an ad
    {
        static RandomizeRepeatLimiter randomizerForText;
        static RandomizeRepeatLimiter randomizerForErrorText;

        internal static string GetMessagePersonVideoComplete()
        {
            // Both limiters are created together, so checking just one of them is enough.
            if(randomizerForText == null)
            {
                randomizerForText = new RandomizeRepeatLimiter(10, 10);
                randomizerForErrorText = new RandomizeRepeatLimiter(5, 5);
            }

            // The advert result is read at call time. Cancelled, skipped and every error result
            // all share the error pool.
            if (SpringAdvert.AdvertManager_Android.GetAdvertResult() == SpringAdvert.AdvertResult.CompletedSuccessfully)
            {
                // This is the fallback for any index that has no case below, such as 9.
                string result = Localization.Localization.GetText(8);

                int thisnumber = randomizerForText.GetNextIndex(Game1.Rnd);

                switch (thisnumber)
                {
                    case 0:
                        result = Localization.Localization.GetText(9);
                        break;
                    case 1:
                        result = Localization.Localization.GetText(10);
                        break;
                    case 2:
                        result = Localization.Localization.GetText(11);
                        break;
                    case 3:
                        result = Localization.Localization.GetText(12);
                        break;
                    case 4:
                        result = Localization.Localization.GetText(13);
                        break;
                    case 5:
                        result = Localization.Localization.GetText(14);
                        break;
                    case 6:
                        result = Localization.Localization.GetText(15);
                        break;
                    case 7:
                        result = Localization.Localization.GetText(16);
                        break;
                    case 8:
                        result = Localization.Localization.GetText(17);
                        break;
                }
                return result;

            }
            else
            {
                // This is the fallback for any index that has no case below.
                string result = Localization.Localization.GetText(18);

                int thisnumber = randomizerForErrorText.GetNextIndex(Game1.Rnd);

                switch (thisnumber)
                {
                    case 0:
                        result = Localization.Localization.GetText(19);
                        break;
                    case 1:
                        result = Localization.Localization.GetText(20);
                        break;
                    case 2:
                        result = Localization.Localization.GetText(21);
                        break;
                    case 3:
                        result = Localization.Localization.GetText(22);
                        break;
                    case 4:
                        result = Localization.Localization.GetText(23);
                        break;

                }

                return result;
            }
        }
    }
}
