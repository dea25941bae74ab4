/*
 * Picks localized lines for the squirrel character of the video view. Each text group has its own
 * static RandomizeRepeatLimiter, created on first use and kept for the life of the process, so its
 * choice history carries over between calls and between video views. The intro method picks either
 * a video pool or a premium-spend pool. The result method reads
 * AdvertManager_Android.GetAdvertResult() to choose among a completed pool, a failed-to-start pool
 * and a failed-to-finish pool. Each method starts from a fallback text id, which stays in place
 * when the drawn index matches no case.
 */
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Vector2 = Microsoft.Xna.Framework.Vector2;
using Vector3 = Microsoft.Xna.Framework.Vector3;
using Vector4 = Microsoft.Xna.Framework.Vector4;



using SpringAdvert;
using SEngine.Localization;
using SEngine.Objects;

namespace FendeMex.Vallhalla.VallhalaCharcters.VideoCheat
{
    class SquirrelGuyText
    {
        /// <summary>
        /// These are static, so every caller shares one limiter per pool, and each limiter is null
        /// until its method first runs.
        /// </summary>
        static RandomizeRepeatLimiter randomizerForVideo;
        static RandomizeRepeatLimiter randomizerForPremiumSpend;
        static RandomizeRepeatLimiter randomizerForVideoFailedToFinish;
        static RandomizeRepeatLimiter randomizerForVideoPlayed_VikingReturned;
        static RandomizeRepeatLimiter randomizerForVideoFailedToStart;

        /// <summary>
        /// Get Intro Text
        /// </summary>
        /// <returns>string</returns>
        internal static string GetTextForSquirrelGuyIntro(bool IsVideo)
        {

            // The two intro limiters are always created together, so testing one of them is enough
            // to know that both exist.
            if (randomizerForPremiumSpend == null)
            {
                randomizerForVideo = new RandomizeRepeatLimiter(10, 10);
                randomizerForPremiumSpend = new RandomizeRepeatLimiter(10, 10);
            }


            // Fallback returned when the drawn index has no matching case below.
            string FinalText = Localization.GetText(2199);


            // squirrelGuy passes whether adverts are available, so the video pool is used when a
            // video can be shown and the premium pool otherwise.
            if (IsVideo)
            {
                // Cases 0 to 9 each map one drawn index to one localization id; this limiter was
                // built with 10, 10.
                int TheIndex = randomizerForVideo.GetNextIndex(Game1.Rnd);

                switch (TheIndex)
                {
                    case 0: FinalText = Localization.GetText(2200); break;
                    case 1: FinalText = Localization.GetText(2201); break;
                    case 2: FinalText = Localization.GetText(2202); break;
                    case 3: FinalText = Localization.GetText(2203); break;
                    case 4: FinalText = Localization.GetText(2204); break;
                    case 5: FinalText = Localization.GetText(2205); break;
                    case 6: FinalText = Localization.GetText(2206); break;
                    case 7: FinalText = Localization.GetText(2207); break;
                    case 8: FinalText = Localization.GetText(2208); break;
                    case 9: FinalText = Localization.GetText(2209); break;
                }
            }
            else
            {
                //Premium
                int TheIndex = randomizerForPremiumSpend.GetNextIndex(Game1.Rnd);

                // The premium pool has its own limiter, so draws from the video pool do not affect
                // repeats here, and the reverse also holds.
                switch (TheIndex)
                {
                    case 0:   FinalText = Localization.GetText(2210); break;
                    case 1:   FinalText = Localization.GetText(2211); break;
                    case 2:   FinalText = Localization.GetText(2212); break;
                    case 3:   FinalText = Localization.GetText(2213); break;                  
                    case 4:   FinalText = Localization.GetText(2214); break;
                    case 5:   FinalText = Localization.GetText(2215); break;
                    case 6:   FinalText = Localization.GetText(2216); break;
                    case 7:   FinalText = Localization.GetText(2217); break;
                    case 8:   FinalText = Localization.GetText(2218); break;
                    case 9:   FinalText = Localization.GetText(2219); break;
                }
            }

            return FinalText;
        }

