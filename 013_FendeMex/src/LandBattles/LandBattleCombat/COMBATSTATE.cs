/*
 * Combat states numbered 0 to 3; Running is 0 and the default of an unset field.
 */
namespace FendeMex.LandBattles.LandBattleCombat
{
    enum COMBATSTATE
    {
        Running,
        ShowingBattleIntro,
        Fighting,
        Running_ExcludesRunBeforeFirstBattle,
    }
}
