/*
 * Sign-in screen states, mostly paired as a SetUp value with its plain state; values count up from
 * zero in the order declared.
 */
using FendeMex.TownMenu.Options.OptionsSubScreen;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex
{
    enum SelvanexSignInState {
        NotSignedIn_TryToSignIn = 0,
        NotSignedIn_TryToSignInSetUp,
        SignedIn_SelvanexAppNeedsToBeDownloadedSetUp,
        SignedIn_SelvanexAppNeedsToBeDownloaded,
        SignedIn_LaunchSelvanexSetUp,
        SignedIn_LaunchSelvanex,
        FaceBookSignInFailedSetUp,
        FaceBookSignInFailed
    }
}
