/*
 * Carries only the recipient's Vikings UID; MessageManager builds it in SendMessageToOtherUser.
 */
namespace FendeMex.Network.Messages
{
    class SendMessageRequest
    {
        public string VikingsUIDToSendTo;

        public SendMessageRequest(string _VikingsUIDToSendTo)
        {
            VikingsUIDToSendTo= _VikingsUIDToSendTo; 
        }
    }
}
