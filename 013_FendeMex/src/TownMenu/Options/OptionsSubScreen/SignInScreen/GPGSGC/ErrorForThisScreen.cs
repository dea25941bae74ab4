/*
 * Sign-in errors for this screen; NoError is 0 and the default.
 */
namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.GPGSGC
{
    enum ErrorForThisScreen
    {
        NoError, LocalServiceSignInfail_timeout, SelvanexFail
    }
}
