namespace FendeMex
{
    public enum Servers { LIVE, TEST, LOCAL }

    /// <summary>
    /// The game's feature switches (the engine's own stay in SEngine.FlagSettings). The newer
    /// modes are on, every screen the game offers is open, and debug gifts and unlocks are off.
    /// </summary>
    class FlagSettings
    {
        // The game server LogInManager connects to: LOCAL is 127.0.0.1, where the stand-in server listens.
        internal static Servers server = Servers.LOCAL;

        // Newer modes: the old swipe mode leaves the sea battle's managers null, so the row mode is on.
        internal static bool UseNewRowMode = true;
        internal static bool UseNewRoundingForAttackUnits = true;
        internal static bool UseNewSiegeTowerPurchaseLayout = true;
        internal static bool UsenewTapBarricadeMode = true;
        internal static bool UseNewGacha = true;
        internal static bool UseNewMapScreenOverlaySummary = true;
        internal static bool UseNewLandBattleSimulator = true;
        internal static bool UseNewHeroTabInHeroView = true;
        internal static bool UseNewSignIn = true;
        internal static bool NewSignIn_BlockSubAccoung = true;
        internal static bool UseSpringCentreSignIn = true;
        internal static bool UseServerBattleCounterCleanUp = true;
        internal static bool UseQuickLinks = true;
        internal static bool UseAlchemist = true;
        internal static bool UseStamina = true;
        internal static bool UseSlightHopBackToCheckPoint = false;
        internal static bool SkipBackToEarlierLevelFromCheckPoint = false;
        // The date service is not reachable here, so days are counted on the device clock.
        internal static bool UseLocalTime_NotServer = true;

        // Features the game offers stay open.
        internal static bool AllowGuardian = true;
        internal static bool AllowHeroStones = true;
        internal static bool AllowParties_InEvents = true;
        internal static bool AllowPets = true;
        internal static bool AllowSpecialOnBarOfChanceLandBattle = true;
        internal static bool EnableBarricade = true;
        internal static bool IsGhostBankEnabled = true;
        internal static bool LootItemGhostComponentEnabled = true;
        internal static bool ShowCoinsOnRelicMap = true;
        internal static bool BlockNewLandBattleModifierBubbles = false;
        internal static bool BlockConvertingCurrenyToGold = false;
        internal static bool BlockMissionsSystem = false;
        internal static bool BlockPVP = false;
        internal static bool BlockDailies = false;
        internal static bool BlockEvents = false;
        internal static bool BlockEventParties = false;
        internal static bool BlockSelvanex = false;
        internal static bool BlockPostToWall = false;
        internal static bool BlockStartingInventory = false;
        internal static bool LandBattlesDisabled = false;
        internal static bool DisableCloudSave = false;
        internal static bool DisableLeaderboads = false;
        internal static bool IsShowingComingSoonOnEvents = false;
        internal static bool HideTavernLadyText = false;
        internal static bool MusicDisabled = false;
        internal static bool SFXDisabled = false;
        internal static bool SkipTutorial = false;
        internal static bool SkipIntro = false;
        internal static bool DiableLosingHerosToOdin = false;
        internal static bool LetAlchemistGetCHeaperOverTime = false;

        // Debug switches stay off.
        internal static bool AllowAllCheckPoints = false;
        internal static bool GivePlayerStuffAtStartOfGame = false;
        internal static bool UnlockEventsAtGameStart = false;
        internal static bool ForceCO_OPLeaderboardPoll = false;
        internal static bool IgnoreReplenshmentOfTownForHeroFinding = false;
        internal static bool StopArmyUpload = false;

        // The Android build has neither pad nor mouse menus.
        internal static bool ControllerSupport = false;
        internal static bool MouseSupport = false;
    }
}
