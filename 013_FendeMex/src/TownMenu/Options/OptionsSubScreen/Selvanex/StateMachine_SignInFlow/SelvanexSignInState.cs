/*
 * Sign-in flow states, mostly in setup-then-run pairs.
 */
namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow
{
    enum SelvanexSignInState
    {
        /// <summary>
        /// NotSignedIn_TryToSignIn (6) comes before its SetUp (7), unlike the pairs before it,
        /// where the SetUp member is the lower value.
        /// </summary>
        FaceBookSignInSetUp, FaceBookSignIn, SelvanexSigninSetUp, SelvanexSignin ,LaunchFreidnPickerSetUp, LaunchFreidnPicker, NotSignedIn_TryToSignIn,NotSignedIn_TryToSignInSetUp,
        /// <summary>
        /// The pairs here resume with SetUp first, from 8 to 13.
        /// </summary>
        FaceBookSignInFailedSetUp, FaceBookSignInFailed, SignedIn_SelvanexAppNeedsToBeDownloadedSetUp, SignedIn_SelvanexAppNeedsToBeDownloaded, SignedIn_LaunchSelvanexSetUp , SignedIn_LaunchSelvanex
        , None
    }
}