        /// <summary>
        /// Get Text For Result
        /// When video complete
        /// </summary>
        /// <returns></returns>
        internal static string GetTextForSquirrelGuyVideoComplete()
        {      
            // The three result limiters are created together on the first call, so this one null
            // check covers all three.
            if (randomizerForVideoFailedToFinish == null)
            {              
                randomizerForVideoFailedToFinish = new RandomizeRepeatLimiter(10, 10);
                // The pool sizes differ: completed results draw from a limiter built with 20, 20,
                // failed-to-start results from 5, 5 and failed-to-finish results from 10, 10.
                randomizerForVideoPlayed_VikingReturned = new RandomizeRepeatLimiter(20, 20);
                randomizerForVideoFailedToStart = new RandomizeRepeatLimiter(5, 5);
            }

            // Fallback text, kept if no branch below replaces it.
            string FinalText = Localization.GetText(2220);

            // GetAdvertResult() is read several times here; every read must return the same
            // result for the branches to agree.
            if (AdvertManager_Android.GetAdvertResult() == AdvertResult.CompletedSuccessfully)
            {
                //Videoplayed completely
                int TheIndex = randomizerForVideoPlayed_VikingReturned.GetNextIndex(Game1.Rnd);

                switch (TheIndex)
                {
                    case 0: FinalText = Localization.GetText(2221); break;
                    case 1: FinalText = Localization.GetText(2222); break;
                    case 2: FinalText = Localization.GetText(2223); break;
                    case 3: FinalText = Localization.GetText(2224); break;
                    case 4: FinalText = Localization.GetText(2225); break;
                    case 5: FinalText = Localization.GetText(2226); break;
                    case 6: FinalText = Localization.GetText(2227); break;
                    case 7: FinalText = Localization.GetText(2228); break;
                    case 8: FinalText = Localization.GetText(2229); break;
                    case 9: FinalText = Localization.GetText(2230); break;
                    case 11: FinalText = Localization.GetText(2231); break;
                    case 12: FinalText = Localization.GetText(2232); break;
                    case 13: FinalText = Localization.GetText(2233); break;
                    case 14: FinalText = Localization.GetText(2234); break;
                    case 15: FinalText = Localization.GetText(2235); break;
                    case 16: FinalText = Localization.GetText(2236); break;
                    case 17: FinalText = Localization.GetText(2237); break;
                    case 18: FinalText = Localization.GetText(2238); break;
                    case 19: FinalText = Localization.GetText(2239); break;
                }
            }
            else
            {
                //Not played complete


                if ((AdvertManager_Android.GetAdvertResult() == AdvertResult.Cancelled) ||
                     (AdvertManager_Android.GetAdvertResult() == AdvertResult.Error_NotConnectedToNet) ||
                      (AdvertManager_Android.GetAdvertResult() == AdvertResult.NoVideo) ||
                      (AdvertManager_Android.GetAdvertResult() == AdvertResult.Paused))
                {
                    //Failed to start
                    int TheIndex = randomizerForVideoFailedToStart.GetNextIndex(Game1.Rnd);

                    // Cancelled, no-network, no-video and paused results land here; any other
                    // result that is not a completion goes to the failed-to-finish pool. Indices 0
                    // to 3 have their own texts and every other index takes the default, so this
                    // switch always assigns a text.
                    switch (TheIndex)
                    {
                        case 0: FinalText = Localization.GetText(2240); break;
                        case 1: FinalText = Localization.GetText(2241); break;
                        case 2: FinalText = Localization.GetText(2242); break;
                        case 3: FinalText = Localization.GetText(2243); break;
                        default: FinalText = Localization.GetText(2244); break;
                    }
                }
                else
                {
                    //Failed to finish
                    int TheIndex = randomizerForVideoFailedToFinish.GetNextIndex(Game1.Rnd);

                    // Indices 0 to 8 are listed and the default covers any other index, so this
                    // branch never keeps the fallback.
                    switch (TheIndex)
                    {
                        case 0: FinalText = Localization.GetText(2245); break;
                        case 1: FinalText = Localization.GetText(2246); break;
                        case 2: FinalText = Localization.GetText(2247); break;
                        case 3: FinalText = Localization.GetText(2248); break;
                        case 4: FinalText = Localization.GetText(2249); break;
                        case 5: FinalText = Localization.GetText(2250); break;
                        case 6: FinalText = Localization.GetText(2251); break;
                        case 7: FinalText = Localization.GetText(2252); break;
                        case 8: FinalText = Localization.GetText(2253); break;
                        default: FinalText = Localization.GetText(2254); break;
                    }
                }
            }

            return FinalText;
        }
    }
}
