/*
 * Sign-in steps in pairs; each SetUp member is even, with its running state one above it.
 */
namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.GPGSGC
{
    enum DoingSystemSPecificSignin
    {
        BaseSignInSetUp, BaseSignIn, PixaonSignInSetUp, PixaonSignIn, IsCompleteSetUp, IsComplete
    }
}
