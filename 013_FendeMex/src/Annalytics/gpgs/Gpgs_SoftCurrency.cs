/*
 * Turns soft-currency spending and earning into named events sent through
 * GpgsMain.SubmitGPGS_Event. Events are keyed by loot type (Gold, Wood, Rope, Cloth, Nails) and by
 * where the currency was spent or where it came from. A spend call submits a per-type total event
 * and then, for most locations, a per-location event with the same amount; the LootList overload
 * fans out into one such call per entry. An earn call also submits a per-type total first and then
 * a per-source event, mostly through small private helpers that each wrap one event id. A separate
 * lookup maps a few spend locations onto PcLoc values, and the class keeps no state, so calls can
 * arrive in any order.
 */
namespace FendeMex.Annalytics.gpgs
{
    using FendeMex.LootUsage;

    /// <summary>
    /// All members are static and no fields are shared, so each call stands alone. No method here
    /// checks an amount for zero or negative values before it is handed to
    /// GpgsMain.SubmitGPGS_Event.
    /// </summary>
    internal class Gpgs_SoftCurrency
    {
        /// <summary>
        /// Maps a spend location to a PcLoc value by a plain switch. Only six locations map to
        /// something: BoatSeat, NewBoat and the four SiegeTower entries. AscendHero, ForgeWeapon,
        /// PVPLoss, Recruits_PurchasedInTown, GhostVault and any other value all come back as
        /// PcLoc.None. For example, LocationOfSpend.SiegeTower_Barracks returns
        /// PcLoc.Alchemist_SiegeTowerRecruitCapacity.
        /// </summary>
        internal static PcLoc GetLocationOfSpendToPCSource(LocationOfSpend location)
        {
            // Starts at PcLoc.None so that any location without a case falls through the switch
            // and returns None, not an unset value.
            PcLoc pcLocation = PcLoc.None;
            switch (location)
            {
                // The two boat spend locations map to the boat-related Alchemist PcLoc values:
                // BoatSeat to Alchemist_BoatSeat and NewBoat to Alchemist_Boat.
                case LocationOfSpend.BoatSeat:
                    pcLocation = PcLoc.Alchemist_BoatSeat;
                    break;
                case LocationOfSpend.NewBoat:
                    pcLocation = PcLoc.Alchemist_Boat;
                    break;
                // The PcLoc names do not mirror the LocationOfSpend names one to one:
                // SiegeTower_Barracks maps to Alchemist_SiegeTowerRecruitCapacity, and
                // SiegeTower_RecruitTraining maps to Alchemist_SiegeTowerTraining.
                case LocationOfSpend.SiegeTower_Barracks:
                    pcLocation = PcLoc.Alchemist_SiegeTowerRecruitCapacity;
                    break;
                case LocationOfSpend.SiegeTower_BarSpeed:
                    pcLocation = PcLoc.Alchemist_SiegeTowerBarSpeed;
                    break;
                case LocationOfSpend.SiegeTower_Herores:
                    pcLocation = PcLoc.Alchemist_SiegeTowerHeroes;
                    break;
                case LocationOfSpend.SiegeTower_RecruitTraining:
                    pcLocation = PcLoc.Alchemist_SiegeTowerTraining;
                    break;
            }

            // Callers should treat PcLoc.None as "no matching PcLoc" and check for it before using
            // the result.
            return pcLocation;
        }

