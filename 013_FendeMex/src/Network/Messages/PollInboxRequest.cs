using Spring.Comms;

using FendeMex.Network.Social; // For passing back to server for authenticatio


namespace FendeMex.Network.Messages
{
    class PollInboxRequest
    {
        public string VikingsUID;


        /// <summary>
        /// Holds only the Viking UID, with no social type alongside.
        /// </summary>
        public PollInboxRequest(string _VikingsUID)
        {
            VikingsUID = _VikingsUID;
        }
        
    }
}
