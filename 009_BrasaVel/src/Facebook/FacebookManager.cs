/*
 * Wraps the Facebook library's shared manager for sign-in and keeps the outcome for polling.
 * SignIn sets signinstate to SigningIn, then two nested callbacks (login, then fetching the user)
 * settle it as SignInSuccess or SigninInFailed. Only success fills userinfo and an empty friends
 * list. IsSignedIn also needs the library's session to be open, and SignOut resets local state
 * alone.
 */
using System.Collections.Generic;

namespace BrasaVel.Facebook
{
    /// <summary>
    /// Facebook sign-in for the social manager, through the Facebook library's manager
    /// (Social.Facebook).
    /// </summary>
    public class FacebookManager
    {
        /// <summary>
        /// Set inside the library's callbacks as well as directly, so after SignIn it is read
        /// through GetSignInState rather than assumed.
        /// </summary>
        SocialSignInStateAndeErrors signinstate = SocialSignInStateAndeErrors.None;
        FacebookUser userinfo;
        List<FacebookUser> userfriends;
        global::Xamarin.Facebook.ICallbackManager callbackmanager;

        /// <summary>
        /// Initialises the library with its Android handler on this activity.
        /// </summary>
        public void InitializeFacebookSDK(Android.App.Activity _mainActivity)
        {
            global::Social.Facebook.FacebookManager.mInstance.Initialise(new global::Social.Facebook.FacebookAndroidHandler(_mainActivity, new global::Xamarin.Facebook.UiLifecycleHelper(_mainActivity, null)));
        }

        /// <summary>
        /// Logs in, then fetches the user; either failing, or an uninitialised library, fails the
        /// sign-in. The library picks friends only through its picker, so the friends list starts
        /// empty.
        /// </summary>
        public void SignIn()
        {
            global::Social.Facebook.FacebookManager library = global::Social.Facebook.FacebookManager.mInstance;
            // An uninitialised library fails the sign-in at once, with no login attempt, so
            // InitializeFacebookSDK has to run first.
            if (!library.IsInitialized)
            {
                signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                return;
            }
            signinstate = SocialSignInStateAndeErrors.SigningIn;
            library.Login((bool wasLoginSuccessful) =>
            {
                if (!wasLoginSuccessful)
                {
                    signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                    return;
                }
                library.GetPlayerInformationAsync((global::Social.Facebook.FacebookUser user) =>
                {
                    if (user == null)
                    {
                        signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                        return;
                    }
                    // Copies each field of the library's user into this namespace's FacebookUser
                    // type.
                    userinfo = new FacebookUser() { name = user.name, id = user.id, accessToken = user.accessToken, firstName = user.firstName, middleName = user.middleName, lastName = user.lastName };
                    // Empty rather than null, so after a success GetUserFriends gives a list with
                    // nothing in it instead of null.
                    userfriends = new List<FacebookUser>();
                    signinstate = SocialSignInStateAndeErrors.SignInSuccess;
                });
            });
        }

        public bool IsSignedIn()
        {
            // A success whose library session has since closed counts as signed out, even though
            // signinstate still says SignInSuccess.
            return signinstate == SocialSignInStateAndeErrors.SignInSuccess && global::Social.Facebook.FacebookManager.mInstance.HasOpenSession();
        }

        public SocialSignInStateAndeErrors GetSignInState()
        {
            return signinstate;
        }

        public FacebookUser GetUserInfo()
        {
            return userinfo;
        }

        public List<FacebookUser> GetUserFriends()
        {
            return userfriends;
        }

        public void SignOut()
        {
            // No call reaches the library here, so its session is left as it was; IsSignedIn is
            // false anyway once the state is None.
            signinstate = SocialSignInStateAndeErrors.None;
            userinfo = null;
            userfriends = null;
        }

        public global::Xamarin.Facebook.ICallbackManager GetCallBackManager()
        {
            return callbackmanager;
        }
    }
}
