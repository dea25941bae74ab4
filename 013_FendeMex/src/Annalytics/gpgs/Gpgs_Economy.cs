/*
 * Reports hack silver income and spending as event submissions through GpgsMain.SubmitGPGS_Event,
 * with the amount as the value. Each public entry point sends one or two totals and then passes
 * the amount to a private router. EarnedHackSilverExcludingTutorial hands it to HSGet, which picks
 * a per-source event from PCSource. TotalHackSilverSpent_ExcludingTutorial hands it to UseHS,
 * which picks a per-location event from PcLoc. The spending path also reads the shared static
 * TownTutorialManager.activetowntutorial to decide whether one of its totals is sent, and the
 * eventHackSilver* helpers each wrap a single event id that callers may also use directly.
 */
using FendeMex.TutorialSystem.TownMenuTutorial;

namespace FendeMex.Annalytics.gpgs
{
    /// <summary>
    /// Has no fields and only static methods, so nothing is kept between calls; what a call sends
    /// depends only on its arguments and, when spending, on the current town tutorial step.
    /// </summary>
    class Gpgs_Economy
    {
        /// <summary>
        /// Sends up to three events, all carrying NewHSGiven. Example: 50 earned from Merchant
        /// sends 50 to the times-earned id, 50 to the ExclTutorial total, then 50 to the merchant
        /// id through HSGet.
        /// </summary>
        internal static void EarnedHackSilverExcludingTutorial(int NewHSGiven, PCSource pcsource)
        {
            // StartOfGame grants skip only this times-earned event; they still reach the total
            // below and the starting-difference event in HSGet.
            if (pcsource != PCSource.StartOfGame)
            {
                GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3NumberOfTimesEarnedHackSilver", NewHSGiven);
            }

            // Sent for every source, StartOfGame included, before the per-source split.
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3EarnedHackSilverExclTutorial", NewHSGiven);

            // Runs after both totals; a source with no sending case (DebugTest or any unlisted
            // value) ends here with only the totals sent.
            HSGet(NewHSGiven, pcsource);
        }

        /// <summary>
        /// Mirrors the income path for spending: at most two totals, then the per-location event
        /// from UseHS, all carrying HS_Spent.
        /// </summary>
        internal static void TotalHackSilverSpent_ExcludingTutorial(int HS_Spent, PcLoc pcloc)
        {
            // The static tutorial state is read when the spend is reported, so the outcome depends
            // on whether the town tutorial is still on one of these two steps at that moment; this
            // check gates only the TotalHackSilverSpent id.
            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowHintAboveBoatShop ||
                TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowDaldania)
            {
                //Do nothing, this is a HackSilver spend that shouldn't count here, because it's part of the Tutorial.
            }
            else
            {
                GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3TotalHackSilverSpent", HS_Spent);
            }

            // Sent whatever the tutorial step. Example: 30 spent while ShowDaldania is active
            // sends 30 here and 30 to the location event, but nothing to TotalHackSilverSpent.
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3TotalHackSilverSpent_ExclTutorial", HS_Spent);

            // Runs last, so the location event is sent even when the tutorial check above held
            // back the first total.
            UseHS(HS_Spent, pcloc);
        }

        /// <summary>
        /// Maps an income source to one per-source event at most; the amount passes through
        /// unchanged.
        /// </summary>
        static void HSGet(int NewHSGiven, PCSource pcsource)
        {
            switch (pcsource)
            {
                case PCSource.Achievement:
                    eventHackSilverEarnedFromAchievement(NewHSGiven);
                    break;
                case PCSource.Advertising:
                    eventHackSilverEarnedFromWatchingAds(NewHSGiven);
                    break;
                
                case PCSource.Colo:
                    eventHackSilverEarnedFromColo(NewHSGiven);
                    break;
                case PCSource.CompletingWave:
                    eventHackSilverEarnedFromCompletingWave(NewHSGiven);
                    break;
                case PCSource.Merchant:
                    eventHackSilverEarnedFromMerchant(NewHSGiven);
                    break;
                // FTBP and the five t*_hard sources all share the purchased event, so purchases
                // are counted together with no split by pack.
                case PCSource.FTBP:
                    eventHackSilverPurchased(NewHSGiven);
                    break;
                case PCSource.t05_hard:
                    eventHackSilverPurchased(NewHSGiven);
                    break;
                case PCSource.t10_hard:
                    eventHackSilverPurchased(NewHSGiven);
                    break;
                case PCSource.t20_hard:
                    eventHackSilverPurchased(NewHSGiven);
                    break;
                case PCSource.t50_hard:
                    eventHackSilverPurchased(NewHSGiven);
                    break;
                case PCSource.t60_hard:
                    eventHackSilverPurchased(NewHSGiven);
                    break;
                case PCSource.StartOfGame:
                    eventHackSilverEarnedAtStartOfGame(NewHSGiven);
                    break;
                case PCSource.DailyCheckIn:
                    eventHackSilverEarnedFromDailyCheckIn(NewHSGiven);
                    break;
                case PCSource.EventReward:
                    eventHackSilverEarnedFromEvent(NewHSGiven);
                    break;
                // DebugTest and any PCSource value not listed send nothing from this switch.
                case PCSource.DebugTest:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends NewHS to the failed-increment id; it sits outside the HSGet routing and is reached
        /// only by a direct call.
        /// </summary>
        internal static void HSFail(int NewHS)
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3HackSilverFailedIncrement", NewHS);
        }

        internal static void eventHackSilverEarnedAtStartOfGame(int NumberOfHackSilver)
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3HackSilverStartingDifference", NumberOfHackSilver);
        }

