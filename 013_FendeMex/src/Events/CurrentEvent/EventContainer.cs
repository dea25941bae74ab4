/*
 * Declares an empty internal class in this namespace; it holds no members.
 */
namespace FendeMex.Events.CurrentEvent
{
    class EventContainer
    {

    }
}
