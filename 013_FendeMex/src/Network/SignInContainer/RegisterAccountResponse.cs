/*
 * Register reply: error type and the original Selvanex id, Vikings id and token.
 */
namespace FendeMex.Network.SignInContainer
{
    class RegisterAccountResponse
    {
        public ServerRequestErrorType errortype;
        public string OriginalSelvanexID;
        public string OriginalVikingsID;
        public string OriginalVikingsAccessToken;
    }
}
