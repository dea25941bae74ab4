/*
 * Chooses what the travelling merchant says by turning game state into a localization text id.
 * GetText is the main entry. It checks conditions in a fixed priority: offline, free gift
 * available, first pack unbought or pet still locked, monster box available, and otherwise idle
 * chatter. For the first condition that holds, it picks a line through one of four static
 * RandomizeRepeatLimiter instances created together on its first call. GetIAPText builds the offer
 * line from a percentage worked out from the handler's premium currency and its loot list. The
 * remaining methods return a fixed text or a plain Game1.Rnd pick.
 */
using SEngine.Objects;
using FendeMex.LootUsage;
using FendeMex.Iap;
using Localization = SEngine.Localization;

namespace FendeMex.VikingCharacters.VillagePeople.TravellingMerchent.TravellingMerchantTextMaker
{
    class MerchantTextMaker
    {
        /// <summary>
        /// All four limiters are created together in GetText, guarded only by this field's null
        /// check, so none of them is usable until GetText has run once.
        /// </summary>
        static RandomizeRepeatLimiter randomizerForGiftfferText;
        static RandomizeRepeatLimiter randomizerForIAPOfferText;
        static RandomizeRepeatLimiter randomizerForMonsterBoxText;
        static RandomizeRepeatLimiter randomizerForNothingToSay;
        /// <summary>
        /// With no positive premium currency on the handler, the result is just text 2347 and the
        /// loot list is not inspected.
        /// </summary>
        internal static string GetIAPText(TravellingGuyMessageDisplayHandler travellingmerchanttextboxhandler)
        {
            string mop_t = SEngine.Localization.Localization.GetText(2347);
                            if (travellingmerchanttextboxhandler.PremiumCurrency > 0)
                            {
                                // Base amount the currency is compared against: 495, or 895 when
                                // the handler's pack type is SecondTimeBuyerPack_t09.
                                int tsm_d = 495;
                                if (travellingmerchanttextboxhandler.apytype == VikingsPType.SecondTimeBuyerPack_t09)
                                {
                                    tsm_d = 895;
                                }

                                int tsm_e = 0;
                                if (travellingmerchanttextboxhandler.PremiumCurrency > 0)
                                {
                                    // Float division keeps the fraction, and the int cast
                                    // truncates the percentage above the base toward zero. For
                                    // example, 650 against base 495 gives 1.3131; times 100 is
                                    // 131.31, minus 100 is 31.31, stored as 31. A currency below
                                    // the base gives a negative number: 400 gives -19.19, stored
                                    // as -19.
                                    float tsm_f = travellingmerchanttextboxhandler.PremiumCurrency / (float)tsm_d;
                                    tsm_e = (int)((tsm_f * 100.0f) - 100.0f);

                                }
                                // Text 2348 is used as a format string, with the percentage as its
                                // only argument.
                                mop_t = string.Format(SEngine.Localization.Localization.GetText(2348), tsm_e);
                                // Cleared at the first pet entry, so the pet text 2350 is appended
                                // at most once however many pets the list holds. The loop still
                                // scans every entry. Once cleared, the flag also blocks the 2351
                                // suffix below.
                                bool tsm_r = true;
                                for (int tsm_s = 0; tsm_s < travellingmerchanttextboxhandler.lootlist.lootentries.Count; tsm_s++)
                                {
                                    if (travellingmerchanttextboxhandler.lootlist.lootentries[tsm_s].loottype == LootType.Pet)
                                    {
                                        if (tsm_r)
                                        {
                                            tsm_r = false;
                                            mop_t += SEngine.Localization.Localization.GetText(2350);
                                        }
                                    }
                                }
                                // With no pet, a non-empty loot list appends 2351; an empty list
                                // adds no suffix.
                                if (tsm_r)
                                {
                                    if (travellingmerchanttextboxhandler.lootlist.lootentries.Count > 0)
                                    {
                                        mop_t += SEngine.Localization.Localization.GetText(2351);
                                    }
                                }
                            }
            return mop_t;
        }
        internal static string GetMonsterBoxText(TravellingGuyMessageDisplayHandler travellingmerchanttextboxhandler)
        {
            string mop_t = SEngine.Localization.Localization.GetText(2352);
            return mop_t;
        }

