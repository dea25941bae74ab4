namespace FendeMex.Network.Messages.MessageTypes
{
    class Message_NewVikingUID : MessageBase
    {
        /// <summary>
        /// Is different to the Selvanex ID - still relies on this
        /// </summary>
        public string faceBookUID;
        /// <summary>
        /// Both IDs are plain strings, left null until assigned.
        /// </summary>
        public string newUID;
    }
}
