/*
 * Carries the send result; MessageManager removes the queued message only on
 * NoError_EverythingIsGreat.
 */
namespace FendeMex.Network.Messages
{
    class SendMessageResponse
    {
        public ServerRequestErrorType errortype;

        public SendMessageResponse(ServerRequestErrorType _errortype)
        {
            errortype = _errortype;
        }
    }
}
