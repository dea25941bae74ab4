using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.Messages;
// this file leaves the owners boat, will only get this message through polling
namespace FendeMex.Network.Messages.MessageTypes
{
    /// <summary>
    /// Carries only the party UID and the leader's name.
    /// </summary>
    class Message_PartyKickPlayer : MessageBase
    {
        public string PartyUID;
        public string PartyLeaderName;
    }
}
