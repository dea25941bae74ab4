/*
 * Plain data message holding the sender's old and new values for two kinds of UID.
 */
namespace FendeMex.Network.Messages.MessageTypes
{
    class Message_ChangeSelvanexID : MessageBase
    {
        public string SendersNewSelvanexUID;
        public string SendersOldSelvanexUID;
        public string SendersNewVikingsUID;
        public string SendersOldVikingsUID;
    }
}
