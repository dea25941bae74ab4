/*
 * Auto-kill positions with None first, so None is 0 and the default; OffScreen is 5.
 */
namespace FendeMex.LandBattles.SpecialAttack.AttackRender
{
    enum AutoKillPosition
    {
        None,
        OffRight,
        OffLeft,
        OffTop,
        OffBotton,
        OffScreen,
    }
}
