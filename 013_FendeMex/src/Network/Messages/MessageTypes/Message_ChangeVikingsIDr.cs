/*
 * Plain data message with the sender's Selvanex UID and old and new Viking UIDs.
 */
namespace FendeMex.Network.Messages.MessageTypes
{
    class Message_ChangeVikingsIDr : MessageBase
    {
        public string SendersSelvanexUID;
        public string SendersOldVikingUID;
        public string SendersNewVikingUID;
    }
}
