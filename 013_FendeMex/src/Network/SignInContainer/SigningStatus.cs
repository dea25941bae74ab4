/*
 * Sign-in progress; None is 0 and the default, and the three success members differ by sign-in
 * method.
 */
namespace FendeMex.Network.SignInContainer
{
    enum SigningStatus
    {
        None, TryingToLogIn, LogInsuccess_Facebook, LogInSuccess_GUID, LogInSuccess_Selvanex
    }
}
