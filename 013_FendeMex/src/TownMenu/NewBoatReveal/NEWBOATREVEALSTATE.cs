/*
 * Phases of two reveal sequences.
 */
namespace FendeMex.TownMenu.NewBoatReveal
{
    /// <summary>
    /// Done is 6 here.
    /// </summary>
    enum NEWBOATREVEALSTATE
    {
        WaitingToStart, StartRunningInFishermen, SailOutOldBoat,StartedThrow, StartedZoomOut, StartedTalking,Done
    }
    /// <summary>
    /// It shares member names with the enum above but not values: StartedThrow is 2 here and 3
    /// there, so cast between them only by name.
    /// </summary>
    enum REVEALSTATE
    {
        WaitingToStart, StartedAlphaThingWithIcon, StartedThrow, StartedZoomOut, StartedTalking, Done
    }
}
