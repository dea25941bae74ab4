/*
 * Request payload holding only a VikingUID string for a friend-code query.
 */
namespace FendeMex.Network.SignInContainer
{
    class GetMyFriendCodeRequest
    {
        public string VikingUID;
    }
}
