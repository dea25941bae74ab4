/*
 * Request pairing a new party name with the party's UID.
 */
namespace FendeMex.Network.PartySystem
{
    internal class SetPartyNameRequest
    {
        public string PartyName;

        public string PartyUID;
    }
}
