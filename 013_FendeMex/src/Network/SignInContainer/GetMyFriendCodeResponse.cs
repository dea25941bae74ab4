/*
 * Server reply holding the player's friend code and an error type.
 */
namespace FendeMex.Network.SignInContainer
{
    class GetMyFriendCodeResponse
    {
        public ServerRequestErrorType errortype;
        public string FriendCode;
    }
}
