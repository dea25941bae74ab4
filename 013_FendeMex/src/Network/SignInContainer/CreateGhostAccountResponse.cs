/*
 * Holds only the error type returned for a ghost-account request.
 */
namespace FendeMex.Network.SignInContainer
{
    class CreateGhostAccountResponse
    {
        public ServerRequestErrorType errortype;
    }
}
