/*
 * Two ways a relic can be destroyed; LostInLeaderboard is 0 and the default.
 */
namespace FendeMex.Network.Messages.MessageTypes
{
    enum RelicDestructionMethod
    {
        LostInLeaderboard,LoastInPVP
    }
}
