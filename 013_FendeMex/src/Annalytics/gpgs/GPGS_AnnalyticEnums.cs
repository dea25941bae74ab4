/*
 * Declares analytics enums for advert locations, first-time-user funnel steps, spend locations and
 * currency sources.
 */
namespace FendeMex.Annalytics.gpgs
{
    internal enum ADVERTLOCATION
    {
        LootCave,
        Stamina,
        Vallhalla
    }
    /// <summary>
    /// The numeric prefixes are only part of each name; the enum values come from declaration order
    /// alone.
    /// </summary>
    enum FirstTimeUserFunnel
    {
        _0010_TappedTitleScreen,
        _0020_SwipedToPier,
        _0030_TappedRaid,
        _0035_TappedRouteSelection,
        _0040_TappedMapIcon,
        _0050_StartedveryFirstRowingMission,
        _0060_HitFirstRowZoneInTutorial,
        _0070_TappedTownAttackIcon,
        _0080_TappedLootComplete,
        _0090_ClickedThroughResultsScreen_Relic,
        _0092_ClickedThroughResultsScreen_Army,
        _0094_ClickedThroughResultsScreen_XP,
        _0100_SwipedToBoatShop,
        _0110_TappedBoatShop,
        /// <summary>
        /// Shares the 0110 prefix with the entry above but still gets its own value, 14.
        /// </summary>
        _0110_TappedBuyBoatSeat,
        _0120_SwippedAwayFromBoatShop,
        _0130_StartedSecondRaid,
        _0140_CompletedSecondRaidOnFirstLevel,
        _0141_CompletedSecondRaidOnSecondLevel,
        _0150_WPN_Tapweaponicon,
        _0160_WPN_DragWeaponIcon,
        _0170_WPN_reachedPierAfterWeaponTutorial,
        _0180_StartedRaidAfterWPNEquip,
        _0200_StartedGhostShopTutorial,
        _0210_ClickedGhostShipShortCut,
        _0220_OpenedPremiumGacha,
        _0230_ClickedBackFromGachaTut,
        _0240_ClickdHeroShortcut,
        _0250_ClickedUseButtonOnHero,
        _0260_ExitedHeroShopAfterUse,


        _0300_LBTL_SelectedLandBattle,
        _0310_LBTL_ClickedOnGoToBattleeSign,

        /// <summary>
        /// Declared after the 03xx entries, so its value is 32 even though its prefix reads 0075.
        /// </summary>
        _0075_TappedTargetInRaid,

        NA_HasSetNemesis,
        NA_HasSignedInToFaceBook,
        /// <summary>
        /// Count is 35, the number of members above it, and that includes the two NA_ entries.
        /// </summary>
        Count
    }

    enum LocationOfSpend
    {
        PVPLoss,
        NewBoat,
        BoatSeat,
        AscendHero,
        ForgeWeapon,
        Recruits_PurchasedInTown,
        SiegeTower_Barracks,
        SiegeTower_Herores,
        SiegeTower_BarSpeed,
        SiegeTower_RecruitTraining,
        GhostVault,

        /// <summary>
        /// None is last, at 11, so default(LocationOfSpend) is PVPLoss, not None.
        /// </summary>
        None
    }

    enum PCSource
    {
        t05_hard,
        t10_hard,
        t20_hard,
        t50_hard,
        t60_hard,
        FTBP,
        Colo,
        Advertising,
        Merchant,
        Achievement,
        StartOfGame,
        CompletingWave,
        OtherMessage,
        Soft_PVP_NemesisBlock,
        Soft_PVP_Battle,
        Soft_GhostShip,
        Soft_PostBattleLoot,
        Alchemist_Boat,
        Alchemist_LevelUp,
        Alchemist_Forge,
        Alchemist_Siege,
        DailyCheckIn,
        DebugTest,
        EventReward,
        SellWeapons,
        /// <summary>
        /// None is last, at 25, so default(PCSource) is t05_hard (0), not None.
        /// </summary>
        None
    }
}
