/*
 * Four sign-in screen states; init is 0 and the default.
 */
namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.SelvanexSignIn
{
    enum SELVANEXSignInFSM
    {
        init,Waiting, ShowingSuccess, ShowingError

    }
}
