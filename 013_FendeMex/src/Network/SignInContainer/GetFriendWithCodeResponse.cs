/*
 * Server reply to a friend-code lookup: friend's ids, display name and error type.
 */
namespace FendeMex.Network.SignInContainer
{
    class GetFriendWithCodeResponse
    {
        public string SelvanexUID;
        public string VikingsUID;
        public string DisplayName;
        public ServerRequestErrorType errortype;
    }
}
