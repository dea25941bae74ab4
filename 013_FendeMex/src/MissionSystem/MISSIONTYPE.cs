/*
 * Mission kinds, explicitly starting at 0.
 */
namespace FendeMex.MissionSystem
{
    enum MISSIONTYPE
    {
        /// <summary>
        /// RaidSpecificTown is pinned to 0 and the rest follow, so PerformASeaRaidWithHeroX is 13.
        /// </summary>
        RaidSpecificTown = 0, RaidAnyTown, ReachSpeedOf, KillMonster, PlayXPVPBattles, BuyXRecruits,
        EquipeASpecificWeapon, WinAnyLandBattle, WinAspecificLandBattle, SailPastXTownsinArowandDoARaid,
        ChainSpeedBoostXTimes, CollectXAmunitionTotal, VisitTheCaveOfTime, PerformASeaRaidWithHeroX,
            /// <summary>
            /// Count is 14, the number of real mission kinds, and None is 15, outside the range 0
            /// to Count minus 1.
            /// </summary>
            Count, None
    }
}
