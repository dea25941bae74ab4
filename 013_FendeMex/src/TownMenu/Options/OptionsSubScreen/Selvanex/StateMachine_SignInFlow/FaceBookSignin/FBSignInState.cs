/*
 * Social sign-in screen phases; FadingIn is 0 and the default, and None is 5.
 */
namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.FaceBookSignin
{
    enum FBSignInState
    {
        FadingIn, WaitingFOrFaceBook,ErrorMessageDisaplay,WaitingToExitAfterSuccess,WaitingToExitAfterFail,None
    }
}
