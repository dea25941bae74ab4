/*
 * Holds only the error type returned for a display-name update.
 */
namespace FendeMex.Network.SignInContainer
{
    class UpdateMyDisplayNameResponse
    {
        public ServerRequestErrorType errortype;
    }
}