        /// <summary>
        /// The starting value 2353 is also what the default case returns, so index 4 and any value
        /// outside 0 to 3 give 2353, while indexes 0 to 3 give 2354 to 2357.
        /// </summary>
        internal static string GetRollString()
        {
            string mop_t = SEngine.Localization.Localization.GetText(2353);
            // Draws straight from Game1.Rnd with no limiter, unlike the branches in GetText.
            int randy = Game1.Rnd.Next(0, 5);
            switch (randy)
            {
                case 0:
                    {
                        mop_t = SEngine.Localization.Localization.GetText(2354);
                        break;
                    }
                case 1:
                    {
                        mop_t = SEngine.Localization.Localization.GetText(2355);
                        break;
                    }
                case 2:
                    {
                        mop_t = SEngine.Localization.Localization.GetText(2356);
                        break;
                    }
                case 3:
                    {
                        mop_t = SEngine.Localization.Localization.GetText(2357);
                        break;
                    }
                default:
                    {
                        mop_t = SEngine.Localization.Localization.GetText(2353);
                        break;
                    }
            }
            return mop_t;
        }

        internal static string GetRollComplete()
        {
            return SEngine.Localization.Localization.GetText(2358);
        }

        internal static string GetReRoll()
        {
            return SEngine.Localization.Localization.GetText(2359);
        }

        internal static string GetAfterTutorialString()
        {
            return SEngine.Localization.Localization.GetText(2360);
        }

        /// <summary>
        /// Indexes 0 to 4 replace the starting text 2361 with 2362 to 2366 in order; 2361 is kept
        /// only for a value outside that range.
        /// </summary>
        internal static string GetOffLineString()
        {
            string mop_t = SEngine.Localization.Localization.GetText(2361);
            // Also called by GetText for its offline branch, so offline lines are picked through
            // Game1.Rnd rather than a limiter.
            int randy = Game1.Rnd.Next(0, 5);
            switch (randy)
            {
                case 0:
                    {
                        mop_t = SEngine.Localization.Localization.GetText(2362);
                        break;
                    }
                case 1:
                    {
                        mop_t = SEngine.Localization.Localization.GetText(2363);
                        break;
                    }
                case 2:
                    {
                        mop_t = SEngine.Localization.Localization.GetText(2364);
                        break;
                    }
                case 3:
                    {
                        mop_t = SEngine.Localization.Localization.GetText(2365);
                        break;
                    }
                case 4:
                    {
                        mop_t = SEngine.Localization.Localization.GetText(2366);
                        break;
                    }
            }
            return mop_t;
        }

        internal static string GetMerchecntTutorialRevealText()
        {
            string mop_t = SEngine.Localization.Localization.GetText(2367);
            return mop_t;
        }

