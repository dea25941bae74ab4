/*
 * Request holding a single UID field, MyVikingUID.
 */
namespace FendeMex.Network.PartySystem
{
    internal class GetMyPartyRequest
    {
        public string MyVikingUID;
    }
}
