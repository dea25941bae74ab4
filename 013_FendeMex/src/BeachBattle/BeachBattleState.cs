/*
 * Eight beach battle states, BattleSetUp (0) through TreassureTrackerReveal (7); BattleSetUp is
 * also the default value.
 */
namespace FendeMex.BeachBattle
{
    enum BeachBattleState
    {
        BattleSetUp,
        WaitingForBoatToReachShore,
        GuysRunningAcrossBeachOnArrival,
        Effects,
        HeroRunOn_ShowHeroBox,
        ShowGacha_StartReturnSetUp,
        ShowGacha_StartRunningOffArmy,
        TreassureTrackerReveal

    }
}
