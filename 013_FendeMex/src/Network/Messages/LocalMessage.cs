/*
 * Empty class whose only member is a parameterless constructor that does nothing.
 */
using FendeMex;
using FendeMex.Network.Messages;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.Messages.MessageJSON.Responses;


namespace FendeMex.Network.Messages
{
    class LocalMessage
    {
        public LocalMessage()
        {

        }
    }
}
