/*
 * Reply describing a party: its UID, display name, leader UID, member UID list and an error.
 */
using System.Collections.Generic;

namespace FendeMex.Network.PartySystem
{
    internal class GetMyPartyResponse
    {
        public string PartyUID;

        public string PartyDisplayName;

        public string UIDOfPartyLeader;

        public List<string> UID_OfPartyMemebers;

        public ServerRequestErrorType error;
    }
}
