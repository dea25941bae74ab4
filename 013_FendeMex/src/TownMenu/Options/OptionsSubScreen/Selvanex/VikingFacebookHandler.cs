/*
 * Holds the static Facebook sign-in state shared by the Selvanex screens, along with the methods
 * that update it. TryToSignInToFaceBook starts a sign-in. AfterSignInGetDertails or
 * OnRetrievePlayerInformation then either stores the name, UID and access token through
 * SignInComplete or marks a failure, and other code reads facebookstatus to learn the outcome.
 * OpenFriendPicker fills SelectedFacebookFriends from the friends the social platform reports, and
 * OnRetrieveListOfUsers takes a list and an exit code from a picker.
 */
using System;
using System.Collections.Generic;
using Spring.Comms;
using BrasaVel;
using BrasaVel.Facebook;
using FendeMex.MessageDisplaySystem;
using FendeMex.Network.Messages.MessageTypes;
using BrasaVel.User;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex
{
    
    class VikingFacebookHandler
    {
        public RequestMode request = RequestMode.Default;

        /// <summary>
        /// Filled by SignInComplete and read by SelvanexSignInManager when it signs the player in.
        /// </summary>
        internal static string UserDisplayName;
        internal static string Player_UID;
        internal static string FaceBookAccessToken;



        internal static void TryToSignInToFaceBook(Player player)
        {
            // The wait is marked only after the request is made; the status moves on when one of
            // the result methods below runs.
            player.socialmanager.SignInTo(SocialType.FaceBook, true);
            
            facebookstatus = FaceBookStatus.WaitingForSginInResponse;
        }

        /// <summary>
        /// The methods below move this between five outcomes: waiting on a request, sign-in
        /// cancelled or failed, details received, details failed, and friend picker cancelled.
        /// </summary>
        internal static FaceBookStatus facebookstatus = FaceBookStatus.None;

        internal static void CancelOrFailSignInToFaceBook()
        {
            facebookstatus = FaceBookStatus.CancelledOrFailedToSignIn;
        }

        internal static void SignInSuccessGetDeatils()
        {
            
        }

        internal static void AfterSignInGetDertails(Player player)
        {

            if (player.socialmanager.GetUserInfo() != null)
            {

                // The account is accepted when no Facebook UID is saved yet or when the saved UID
                // matches the returned id; a saved UID that differs leads to the sign-out branch.
                bool exists;
                string olduid = player.socialData.GetThisUID(SocialType.FaceBook, out exists);
                if (player.socialmanager.GetUserInfo().id == olduid || !exists)
                {
                    SignInComplete(GetBestFacebookName(player.socialmanager.GetUserInfo()), player.socialmanager.GetUserInfo().id, player.socialmanager.GetUserInfo().accessToken);
                }
                else
                {
                    // A different account is signed out again, and a sign-in error message is
                    // queued with the saved Facebook display name and the new account's name;
                    // facebookstatus is left unchanged on this path.
                    player.socialmanager.SignOutOf(SocialManager_SocialType_Deprecate.FaceBook);
                    bool alreadyset;
                    LOCALMESSAGE_SocialSignInError newmessage = new LOCALMESSAGE_SocialSignInError(player.socialData.getSPecificDisplayName(SocialType.FaceBook, out alreadyset), player.socialmanager.GetUserInfo().name, true);
                    PendingMessages.AddNewmessage(newmessage, player);
                }
            }
            else
            {
                FailedToGetPlayerInfo();
            }
        }

        internal static bool fuk = false;

        /// <summary>
        /// OpenFriendPicker works only while this is zero or below; a call that passes sets it to
        /// 4, and nothing in this class lowers it again.
        /// </summary>
        internal static float BlockCrashTimer = 0f;



        internal static List<BrasaVel.Facebook.FacebookUser> selectedfriends;

        internal static List<FacebookUser> SelectedFacebookFriends;
        internal static bool WaitingForFaceBooFreidnPicker;
        internal static FRIEND_PICKER_EXIT_CODE exitcode;

        /// <summary>
        /// The waiting flag is cleared for every exit code. Cancel and error move facebookstatus to
        /// the cancelled state and keep the previous list, while any other code replaces the list
        /// with userList.
        /// </summary>
        internal static void OnRetrieveListOfUsers(List<FacebookUser> userList, FRIEND_PICKER_EXIT_CODE _exitCode)
        {
            exitcode = _exitCode;
            WaitingForFaceBooFreidnPicker = false;
            if (_exitCode == FRIEND_PICKER_EXIT_CODE.CANCELLED || _exitCode == FRIEND_PICKER_EXIT_CODE.ERROR)
            {
                OnCanceledFriendPicker();            
            }
            else
            {
                SelectedFacebookFriends = userList;
            }
        }

        internal static void OpenFriendPicker(Player player)
        {
            // The timer check rejects repeated calls within its window, and the waiting flag
            // rejects a call while a previous one is still marked as open.
            if (BlockCrashTimer <= 0)
            {
                BlockCrashTimer = 4f;

                if (!WaitingForFaceBooFreidnPicker)
                {
                    if (SelectedFacebookFriends == null)
                    {
                        SelectedFacebookFriends = new List<FacebookUser>();
                    }

                    exitcode = FRIEND_PICKER_EXIT_CODE.NONE;
                    WaitingForFaceBooFreidnPicker = true;

                    if (player.socialmanager.GetUserInfo() != null)
                    {

                        bool exists;
                    string olduid = player.socialData.GetThisUID(SocialType.FaceBook, out exists);
                    // Friends are loaded only when the signed-in account matches the saved
                    // Facebook UID or none is saved; on a mismatch the list keeps whatever it held
                    // before.
                    if (player.socialmanager.GetUserInfo().id == olduid || !exists)
                    {
                        if (SelectedFacebookFriends != null)
                        {
                            SelectedFacebookFriends.Clear();
                        }
                        else
                        {
                            SelectedFacebookFriends = new List<FacebookUser>();
                        }


                        bool foundsocial;
                        bool foundany;

                        List<SocialPair> tempsocialsaves = new List<SocialPair>();

                        UserData data = player.socialmanager.GetUser();
                        List<SocialType> doteh = new List<SocialType>();
                        doteh.Add(SocialType.FaceBook);
                        // The platform is asked for Facebook friends first, and tempsocialsaves
                        // stays empty unless foundany reports that some were found.
                        player.socialmanager.socialplatformmanager.GetFriendsFromSocialPlatform(doteh, player.socialmanager, out foundany);
                        if (foundany)
                        {
                            tempsocialsaves = player.socialmanager.socialplatformmanager.GetAllFreindsFromRequestedPltforms(out foundsocial, true);
                        }



                        // Each social pair becomes a FacebookUser with an empty access token, and
                        // pairs with a null or empty UID are skipped.
                        for (int i = 0; i < tempsocialsaves.Count; i++)
                        {
                            FacebookUser temp = new FacebookUser();
                            temp.id = tempsocialsaves[i].UID;
                            temp.name = tempsocialsaves[i].GetDisplayName();
                            temp.accessToken = "";
                            if (temp.id != null)
                            {
                                if (temp.id.Length > 0)
                                {
                                    SelectedFacebookFriends.Add(temp);
                                }
                            }
                        }
                        for (int i = 0; i < SelectedFacebookFriends.Count; i++)
                        {
                            if (!(SelectedFacebookFriends[i].id.Length > 0))
                            {
                                SelectedFacebookFriends.Remove(SelectedFacebookFriends[i]);
                            }
                        }

                    }

                        WaitingForFaceBooFreidnPicker = false;
                    }
                    else
                    {
                        // Without user info the friend list is emptied instead of loaded.
                        if (SelectedFacebookFriends == null)
                        {
                            SelectedFacebookFriends = new List<FacebookUser>();
                        }
                        SelectedFacebookFriends.Clear();
                    }
                    // Every path through this block ends with the flag cleared, because the list
                    // is built within this same call.
                    WaitingForFaceBooFreidnPicker = false;
                }
            }
        }

        /// <summary>
        /// Collects every non-empty name field, adds the joined first-middle-last or first-last
        /// form when both first and last names exist, and returns the longest candidate. For
        /// example, first 'Ab', middle 'C', last 'Def' and name 'Ab Def' give candidates of lengths
        /// 2, 6, 1, 3 and 8, so 'Ab C Def' wins. With no names at all, the id is returned.
        /// </summary>
        internal static string GetBestFacebookName(FacebookUser fbUserInfo)
        {
            List<string> names = new List<string>();

            bool foundfirst = false;
            if (!String.IsNullOrEmpty(fbUserInfo.firstName))
            {
                foundfirst = true;
                names.Add(fbUserInfo.firstName);
            }
            if (!String.IsNullOrEmpty(fbUserInfo.name))
            {
                names.Add(fbUserInfo.name);
            }
            
      
            bool foundmid = false;
            if (!String.IsNullOrEmpty(fbUserInfo.middleName))
            {
                foundmid = true;
                names.Add(fbUserInfo.middleName);
            }
            
            bool foundlast = false;
            if (!String.IsNullOrEmpty(fbUserInfo.lastName))
            {
                foundlast = true;
                names.Add(fbUserInfo.lastName);
            }
            
            if (foundfirst)
            {
                if (foundlast)
                {
                    if (foundmid)
                    {
                        names.Add(fbUserInfo.firstName + " " + fbUserInfo.middleName + " " + fbUserInfo.lastName);
                    }
                    else
                    {
                        names.Add(fbUserInfo.firstName + " " + fbUserInfo.lastName);
                    }
                }
            }
 


            if (names.Count == 0)
            {
                return fbUserInfo.id;
            }
            else
            {
                // Sorts by length, longest first; List.Sort is not stable, so candidates of equal
                // length have no fixed order.
                names.Sort(delegate (string x, string y)
                {
                    return (y.Length- x.Length);
                });

                return names[0];
            }
        }

        private static void OnRetrievePlayerInformation(FacebookUser fbUserInfo)
        {
            if (fbUserInfo != null)
            {
                SignInComplete(GetBestFacebookName(fbUserInfo), fbUserInfo.id, fbUserInfo.accessToken);
            }
            else
            {
                FailedToGetPlayerInfo();
            }
        }


        /// <summary>
        /// Stores the account details for SelvanexSignInManager to use and marks the details as
        /// received.
        /// </summary>
        internal static void SignInComplete(string DisplayName, string UID, string _faceBookAccessToken)
        {
            UserDisplayName = DisplayName;
            Player_UID = UID;
            FaceBookAccessToken = _faceBookAccessToken;
            facebookstatus = FaceBookStatus.GotDetailsFromFacebook;
        }

        internal static void FailedToGetPlayerInfo()
        {
            facebookstatus = FaceBookStatus.FailedToGetDetailsFromFacebook;
        }

        private static void OnCanceledFriendPicker()
        {
            facebookstatus = FaceBookStatus.NoFriendsWereSelected_UserCancelled;
        }
    }
}