        /// <summary>
        /// Records every entry of a LootList as a separate spend at the same location, passing the
        /// entry's own loottype and its GetPieceCount() to the per-type overload. Entries are not
        /// merged: two Gold entries of 100 and 50 give two GOLD_SPENT submissions (100, then 50),
        /// not one of 150. An empty list submits nothing, and a null list throws
        /// NullReferenceException when lootentries is read. The parameter named loottype is the
        /// LootList itself, not a LootType.
        /// </summary>
        internal static void SpentSoftCurrency(LootList loottype, LocationOfSpend locationOfSpend)
        {
            for (int i = 0; i < loottype.lootentries.Count; i++)
            {
                // Every entry is sent with the same locationOfSpend, so a mixed list spent at one
                // place gives one total and one location event per entry, in list order.
                SpentSoftCurrency(loottype.lootentries[i].loottype, loottype.lootentries[i].GetPieceCount(), locationOfSpend);
            }
        }
        /// <summary>
        /// Submits the per-type "spent" total first and then, if the location has a case for that
        /// type, a location event with the same CurrencySpent. For example, spending 300 Gold at
        /// BoatSeat submits GOLD_SPENT 300 and then GOLD_BOATSEAT_SPENT 300. Spending 40 Wood at
        /// ForgeWeapon submits only WOOD_SPENT 40. A loot type outside the five listed submits
        /// nothing at all.
        /// </summary>
        internal static void SpentSoftCurrency(LootType loottype, int CurrencySpent, LocationOfSpend locationOfSpend)
        {
            switch (loottype)
            {
                // Gold is the only type whose total goes through a helper (eventGoldSpentTotal).
                // The other four submit their total id inline, but the order is the same: the
                // total comes before the location event.
                case LootType.Gold:
                    eventGoldSpentTotal(CurrencySpent);
                    // Gold is the only spend type with location events for AscendHero, ForgeWeapon
                    // and Recruits_PurchasedInTown. Any location not listed here leaves only
                    // GOLD_SPENT recorded.
                    switch (locationOfSpend)
                    {
                        case LocationOfSpend.AscendHero:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_ASCENDHERO_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.BoatSeat:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_BOATSEAT_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.ForgeWeapon:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_FORGEWEAPONS_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.NewBoat:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_BOAT_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.PVPLoss:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_PVPLOSS_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.Recruits_PurchasedInTown:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_RECRUITSPURCHASED_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_Barracks:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_STBARRACKS_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_BarSpeed:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_STBARSPEED_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_Herores:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_STHEROES_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_RecruitTraining:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_STTRAINING_SPENT", CurrencySpent);
                            break;
                        // GhostVault spends are recorded for all five types, unlike the PcLoc
                        // lookup above, which returns None for GhostVault.
                        case LocationOfSpend.GhostVault:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_GHOSTVAULT_SPENT", CurrencySpent);
                            break;
                    }
                    break;
                // Wood, Rope, Cloth and Nails share one layout: a type total followed by the same
                // set of location events. Changing which locations are tracked means editing each
                // of these blocks in step.
                case LootType.Wood:
                    GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_SPENT", CurrencySpent);
                    switch (locationOfSpend)
                    {
                        // AscendHero, ForgeWeapon and Recruits_PurchasedInTown have explicit empty
                        // cases for non-gold types, so only the WOOD_SPENT total above is recorded
                        // for them.
                        case LocationOfSpend.AscendHero:
                            break;
                        case LocationOfSpend.BoatSeat:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_BOATSEAT_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.ForgeWeapon:
                            break;
                        case LocationOfSpend.NewBoat:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_BOAT_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.PVPLoss:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_PVPLOSS_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.Recruits_PurchasedInTown:
                            break;
                        case LocationOfSpend.SiegeTower_Barracks:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_STBARRACKS_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_BarSpeed:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_STBARSPEED_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_Herores:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_STHEROES_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_RecruitTraining:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_STTRAINING_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.GhostVault:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_GHOSTVAULT_SPENT", CurrencySpent);
                            break;
                    }
                    break;
                // Same layout as Wood: ROPE_SPENT always fires first, and the empty cases below
                // leave only that total.
                case LootType.Rope:
                    GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_SPENT", CurrencySpent);
                    switch (locationOfSpend)
                    {
                        case LocationOfSpend.AscendHero:
                            break;
                        case LocationOfSpend.BoatSeat:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_BOATSEAT_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.ForgeWeapon:
                            break;
                        case LocationOfSpend.NewBoat:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_BOAT_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.PVPLoss:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_PVPLOSS_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.Recruits_PurchasedInTown:
                            break;
                        case LocationOfSpend.SiegeTower_Barracks:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_STBARRACKS_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_BarSpeed:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_STBARSPEED_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_Herores:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_STHEROES_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_RecruitTraining:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_STTRAINING_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.GhostVault:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_GHOSTVAULT_SPENT", CurrencySpent);
                            break;
                    }
                    break;
                // Same layout as Wood: CLOTH_SPENT always fires first, then one location event if
                // the location has a non-empty case.
                case LootType.Cloth:
                    GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_SPENT", CurrencySpent);
                    switch (locationOfSpend)
                    {
                        case LocationOfSpend.AscendHero:
                            break;
                        case LocationOfSpend.BoatSeat:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_BOATSEAT_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.ForgeWeapon:
                            break;
                        case LocationOfSpend.NewBoat:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_BOAT_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.PVPLoss:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_PVPLOSS_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.Recruits_PurchasedInTown:
                            break;
                        case LocationOfSpend.SiegeTower_Barracks:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_STBARRACKS_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_BarSpeed:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_STBARSPEED_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_Herores:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_STHEROES_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_RecruitTraining:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_STTRAINING_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.GhostVault:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_GHOSTVAULT_SPENT", CurrencySpent);
                            break;
                    }
                    break;
                // Same layout as Wood: NAILS_SPENT always fires first, then one location event for
                // the covered locations.
                case LootType.Nails:
                    GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_SPENT", CurrencySpent);
                    switch (locationOfSpend)
                    {
                        case LocationOfSpend.AscendHero:
                            break;
                        case LocationOfSpend.BoatSeat:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_BOATSEAT_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.ForgeWeapon:
                            break;
                        case LocationOfSpend.NewBoat:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_BOAT_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.PVPLoss:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_PVPLOSS_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.Recruits_PurchasedInTown:
                            break;
                        case LocationOfSpend.SiegeTower_Barracks:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_STBARRACKS_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_BarSpeed:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_STBARSPEED_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_Herores:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_STHEROES_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.SiegeTower_RecruitTraining:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_STTRAINING_SPENT", CurrencySpent);
                            break;
                        case LocationOfSpend.GhostVault:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_GHOSTVAULT_SPENT", CurrencySpent);
                            break;
                    }
                    break;
            }

        }

