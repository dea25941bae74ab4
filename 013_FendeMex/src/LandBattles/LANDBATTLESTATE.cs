/*
 * Two land battle states; LandBattleWaitingToStart is 0 and so the default.
 */
namespace FendeMex.LandBattles
{
    enum LANDBATTLESTATE
    {
        LandBattleWaitingToStart,
        Battle,
    }
}
