/*
 * Pairs an error type with messages. Handlers read messages only on NoError_EverythingIsGreat, so
 * a null list is acceptable with an error.
 */
using System.Collections.Generic;

namespace FendeMex.Network.Messages
{
    class PollINboxResponse
    {
        public ServerRequestErrorType error;
        public List<MessageBase> messages;

        public PollINboxResponse(ServerRequestErrorType _error,List<MessageBase> _messages)
        {
            error = _error;
            messages = _messages;
        }
    }
}