        /// <summary>
        /// Runs two independent switches. The first submits the per-type "earned" total for the
        /// five loot types. The second submits a per-source event, mostly through the private
        /// helpers below. For example, 50 Wood from Merchant submits WOOD_EARNED 50 and then
        /// WOOD_MERCHANT_EARNED 50. A source without a case gives only the total, and a loot type
        /// outside the five gives nothing in either switch.
        /// </summary>
        internal static void EarnedSoftCurrency(LootType loottype, int CurrencyGiven, PCSource sourceofcurrency)
        {
            // The total is recorded before and apart from the source, so every source, including
            // ones with no branch of their own, still adds to the per-type earned total.
            switch (loottype)
            {
                case LootType.Gold:
                    eventGoldEarnedTotal(CurrencyGiven);
                    break;
                case LootType.Wood:
                    eventWoodEarnedTotal(CurrencyGiven);
                    break;
                case LootType.Rope:
                    eventRopeEarnedTotal(CurrencyGiven);
                    break;
                case LootType.Nails:
                    eventNailsEarnedTotal(CurrencyGiven);
                    break;
                case LootType.Cloth:
                    eventClothEarnedTotal(CurrencyGiven);
                    break;
            }

            // Source names do not always match the event id wording: Advertising uses MISSION ids,
            // FTBP uses BASE_PURCHASE ids, Soft_GhostShip uses GACHA ids, Soft_PostBattleLoot uses
            // RAID ids, Soft_PVP_NemesisBlock uses NEMESIS ids and OtherMessage uses MSG ids.
            switch (sourceofcurrency)
            {
                case PCSource.Achievement:
                    switch (loottype)
                    {
                        case LootType.Gold:
                            eventGoldEarnedFromAchievement(CurrencyGiven);
                            break;
                        case LootType.Wood:
                            eventWoodEarnedFromAchievement(CurrencyGiven);
                            break;
                        case LootType.Rope:
                            eventRopeEarnedFromAchievement(CurrencyGiven);
                            break;
                        case LootType.Nails:
                            eventNailsEarnedFromAchievement(CurrencyGiven);
                            break;
                        case LootType.Cloth:
                            eventClothEarnedFromAchievement(CurrencyGiven);
                            break;
                    }
                    break;
                // Advertising goes to the eventXEarnedFromAdvert helpers, which submit the
                // MISSION-named ids, for example GOLD_MISSION_EARNED.
                case PCSource.Advertising:
                    switch (loottype)
                    {
                        case LootType.Gold:
                            eventGoldEarnedFromAdvert(CurrencyGiven);
                            break;
                        case LootType.Wood:
                            eventWoodEarnedFromAdvert(CurrencyGiven);
                            break;
                        case LootType.Rope:
                            eventRopeEarnedFromAdvert(CurrencyGiven);
                            break;
                        case LootType.Nails:
                            eventNailsEarnedFromAdvert(CurrencyGiven);
                            break;
                        case LootType.Cloth:
                            eventClothEarnedFromAdvert(CurrencyGiven);
                            break;
                    }
                    break;
                // Every Colo branch is empty, so Colo earnings show up only in the per-type total
                // from the first switch.
                case PCSource.Colo:
                    switch (loottype)
                    {
                        case LootType.Gold:
                            break;
                        case LootType.Wood:
                            break;
                        case LootType.Rope:
                            break;
                        case LootType.Nails:
                            break;
                        case LootType.Cloth:
                            break;
                    }
                    break;
                // Only Gold has a wave event (GOLD_WAVE_EARNED, submitted inline). Wood, Rope,
                // Nails and Cloth earned from waves are recorded only in their totals.
                case PCSource.CompletingWave:
                    switch (loottype)
                    {
                        case LootType.Gold:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_WAVE_EARNED", CurrencyGiven);
                            break;
                        case LootType.Wood:
                            break;
                        case LootType.Rope:
                            break;
                        case LootType.Nails:
                            break;
                        case LootType.Cloth:
                            break;
                    }
                    break;
                // FTBP goes to the EarnedFromPremiumPurchase helpers, which submit the
                // BASE_PURCHASE ids for each type.
                case PCSource.FTBP:
                    switch (loottype)
                    {
                        case LootType.Gold:
                            eventGoldEarnedFromPremiumPurchase(CurrencyGiven);
                            break;
                        case LootType.Wood:
                            eventWoodEarnedFromPremiumPurchase(CurrencyGiven);
                            break;
                        case LootType.Rope:
                            eventRopeEarnedFromPremiumPurchase(CurrencyGiven);
                            break;
                        case LootType.Nails:
                            eventNailsEarnedFromPremiumPurchase(CurrencyGiven);
                            break;
                        case LootType.Cloth:
                            eventClothEarnedFromPremiumPurchase(CurrencyGiven);
                            break;
                    }
                    break;
                // Merchant earnings go to the per-type MERCHANT ids through the EarnedFromMerchant
                // helpers.
                case PCSource.Merchant:
                    switch (loottype)
                    {
                        case LootType.Gold:
                            eventGoldEarnedFromMerchant(CurrencyGiven);
                            break;
                        case LootType.Wood:
                            eventWoodEarnedFromMerchant(CurrencyGiven);
                            break;
                        case LootType.Rope:
                            eventRopeEarnedFromMerchant(CurrencyGiven);
                            break;
                        case LootType.Nails:
                            eventNailsEarnedFromMerchant(CurrencyGiven);
                            break;
                        case LootType.Cloth:
                            eventClothEarnedFromMerchant(CurrencyGiven);
                            break;
                    }
                    break;
                // Soft_GhostShip goes to the EarnedFromPremiumGacha helpers, which submit the
                // GACHA ids.
                case PCSource.Soft_GhostShip:
                    switch (loottype)
                    {
                        case LootType.Gold:
                            eventGoldEarnedFromPremiumGacha(CurrencyGiven);
                            break;
                        case LootType.Wood:
                            eventWoodEarnedFromPremiumGacha(CurrencyGiven);
                            break;
                        case LootType.Rope:
                            eventRopeEarnedFromPremiumGacha(CurrencyGiven);
                            break;
                        case LootType.Nails:
                            eventNailsEarnedFromPremiumGacha(CurrencyGiven);
                            break;
                        case LootType.Cloth:
                            eventClothEarnedFromPremiumGacha(CurrencyGiven);
                            break;
                    }
                    break;
                // Soft_PostBattleLoot goes to the EarnedFromRaidLoot helpers, which submit the
                // RAID ids.
                case PCSource.Soft_PostBattleLoot:
                    switch (loottype)
                    {
                        case LootType.Gold:
                            eventGoldEarnedFromRaidLoot(CurrencyGiven);
                            break;
                        case LootType.Wood:
                            eventWoodEarnedFromRaidLoot(CurrencyGiven);
                            break;
                        case LootType.Rope:
                            eventRopeEarnedFromRaidLoot(CurrencyGiven);
                            break;
                        case LootType.Nails:
                            eventNailsEarnedFromRaidLoot(CurrencyGiven);
                            break;
                        case LootType.Cloth:
                            eventClothEarnedFromRaidLoot(CurrencyGiven);
                            break;
                    }
                    break;
                // Soft_PVP_Battle goes to the EarnedInPvp helpers and their PVP ids.
                case PCSource.Soft_PVP_Battle:
                    switch (loottype)
                    {
                        case LootType.Gold:
                            eventGoldEarnedInPvp(CurrencyGiven);
                            break;
                        case LootType.Wood:
                            eventWoodEarnedInPvp(CurrencyGiven);
                            break;
                        case LootType.Rope:
                            eventRopeEarnedInPvp(CurrencyGiven);
                            break;
                        case LootType.Nails:
                            eventNailsEarnedInPvp(CurrencyGiven);
                            break;
                        case LootType.Cloth:
                            eventClothEarnedInPvp(CurrencyGiven);
                            break;
                    }
                    break;
                // Soft_PVP_NemesisBlock goes to the EarnedFromNemesisBlock helpers and their
                // NEMESIS ids.
                case PCSource.Soft_PVP_NemesisBlock:
                    switch (loottype)
                    {
                        case LootType.Gold:
                            eventGoldEarnedFromNemesisBlock(CurrencyGiven);
                            break;
                        case LootType.Wood:
                            eventWoodEarnedFromNemesisBlock(CurrencyGiven);
                            break;
                        case LootType.Rope:
                            eventRopeEarnedFromNemesisBlock(CurrencyGiven);
                            break;
                        case LootType.Nails:
                            eventNailsEarnedFromNemesisBlock(CurrencyGiven);
                            break;
                        case LootType.Cloth:
                            eventClothEarnedFromNemesisBlock(CurrencyGiven);
                            break;
                    }
                    break;
                case PCSource.StartOfGame:
                    switch (loottype)
                    {
                        case LootType.Gold:
                            eventGoldEarnedFromStartOfGame(CurrencyGiven);
                            break;
                        case LootType.Wood:
                            eventWoodEarnedFromStartOfGame(CurrencyGiven);
                            break;
                        case LootType.Rope:
                            eventRopeEarnedFromStartOfGame(CurrencyGiven);
                            break;
                        case LootType.Nails:
                            eventNailsEarnedFromStartOfGame(CurrencyGiven);
                            break;
                        case LootType.Cloth:
                            eventClothEarnedFromStartOfGame(CurrencyGiven);
                            break;
                    }
                    break;
                // OtherMessage goes to the EarnedFromMessage helpers and their MSG ids. The same
                // helpers are also internal and can be called directly from outside this method.
                case PCSource.OtherMessage:
                    switch (loottype)
                    {
                        case LootType.Gold:
                            eventGoldEarnedFromMessage(CurrencyGiven);
                            break;
                        case LootType.Wood:
                            eventWoodEarnedFromMessage(CurrencyGiven);
                            break;
                        case LootType.Rope:
                            eventRopeEarnedFromMessage(CurrencyGiven);
                            break;
                        case LootType.Nails:
                            eventNailsEarnedFromMessage(CurrencyGiven);
                            break;
                        case LootType.Cloth:
                            eventClothEarnedFromMessage(CurrencyGiven);
                            break;
                    }
                    break;
                // Alchemist_Boat and Alchemist_Siege both go through AlchemstSourced with the same
                // arguments, so both sources submit identical ALCHEMIST ids and cannot be told
                // apart in the events.
                case PCSource.Alchemist_Boat:
                    AlchemstSourced(loottype, CurrencyGiven);
                    break;
                case PCSource.Alchemist_Siege:
                    AlchemstSourced(loottype, CurrencyGiven);
                    break;
                // DailyCheckIn earnings go to the DAILYCHECKIN ids through the
                // EarnedFromDailyCheckIn helpers.
                case PCSource.DailyCheckIn:
                    switch (loottype)
                    {
                        case LootType.Gold:
                            eventGoldEarnedFromDailyCheckIn(CurrencyGiven);
                            break;
                        case LootType.Wood:
                            eventWoodEarnedFromDailyCheckIn(CurrencyGiven);
                            break;
                        case LootType.Rope:
                            eventRopeEarnedFromDailyCheckIn(CurrencyGiven);
                            break;
                        case LootType.Nails:
                            eventNailsEarnedFromDailyCheckIn(CurrencyGiven);
                            break;
                        case LootType.Cloth:
                            eventClothEarnedFromDailyCheckIn(CurrencyGiven);
                            break;
                    }
                    break;
                // EventReward earnings go to the EVENTREWARD ids through the EarnedFromEventReward
                // helpers.
                case PCSource.EventReward:
                    switch (loottype)
                    {
                        case LootType.Gold:
                            eventGoldEarnedFromEventReward(CurrencyGiven);
                            break;
                        case LootType.Wood:
                            eventWoodEarnedFromEventReward(CurrencyGiven);
                            break;
                        case LootType.Rope:
                            eventRopeEarnedFromEventReward(CurrencyGiven);
                            break;
                        case LootType.Nails:
                            eventNailsEarnedFromEventReward(CurrencyGiven);
                            break;
                        case LootType.Cloth:
                            eventClothEarnedFromEventReward(CurrencyGiven);
                            break;
                    }
                    break;
                // SellWeapons submits its five ids inline instead of through helpers. A new loot
                // type would need a case here as well as in the helper-based sources.
                case PCSource.SellWeapons:
                    switch (loottype)
                    {
                        case LootType.Gold:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_SELLWEAPONS_EARNED", CurrencyGiven);
                            break;
                        case LootType.Wood:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_SELLWEAPONS_EARNED", CurrencyGiven);
                            break;
                        case LootType.Rope:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_SELLWEAPONS_EARNED", CurrencyGiven);
                            break;
                        case LootType.Nails:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_SELLWEAPONS_EARNED", CurrencyGiven);
                            break;
                        case LootType.Cloth:
                            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_SELLWEAPONS_EARNED", CurrencyGiven);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Shared by both Alchemist sources. It submits one ALCHEMIST_EARNED id per loot type with
        /// the amount unchanged, and nothing for a type outside the five.
        /// </summary>
        private static void AlchemstSourced(LootType loottype, int CurrencyGiven)
        {
            switch (loottype)
            {
                case LootType.Gold:
                    GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_ALCHEMIST_EARNED", CurrencyGiven);
                    break;
                case LootType.Wood:
                    GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_ALCHEMIST_EARNED", CurrencyGiven);
                    break;
                case LootType.Rope:
                    GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_ALCHEMIST_EARNED", CurrencyGiven);
                    break;
                case LootType.Nails:
                    GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_ALCHEMIST_EARNED", CurrencyGiven);
                    break;
                case LootType.Cloth:
                    GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_ALCHEMIST_EARNED", CurrencyGiven);
                    break;
            }
        }

        /// <summary>
        /// The only spend helper. The Gold branch of SpentSoftCurrency calls it before the location
        /// event, while the other types submit their spent totals inline.
        /// </summary>
        private static void eventGoldSpentTotal(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_SPENT", Spent);
        }
        /// <summary>
        /// Called from the first switch of EarnedSoftCurrency for every Gold earning, whatever the
        /// source.
        /// </summary>
        private static void eventGoldEarnedTotal(int Earned)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_EARNED", Earned);
        }
        //PVP
        private static void eventGoldEarnedInPvp(int Spent)
        {
            // The per-source helpers name their parameter Spent, but it carries the CurrencyGiven
            // amount passed from EarnedSoftCurrency.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_PVP_EARNED", Spent);
        }
        /// <summary>
        /// Gold earned from Soft_PVP_NemesisBlock.
        /// </summary>
        private static void eventGoldEarnedFromNemesisBlock(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_NEMESIS_EARNED", Spent);
        }
        private static void eventGoldEarnedFromStartOfGame(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("NOTDONE", Spent);
        }
        /// <summary>
        /// Gold earned from the FTBP source, recorded under the BASE_PURCHASE id.
        /// </summary>
        private static void eventGoldEarnedFromPremiumPurchase(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_BASE_PURCHASE_EARNED", Spent);
        }
        /// <summary>
        /// Gold earned from the Merchant source.
        /// </summary>
        private static void eventGoldEarnedFromMerchant(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_MERCHANT_EARNED", Spent);
        }
        /// <summary>
        /// Internal, unlike its private neighbours, so other classes can call it directly. A direct
        /// call submits only GOLD_MSG_EARNED and skips the GOLD_EARNED total that
        /// EarnedSoftCurrency would add first.
        /// </summary>
        internal static void eventGoldEarnedFromMessage(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_MSG_EARNED", Spent);
        }
        /// <summary>
        /// Gold earned from Soft_PostBattleLoot, recorded under the RAID id.
        /// </summary>
        private static void eventGoldEarnedFromRaidLoot(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_RAID_EARNED", Spent);
        }
        /// <summary>
        /// Gold earned from Soft_GhostShip, recorded under the GACHA id.
        /// </summary>
        private static void eventGoldEarnedFromPremiumGacha(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_GACHA_EARNED", Spent);
        }
        /// <summary>
        /// Reached from the Advertising source, although the id submitted is the MISSION one.
        /// </summary>
        private static void eventGoldEarnedFromAdvert(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_MISSION_EARNED", Spent);
        }
        /// <summary>
        /// Gold earned from the Achievement source.
        /// </summary>
        private static void eventGoldEarnedFromAchievement(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_ACHIEVEMENT_EARNED", Spent);
        }
        /// <summary>
        /// Gold earned from the DailyCheckIn source.
        /// </summary>
        private static void eventGoldEarnedFromDailyCheckIn(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_DAILYCHECKIN_EARNED", Spent);
        }
        /// <summary>
        /// Gold earned from the EventReward source; this is the last Gold helper.
        /// </summary>
        private static void eventGoldEarnedFromEventReward(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_GOLD_EVENTREWARD_EARNED", Spent);
        }

        /// <summary>
        /// Rope's earned total. EarnedSoftCurrency calls it for every Rope earning before the
        /// source-specific Rope helper.
        /// </summary>
        private static void eventRopeEarnedTotal(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_EARNED", Spent);
        }
        //pvp
        private static void eventRopeEarnedInPvp(int Spent)
        {
            // Rope earned from Soft_PVP_Battle.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_PVP_EARNED", Spent);
        }
        /// <summary>
        /// Rope earned from the FTBP source, recorded under the BASE_PURCHASE id.
        /// </summary>
        private static void eventRopeEarnedFromPremiumPurchase(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_BASE_PURCHASE_EARNED", Spent);
        }
        /// <summary>
        /// Rope earned from Soft_PVP_NemesisBlock.
        /// </summary>
        private static void eventRopeEarnedFromNemesisBlock(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_NEMESIS_EARNED", Spent);
        }
        private static void eventRopeEarnedFromStartOfGame(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("NOTDONE", Spent);
        }
        /// <summary>
        /// Rope earned from the Merchant source.
        /// </summary>
        private static void eventRopeEarnedFromMerchant(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_MERCHANT_EARNED", Spent);
        }
        /// <summary>
        /// Internal like the other Message helpers. Calling it directly submits ROPE_MSG_EARNED
        /// without the ROPE_EARNED total.
        /// </summary>
        internal static void eventRopeEarnedFromMessage(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_MSG_EARNED", Spent);
        }
        /// <summary>
        /// Rope earned from Soft_PostBattleLoot, recorded under the RAID id.
        /// </summary>
        private static void eventRopeEarnedFromRaidLoot(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_RAID_EARNED", Spent);
        }
        /// <summary>
        /// Rope earned from Soft_GhostShip, recorded under the GACHA id.
        /// </summary>
        private static void eventRopeEarnedFromPremiumGacha(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_GACHA_EARNED", Spent);
        }
        /// <summary>
        /// Rope earned from the Advertising source, recorded under the MISSION id.
        /// </summary>
        private static void eventRopeEarnedFromAdvert(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_MISSION_EARNED", Spent);
        }
        /// <summary>
        /// Rope earned from the Achievement source.
        /// </summary>
        private static void eventRopeEarnedFromAchievement(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_ACHIEVEMENT_EARNED", Spent);
        }
        /// <summary>
        /// Rope earned from the DailyCheckIn source.
        /// </summary>
        private static void eventRopeEarnedFromDailyCheckIn(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_DAILYCHECKIN_EARNED", Spent);
        }
        /// <summary>
        /// Rope earned from the EventReward source.
        /// </summary>
        private static void eventRopeEarnedFromEventReward(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_ROPE_EVENTREWARD_EARNED", Spent);
        }

        /// <summary>
        /// Wood's earned total, submitted for every Wood earning before the source-specific Wood
        /// helper.
        /// </summary>
        private static void eventWoodEarnedTotal(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_EARNED", Spent);
        }
        private static void eventWoodEarnedInPvp(int Spent)
        {
            // Wood earned from Soft_PVP_Battle.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_PVP_EARNED", Spent);
        }
        private static void eventWoodEarnedFromPremiumPurchase(int Spent)
        {
            // Wood earned from the FTBP source, recorded under the BASE_PURCHASE id.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_BASE_PURCHASE_EARNED", Spent);
        }
        private static void eventWoodEarnedFromNemesisBlock(int Spent)
        {
            // Wood earned from Soft_PVP_NemesisBlock.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_NEMESIS_EARNED", Spent);
        }

        private static void eventWoodEarnedFromStartOfGame(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("NOTDONE", Spent);
        }
        private static void eventWoodEarnedFromMerchant(int Spent)
        {
            // Wood earned from the Merchant source.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_MERCHANT_EARNED", Spent);
        }
        /// <summary>
        /// Internal. A direct call submits WOOD_MSG_EARNED only, without the WOOD_EARNED total.
        /// </summary>
        internal static void eventWoodEarnedFromMessage(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_MSG_EARNED", Spent);
        }
        private static void eventWoodEarnedFromRaidLoot(int Spent)
        {
            // Wood earned from Soft_PostBattleLoot, recorded under the RAID id.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_RAID_EARNED", Spent);
        }
        private static void eventWoodEarnedFromPremiumGacha(int Spent)
        {
            // Wood earned from Soft_GhostShip, recorded under the GACHA id.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_GACHA_EARNED", Spent);
        }
        private static void eventWoodEarnedFromAdvert(int Spent)
        {
            // Wood earned from the Advertising source, recorded under the MISSION id.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_MISSION_EARNED", Spent);
        }
        private static void eventWoodEarnedFromAchievement(int Spent)
        {
            // Wood earned from the Achievement source.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_ACHIEVEMENT_EARNED", Spent);
        }
        private static void eventWoodEarnedFromDailyCheckIn(int Spent)
        {
            // Wood earned from the DailyCheckIn source.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_DAILYCHECKIN_EARNED", Spent);
        }
        private static void eventWoodEarnedFromEventReward(int Spent)
        {
            // Wood earned from the EventReward source.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_WOOD_EVENTREWARD_EARNED", Spent);
        }

        /// <summary>
        /// Cloth's earned total, submitted for every Cloth earning before the source-specific Cloth
        /// helper.
        /// </summary>
        private static void eventClothEarnedTotal(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_EARNED", Spent);
        }
        private static void eventClothEarnedInPvp(int Spent)
        {
            // Cloth earned from Soft_PVP_Battle.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_PVP_EARNED", Spent);
        }
        private static void eventClothEarnedFromPremiumPurchase(int Spent)
        {
            // Cloth earned from the FTBP source, recorded under the BASE_PURCHASE id.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_BASE_PURCHASE_EARNED", Spent);
        }
        private static void eventClothEarnedFromNemesisBlock(int Spent)
        {
            // Cloth earned from Soft_PVP_NemesisBlock.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_NEMESIS_EARNED", Spent);
        }
        private static void eventClothEarnedFromStartOfGame(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("NOTDONE", Spent);
        }
        /// <summary>
        /// Internal. A direct call submits CLOTH_MSG_EARNED only, without the CLOTH_EARNED total.
        /// </summary>
        internal static void eventClothEarnedFromMessage(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_MSG_EARNED", Spent);
        }
        private static void eventClothEarnedFromRaidLoot(int Spent)
        {
            // Cloth earned from Soft_PostBattleLoot, recorded under the RAID id.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_RAID_EARNED", Spent);
        }
        private static void eventClothEarnedFromMerchant(int Spent)
        {
            // Cloth earned from the Merchant source.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_MERCHANT_EARNED", Spent);
        }
        private static void eventClothEarnedFromPremiumGacha(int Spent)
        {
            // Cloth earned from Soft_GhostShip, recorded under the GACHA id.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_GACHA_EARNED", Spent);
        }
        private static void eventClothEarnedFromAdvert(int Spent)
        {
            // Cloth earned from the Advertising source, recorded under the MISSION id.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_MISSION_EARNED", Spent);
        }
        private static void eventClothEarnedFromAchievement(int Spent)
        {
            // Cloth earned from the Achievement source.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_ACHIEVEMENT_EARNED", Spent);
        }
        private static void eventClothEarnedFromDailyCheckIn(int Spent)
        {
            // Cloth earned from the DailyCheckIn source.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_DAILYCHECKIN_EARNED", Spent);
        }
        private static void eventClothEarnedFromEventReward(int Spent)
        {
            // Cloth earned from the EventReward source.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_CLOTH_EVENTREWARD_EARNED", Spent);
        }

        /// <summary>
        /// Nails' earned total, submitted for every Nails earning before the source-specific Nails
        /// helper.
        /// </summary>
        private static void eventNailsEarnedTotal(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_EARNED", Spent);
        }
        private static void eventNailsEarnedInPvp(int Spent)
        {
            // Nails earned from Soft_PVP_Battle.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_PVP_EARNED", Spent);
        }
        private static void eventNailsEarnedFromPremiumPurchase(int Spent)
        {
            // Nails earned from the FTBP source, recorded under the BASE_PURCHASE id.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_BASE_PURCHASE_EARNED", Spent);
        }
        private static void eventNailsEarnedFromMerchant(int Spent)
        {
            // Nails earned from the Merchant source.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_MERCHANT_EARNED", Spent);
        }
        private static void eventNailsEarnedFromNemesisBlock(int Spent)
        {
            // Nails earned from Soft_PVP_NemesisBlock.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_NEMESIS_EARNED", Spent);
        }
        private static void eventNailsEarnedFromStartOfGame(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("NOTDONE", 0);
        }
        /// <summary>
        /// Internal. A direct call submits NAILS_MSG_EARNED only, without the NAILS_EARNED total.
        /// </summary>
        internal static void eventNailsEarnedFromMessage(int Spent)
        {
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_MSG_EARNED", Spent);
        }
        private static void eventNailsEarnedFromRaidLoot(int Spent)
        {
            // Nails earned from Soft_PostBattleLoot, recorded under the RAID id.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_RAID_EARNED", Spent);
        }
        private static void eventNailsEarnedFromPremiumGacha(int Spent)
        {
            // Nails earned from Soft_GhostShip, recorded under the GACHA id.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_GACHA_EARNED", Spent);
        }
        private static void eventNailsEarnedFromAdvert(int Spent)
        {
            // Nails earned from the Advertising source, recorded under the MISSION id.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_MISSION_EARNED", Spent);
        }
        private static void eventNailsEarnedFromAchievement(int Spent)
        {
            // Nails earned from the Achievement source.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_ACHIEVEMENT_EARNED", Spent);
        }
        private static void eventNailsEarnedFromDailyCheckIn(int Spent)
        {
            // Nails earned from the DailyCheckIn source.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_DAILYCHECKIN_EARNED", Spent);
        }
        private static void eventNailsEarnedFromEventReward(int Spent)
        {
            // Nails earned from the EventReward source. Like every per-source helper, it passes
            // its amount straight through without checking it.
            GpgsMain.SubmitGPGS_Event("GPGS_EVENT_ID_NAILS_EVENTREWARD_EARNED", Spent);
        }
    }
}
