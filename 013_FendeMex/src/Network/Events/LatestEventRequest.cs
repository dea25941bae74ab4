using Spring.Comms;

namespace FendeMex.Network.Events
{
    /// <summary>
    /// Request has no fields.
    /// </summary>
    class LatestEventRequest
    {
    }
}
