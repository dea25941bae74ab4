/*
 * Names one-off tutorial steps with implicit values from 0, ending with Count and None markers.
 */
namespace FendeMex
{
    internal enum NEWTUTORIALS
    {
        ShownPlayerLootBeachForFirstTime,
        TaightPlayerAboutGhostCurrency,
        ShownPlayerHowToPlayLandBattle,
        LandBattleEnemyArmyAppeared,
        LandBattleFirstBattleIsWon,
        LandBattleShowSiegeTowerManageInfo,
        LandBattle_FirstPlay_GiveBigArmy,
        LandBattle_ShownGhostVaultIntro,
        SeaBattle_ShownHowToUseAmmoAmmo,
        Town_EquipFirstWeapon,
        Town_IntroduceDaldania,
        Town_EquipHeroSewyn,
        Town_ShownMerchentGuy,
        Town_IntroducedFirstLandBattle,
        GoToLandBattle,
        HasIntroducedColoAfterMeetingForFirstTime,
        HasSuggestedRateOurGame,
        ShownTownIsNotACHECKPOINT,
        SPecialTutoiralFlag_BlockBarBeforeSpecials,
        ShownFirstIntroForLandBattleChains,
        ForcedPlayerToTapSpecialAttackButton,
        LandBattleSkill_Revealed_Citical,
        LandBattleSkill_RevealedSpeedUp,
        LandBattleSkill_RevealedShield,
        PreparedForFirstIntroForLandBattleChains,
        Shown_Daily,
        /// <summary>
        /// Count is 26, the number of tutorial entries above it. None is 27, so a
        /// default-initialised value is ShownPlayerLootBeachForFirstTime rather than None.
        /// </summary>
        Count,
        None
    }
}
