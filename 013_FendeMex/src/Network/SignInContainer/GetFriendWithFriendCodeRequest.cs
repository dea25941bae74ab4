/*
 * Request carrying the friend code used to look up a friend.
 */
namespace FendeMex.Network.SignInContainer
{
    class GetFriendWithFriendCodeRequest
    {
        public string FriendCode;
    }
}
