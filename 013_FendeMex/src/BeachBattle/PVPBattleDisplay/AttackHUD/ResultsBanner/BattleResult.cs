/*
 * Three battle results; Draw is 0, so an unset BattleResult reads as Draw.
 */
namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner
{
    enum BattleResult
    {
        Draw,
        Win,
        Loss
    }
}
