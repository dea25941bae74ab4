namespace FendeMex.Network.Messages.MessageTypes
{
    class Message_PartyRequestPlayer : MessageBase
    {
        /// <summary>
        /// Is different to the Selvanex ID - still relies on this
        /// </summary>
        public string PartyUID;
        /// <summary>
        /// The leader is given by Viking UID, the requester only by display name.
        /// </summary>
        public string DisplayNameOfPlayerMakingRequest;
        public string VikingUIDOfPartyLeader;
    }
}
