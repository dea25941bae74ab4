/*
 * Empty subclass of MessageBase whose constructor sets nothing, so it carries only the base
 * fields.
 */
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.Messages;

namespace FendeMex.Network.Messages.MessageTypes
{
    class Message_SignInConflict : MessageBase
    {
        public Message_SignInConflict()
        {
            
        }
    }
}