        internal static void eventHackSilverEarnedFromCompletingWave(int NumberOfHackSilver)
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3WaveCompleteCurrencyDifference", NumberOfHackSilver);
        }

        internal static void eventHackSilverEarnedFromWatchingAds(int NumberOfHackSilver)
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3AdvertCurrencyDifference", NumberOfHackSilver);
        }

        /// <summary>
        /// No HSGet case routes to this id, so it only moves when a caller invokes it directly.
        /// </summary>
        internal static void eventHackSilverEarnedFromServerDeliveredGiftPack(int NumberOfHackSilver)
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3ServerDeliveredGiftPackCurrencyDifference", NumberOfHackSilver);
        }

        internal static void eventHackSilverEarnedFromAchievement(int NumberOfHackSilver)
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3AchievementsCurrencyDifference", NumberOfHackSilver);
        }

        internal static void eventHackSilverEarnedFromMerchant(int NumberOfHackSilver)
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3MerchantCurrencyDifference", NumberOfHackSilver);
        }

        internal static void eventHackSilverEarnedFromColo(int NumberOfHackSilver)
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3ColoCurrencyDifference", NumberOfHackSilver);
        }

        /// <summary>
        /// Shared target of the FTBP and t*_hard cases in HSGet.
        /// </summary>
        internal static void eventHackSilverPurchased(int NumberOfHackSilver)
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3PurchaseUserHackSilverDifference", NumberOfHackSilver);
        }

        internal static void eventHackSilverEarnedFromDailyCheckIn(int NumberOfHackSilver)
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3DailyCheckInCurrencyDifference", NumberOfHackSilver);
        }

        internal static void eventHackSilverEarnedFromEvent(int NumberOfHackSilver)
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3EventRewardCurrencyDifference", NumberOfHackSilver);
        }


        /// <summary>
        /// Maps a spend location to one event at most; the three Daldania boxes go through the
        /// named helpers below, whose ids say GhostShip, while the Alchemist, merchant and stamina
        /// locations submit inline.
        /// </summary>
        static void UseHS(int HS_Spent, PcLoc pcloc)
        {
            switch (pcloc)
            {
                // Example: 40 spent at DaldaniaGoldBox sends 40 to the GhostShipGoldBox id through
                // eventHackSilverSpentOnGhostShipGoldBox.
                case PcLoc.DaldaniaGoldBox:
                    eventHackSilverSpentOnGhostShipGoldBox(HS_Spent);
                    break;
                case PcLoc.DaldaniaHeroBox:
                    eventHacksilverSpentOnGhostshipHeroBox(HS_Spent);
                    break;
                case PcLoc.DaldaniaResourceBox:
                    eventHackSilverSpentOnResource(HS_Spent);
                    break;
                case PcLoc.Alchemist_BoatSeat:
                    GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3PurchaseUserHackSilver_Alchemist_BoatSeat", HS_Spent);
                    break;
                case PcLoc.Alchemist_Boat:
                    GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3PurchaseUserHackSilver_Alchemist_Boat", HS_Spent);
                    break;
                case PcLoc.Alchemist_SiegeTowerTraining:
                    GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3PurchaseUserHackSilver_Alchemist_SiegeTowerTraining", HS_Spent);
                    break;
                case PcLoc.Alchemist_SiegeTowerHeroes:
                    GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3PurchaseUserHackSilver_Alchemist_SiegeTowerHeroes", HS_Spent);
                    break;
                case PcLoc.Alchemist_SiegeTowerBarSpeed:
                    GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3PurchaseUserHackSilver_Alchemist_SiegeTowerBarSpeed", HS_Spent);
                    break;
                case PcLoc.Alchemist_SiegeTowerRecruitCapacity:
                    GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3PurchaseUserHackSilver_Alchemist_SiegeTowerRecruitCapacity", HS_Spent);
                    break;
                case PcLoc.MerchantHeroBox:
                    GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3PurchaseUserHackSilver_MerchantHeroBox", HS_Spent);
                    break;
                case PcLoc.HackSilverForStamina:
                    GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3PurchaseUserHackSilver_HackSilverForStamina", HS_Spent);
                    break;
                // None is counted under the Unknown id, while a PcLoc value with no case sends
                // nothing, so the two are not counted the same way.
                case PcLoc.None:
                    eventHackSilverSpentOnUnknown(HS_Spent);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Helpers for the Daldania box spends; callers can also use them directly, outside UseHS.
        /// </summary>
        internal static void eventHacksilverSpentOnGhostshipHeroBox(int NumberOfHackSilver)
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3HackSilverSpentOnGhostShipHeroBox", NumberOfHackSilver);
        }

        internal static void eventHackSilverSpentOnResource(int NumberOfHackSilver)
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3HackSilverSpentOnGhostShipResourceChest", NumberOfHackSilver);
        }

        internal static void eventHackSilverSpentOnGhostShipGoldBox(int NumberOfHackSilver)
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3HackSilverSpentOnGhostShipGoldBox", NumberOfHackSilver);
        }

        internal static void eventHackSilverSpentOnUnknown(int NumberOfHackSilver)
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3PurchaseUserHackSilver_Unknown", NumberOfHackSilver);
        }
    }
}
