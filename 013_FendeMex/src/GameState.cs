/*
 * Names the screens and modes the game can be in, mostly as pairs of a SetUp state and its running
 * state. A default-initialised GameState is SplashSetUp, value 0.
 */
namespace FendeMex
{
    internal enum GameState
    {
        SplashSetUp,
        SplashScreen,
        MenuSetUp,
        Menu,
        GameSetUp,
        Game,
        BattleSetUp,
        Battle,
        HallOfLoot,
        HallOfLootSetUp,
        PVPRaidSetUp,
        PVPRaid,
        RaceMode,
        RaceModeSetUp,
        Advertising,
        AdvertisingSetUp,
        BoatRevalSetUp,
        BoatReveal,
        Vallhalla_GameOverSetUp,
        Vallhalla_GameOver,
        Valhalla_CheatSetUp,
        Valhalla_Cheat,
        MergeResultReveal,
        MergeResultRevealSetUp,
        LevelUpHeroViewSetUp,
        LevelUpHeroView,
        MessageDisplaySystemSetUp,
        MessageDisplaySystem,
        BlackHandGachaScreenSetUp,
        BlackHandGachaScreen,
        RelicSmashSetUp,
        RelicSmash,
        LandBatttleSetUp,
        LandBattle,
        IntroCutSceneSetUp,
        IntroCutScene,
        EvolutionSetUp,
        Evolution,
        CustomeAdvertsSetUp,
        CustomAdverts,


        /// <summary>
        /// None is 40, after the forty states above it, so it is never a variable's default value.
        /// </summary>
        None,

    }
}
