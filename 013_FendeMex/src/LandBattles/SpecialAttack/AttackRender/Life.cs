/*
 * Life stages numbered in order, WaitingToBeBorn = 0 to Dead = 4; an unset field reads
 * WaitingToBeBorn.
 */
namespace FendeMex.LandBattles.SpecialAttack.AttackRender
{
    enum Life
    {
        WaitingToBeBorn,       
        Birth,
        Alive,
        Dying,
        Dead
    }
}
