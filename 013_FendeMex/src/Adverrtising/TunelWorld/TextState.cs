/*
 * Declares five text states, numbered 0 (None) to 4 (VideoOver) in listed order.
 */
namespace FendeMex.Adverrtising.TunelWorld
{
    enum TextState
    {
        None,
        Waiting,
        ReadyToWatch,
        NothingToSee,
        VideoOver
    }
}
