/*
 * Stages of a hero's collection; the zero default is NeverBeenFound.
 */
namespace FendeMex
{
    internal enum HeroCollectedState
    {
        NeverBeenFound,
        FoundWaitingForTransfer,
        WaitingForReincarnationAfterRefinding,
        Found_And_Alive,
        FoundAndDead,
    }
}