        /// <summary>
        /// Only the first matching branch produces a line, so the order sets priority. For example,
        /// an available free gift hides the purchase pitch even for a player who has bought
        /// nothing.
        /// </summary>
        internal static string GetText(SalesmanMessageType salesman_wares_Type , Player player)
        {
            // Only the gift limiter is tested here; the four are built as a group, with 21, 10, 15
            // and 4 for their arguments.
            if (randomizerForGiftfferText == null)
            {
                randomizerForGiftfferText = new RandomizeRepeatLimiter(21, 21);
                 randomizerForIAPOfferText = new RandomizeRepeatLimiter(10, 10);
                 randomizerForMonsterBoxText = new RandomizeRepeatLimiter(15, 15);
                 randomizerForNothingToSay = new RandomizeRepeatLimiter(4, 4);
            }
            // Text 2369 is what is returned if a chosen index has no case in its branch below; it
            // is also the first idle line.
            string mop_t = SEngine.Localization.Localization.GetText(2369);
            // Offline state takes precedence over every other state: while this static flag on the
            // reveal manager is set, no gift, sale or monster box line is chosen.
            if (TownMenu.CampFire.TravellingMerchantRevealManager.CanNotRevealAnythingDueToInternet)
            {
                mop_t = GetOffLineString();
            }
            else if (TownMenu.MainMenu.MainMenuManager.merchantreveal.merchantshop!=null && TownMenu.MainMenu.MainMenuManager.merchantreveal.merchantshop.freestuff.IsFreeStuffAvailable)
            {
                // Reached only when the merchant shop exists and reports free stuff; the && stops
                // before freestuff is read when merchantshop is null. Cases 0 to 19 give texts
                // 2373 to 2392 in order, and any other index gives 2393; for example, index 7
                // gives 2380.
                int randy = randomizerForGiftfferText.GetNextIndex(Game1.Rnd);
                switch (randy)
                {
                    case 0:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2373);
                            break;
                        }
                    case 1:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2374);
                            break;
                        }
                    case 2:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2375);
                            break;
                        }
                    case 3:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2376);
                            break;
                        }
                    case 4:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2377);
                            break;
                        }
                    case 5:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2378);
                            break;
                        }
                    case 6:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2379);
                            break;
                        }
                    case 7:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2380);
                            break;
                        }
                    case 8:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2381);
                            break;
                        }
                    case 9:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2382);
                            break;
                        }
                    case 10:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2383);
                            break;
                        }
                    case 11:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2384);
                            break;
                        }
                    case 12:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2385);
                            break;
                        }
                    case 13:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2386);
                            break;
                        }
                    case 14:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2387);
                            break;
                        }
                    case 15:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2388);
                            break;
                        }
                    case 16:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2389);
                            break;
                        }
                    case 17:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2390);
                            break;
                        }
                    case 18:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2391);
                            break;
                        }
                    case 19:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2392);
                            break;
                        }
                    default:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2393);
                            break;
                        }
                }
            }
            else if (!player.travellingmerchentData.HasPurchasedFTBP0 ||
                !player.petinventory.petstatuses[1].GetUnlcoked())
            {

                // Reached when the first pack has not been bought or the pet status at index 1 is
                // still locked. Because of ||, petstatuses is read only when the pack was bought,
                // and it must then hold at least two entries. Cases 0 to 10 give 2394 to 2404,
                // with index n giving 2394 + n.
                int randy = randomizerForIAPOfferText.GetNextIndex(Game1.Rnd);
                switch (randy)
                {
                    case 0:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2394);
                            break;
                        }
                    case 1:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2395);
                            break;
                        }
                    case 2:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2396);
                            break;
                        }
                    case 3:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2397);
                            break;
                        }
                    case 4:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2398);
                            break;
                        }
                    case 5:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2399);
                            break;
                        }
                    case 6:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2400);
                            break;
                        }
                    case 7:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2401);
                            break;
                        }
                    case 8:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2402);
                            break;
                        }
                    case 9:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2403);
                            break;
                        }
                    case 10:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2404);
                            break;
                        }
                }
            }
            else if (TravellingMerchantGuy.scheduler.mbox!=null && TravellingMerchantGuy.scheduler.mbox.MboxIsAvailable)
            {
                // Reached only after the gift and purchase branches are ruled out.
                // TravellingMerchantGuy.scheduler must be non-null here because its mbox is read
                // directly. Cases 0 to 13 give 2405 to 2418, with index n giving 2405 + n.
                int randy = randomizerForMonsterBoxText.GetNextIndex(Game1.Rnd);
                switch (randy)
                {
                    case 0:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2405);
                            break;
                        }
                    case 1:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2406);
                            break;
                        }
                    case 2:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2407);
                            break;
                        }
                    case 3:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2408);
                            break;
                        }
                    case 4:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2409);
                            break;
                        }
                    case 5:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2410);
                            break;
                        }
                    case 6:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2411);
                            break;
                        }
                    case 7:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2412);
                            break;
                        }
                    case 8:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2413);
                            break;
                        }
                    case 9:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2414);
                            break;
                        }
                    case 10:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2415);
                            break;
                        }
                    case 11:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2416);
                            break;
                        }
                    case 12:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2417);
                            break;
                        }
                    case 13:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2418);
                            break;
                        }
                }
            }
            else
            {
                // Idle chatter when nothing else applies: indexes 0 to 3 give 2369 to 2372 in
                // order.
                int randy = randomizerForNothingToSay.GetNextIndex(Game1.Rnd);
                switch (randy)
                {
                    case 0:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2369);
                            break;
                        }
                    case 1:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2370);
                            break;
                        }
                    case 2:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2371);
                            break;
                        }
                    case 3:
                        {
                            mop_t = SEngine.Localization.Localization.GetText(2372);
                            break;
                        }
                }
            }
            return mop_t;
        }
    }
}
