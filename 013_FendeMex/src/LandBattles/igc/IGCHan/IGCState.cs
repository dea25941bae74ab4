/*
 * Phases of a speaking sequence; an unset value reads as WalkingToPosition.
 */
namespace FendeMex.LandBattles.igc.IGCHan
{
    enum IGCState
    {
        WalkingToPosition,Speaking,Exiting_WaitingForCamera,DOne
    }
}
