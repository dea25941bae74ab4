/*
 * Request to create a party, carrying the party UID, display name and leader UID, each set once by
 * the constructor.
 */
namespace FendeMex.Network.PartySystem
{
    internal class CreateNewPartyRequest
    {
        public CreateNewPartyRequest(string _PartyUID, string _PartyDisplayName, string _PartyLeaderUID)
        {
            PartyUID = _PartyUID;
            PartyDisplayName = _PartyDisplayName;
            PartyLeaderUID = _PartyLeaderUID;
        }

        public string PartyUID;

        public string PartyDisplayName;

        public string PartyLeaderUID;
    }
}
