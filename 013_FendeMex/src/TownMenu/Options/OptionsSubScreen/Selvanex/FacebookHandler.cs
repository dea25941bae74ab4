/*
 * Runs Facebook sign-in and friend picking as chains of FacebookManager callbacks. Each step
 * writes its progress to the shared static facebookstatus field, and results go into other static
 * fields rather than being returned. Sign-in runs login, then a profile request, then stores the
 * display name and id. Friend picking needs an open session first.
 */
using System.Collections.Generic;

using Social.Facebook;

using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex
{
    internal class FacebookHandler
    {
        /// <summary>
        /// Shared by both flows and overwritten at every step, so it shows only the latest step;
        /// starts at None.
        /// </summary>
        internal static FaceBookStatus facebookstatus = FaceBookStatus.None;

        #region SignInStuff

        /// <summary>
        /// The result arrives in OnLoginComplete, which either requests profile details or records
        /// failure.
        /// </summary>
        internal static void TryToSignInToFaceBook()
        {
            FacebookManager.mInstance.Login(OnLoginComplete);
            facebookstatus = FaceBookStatus.WaitingForSginInResponse;

        }

        /// <summary>
        /// Success leads to a second asynchronous request for profile details; failure sets
        /// CancelledOrFailedToSignIn.
        /// </summary>
        static void OnLoginComplete(bool success)
        {
            if (success)
            {
                SignInSuccessGetDeatils();
            }
            else
            {
                CancelOrFailSignInToFaceBook();
            }
        }

        /// <summary>
        /// Set together with Player_UID by SignInComplete once profile details arrive; null before
        /// then.
        /// </summary>
        internal static string UserDisplayName = null;
        internal static string Player_UID = null;

        /// <summary>
        /// Updates only the global sign-in flag from the session state; facebookstatus is left as
        /// it is.
        /// </summary>
        internal static void CheckSignInStatus()
        {
            if (FacebookManager.mInstance.HasOpenSession() == true)
            {
                Game1.signincontroller.IsSignedIn = true;
            }
            else
            {
                Game1.signincontroller.IsSignedIn = false;
            }
        }

        internal static void CancelOrFailSignInToFaceBook()
        {
            facebookstatus = FaceBookStatus.CancelledOrFailedToSignIn;
        }

        internal static void SignInSuccessGetDeatils()
        {
            AfterSignInGetDertails();
        }

        internal static void AfterSignInGetDertails()
        {
            // The status is set before the request is issued, so it already reads as fetching
            // while the profile callback is pending.
            facebookstatus = FaceBookStatus.SignInSuccessGettingDeatails;
            FacebookManager.mInstance.GetPlayerInformationAsync(OnRetrievePlayerInformation);
        }

        /// <summary>
        /// Tries userName, firstName, name, lastName and middleName in that order, then falls back
        /// to id. For example, an empty userName with firstName "Ann" gives "Ann". The id is
        /// returned even if it is null or empty.
        /// </summary>
        private static string GetBestFacebookName(FacebookUser fbUserInfo)
        {
            if (!string.IsNullOrEmpty(fbUserInfo.userName))
            {
                return fbUserInfo.userName;
            }
            else
            if (!string.IsNullOrEmpty(fbUserInfo.firstName))
            {
                return fbUserInfo.firstName;
            }
            else
            if (!string.IsNullOrEmpty(fbUserInfo.name))
            {
                return fbUserInfo.name;
            }
            else
            if (!string.IsNullOrEmpty(fbUserInfo.lastName))
            {
                return fbUserInfo.lastName;
            }
            else
            if (!string.IsNullOrEmpty(fbUserInfo.middleName))
            {
                return fbUserInfo.middleName;
            }
            //if all else fails set it to the id
            return fbUserInfo.id;

        }

        /// <summary>
        /// A null user records a failed status, and UserDisplayName and Player_UID keep their
        /// earlier values.
        /// </summary>
        static void OnRetrievePlayerInformation(FacebookUser fbUserInfo)
        {
            if (fbUserInfo != null)
            {
                SignInComplete(GetBestFacebookName(fbUserInfo), fbUserInfo.id);
            }
            else
            {
                FailedToGetPlayerInfo();
            }
        }

        /// <summary>
        /// Both fields are stored before the status becomes GotDetailsFromFacebook, so code that
        /// sees that status finds them already set.
        /// </summary>
        internal static void SignInComplete(string DisplayName, string UID)
        {
            UserDisplayName = DisplayName;
            Player_UID = UID;

            facebookstatus = FaceBookStatus.GotDetailsFromFacebook;
        }

        internal static void FailedToGetPlayerInfo()
        {
            facebookstatus = FaceBookStatus.FailedToGetDetailsFromFacebook;
        }
        #endregion


        #region SelectFriendsStuff
        internal static void SelectFriendsToBattle()
        {
            // Without an open session the picker is not opened: a failure status is set and the
            // global sign-in flag is cleared.
            if (FacebookManager.mInstance.HasOpenSession() == true)
            {
                facebookstatus = FaceBookStatus.SelectingFriendsForBattle;
                FacebookManager.mInstance.OpenFriendPicker(true, new HashSet<string>(), OnFriendsSelectedForBattle);
            }
            else
            {
                facebookstatus = FaceBookStatus.FailedTopSelectFriendsForBattleAsNotSignedIn;
                Game1.signincontroller.IsSignedIn = false;
            }
        }

        /// <summary>
        /// Holds the most recent non-empty selection; null until one is made.
        /// </summary>
        internal static List<FacebookUser> selectedfriends = null;

        internal static void OnFriendsSelectedForBattle(List<FacebookUser> friendsSelected)
        {
            // A null list leaves the status at SelectingFriendsForBattle. An empty list records a
            // cancel-or-error status and keeps the earlier selectedfriends.
            if (friendsSelected != null)
            {
                if (friendsSelected.Count > 0)
                {
                    facebookstatus = FaceBookStatus.FriendsWereSelectd;
                    selectedfriends = friendsSelected;
                }
                else
                {
                    facebookstatus = FaceBookStatus.NoFriendsWereSelected_UserCancelled_PossibleError;
                }

            }
        }

        /// <summary>
        /// Records a plain cancel, which is kept separate from the empty-list status.
        /// </summary>
        internal static void OnCanceledFriendPicker()
        {
            facebookstatus = FaceBookStatus.NoFriendsWereSelected_UserCancelled;
        }
        #endregion
    }
}
