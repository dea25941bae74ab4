/*
 * Coordinates sign-in to Game Center, Google Play, Facebook and the Selvanex account, and records
 * each result on the shared UserData. SignInTo starts a platform sign-in and raises that
 * platform's pending flag. UpdateSocialManager, called once per frame, polls each pending
 * platform. On success it copies name, UID and token onto the user and queues that type for social
 * updates; on success or failure it clears the flag. Selvanex sign-in starts from the per-frame
 * update once NeedsToRegisterSelvanexWithServer is set and the platform's best account is signed
 * in and present on the user.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Common.Apis;
using Android.Gms.Games;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Newtonsoft.Json.Linq;
using SEngine;
using BrasaVel.Achievements;
using BrasaVel.Facebook;
using BrasaVel.Friends;
using BrasaVel.PlayServices;
using BrasaVel.ScreenGrab;
using BrasaVel.ServerQuery;
using BrasaVel.Share;
using BrasaVel.SocialPlatforms;
using BrasaVel.User;
using Spring.Comms;
using Java.Lang;

namespace BrasaVel
{
    public class SocialManager
    {
        /// <summary>
        /// Each constructor call sets this to 2 again.
        /// </summary>
        internal static int VersionNumber = 2;

        public ScreenGrab.ScreenShotManager screenshotmanager;
        UserData User;

        bool PlayerHasTriedToSigninAtLeastOnce = false;

        /// <summary>
        /// These static managers are shared by all instances and get new instances whenever a
        /// SocialManager is constructed.
        /// </summary>
        internal static IOSGameCenterManager iOS_gamecentermanager;
        internal static FacebookManager facebookmanager;
        internal static PlayServicesManager playservicesmanager;
        AchievementManager achievementmanager;
        Sharemanager sharemanager;
        
        /// <summary>
        /// Overall sign-in state, overwritten by whichever platform most recently finished, or by
        /// Game Center when its sign-in starts.
        /// </summary>
        public SocialSignInStateAndeErrors signinstate = SocialSignInStateAndeErrors.None;
        /// <summary>
        /// Each pending flag is set when a sign-in starts and cleared by UpdateSocialManager once
        /// that platform reports a final result.
        /// </summary>
        bool SigningInToGameCenter_TempVariable = false;
        bool SigningInToGooglePlayCenter_TempVariable = false;
        public bool SigningInTofacebook_TempVariable = false;
        bool SigningInToSelvanex = false;
        bool NeedsToGetFriendCode = false;
        /// <summary>
        /// Set from outside this class; UpdateSocialManager starts the Selvanex sign-in only while
        /// it is true.
        /// </summary>
        public bool NeedsToRegisterSelvanexWithServer = false;

        bool HasAchievementsToSubmit = false;

        /// <summary>
        /// Once a type is added here, UpdateSocials runs for it on every UpdateSocialManager call.
        /// </summary>
        List<SocialType> socialsToUpdate;

        public SocialPlatformManager socialplatformmanager;

        Selvanex.SelvanexManager pixManager;

        internal static SpringCommManager commsManager;

        //Constructor
        public SocialManager(bool DontForgetToCallInitialize)
        {            
            screenshotmanager = new ScreenShotManager();
            achievementmanager = new AchievementManager();
            signinstate = SocialSignInStateAndeErrors.None;
            VersionNumber = 2;
            PlayerHasTriedToSigninAtLeastOnce = false;
            User = new UserData();
            socialsToUpdate = new List<SocialType>();
            iOS_gamecentermanager = new IOSGameCenterManager();
            sharemanager = new Sharemanager();
            facebookmanager = new FacebookManager();
            playservicesmanager = new PlayServicesManager();
            socialplatformmanager = new SocialPlatforms.SocialPlatformManager();
            pixManager = new Selvanex.SelvanexManager(this);
        }

        /// <summary>
        /// Does nothing unless the given social type reports as signed in; Email and Selvanex
        /// always pass that check.
        /// </summary>
        public void RegisterSelvanex(SocialType socialTypeToRegister)
        {
            if (!GetIsSignedIn(socialTypeToRegister))
            {
                return;
            }
            ServerQueryManager.RegisterSubAccount(socialTypeToRegister);
        }

        public void SetSocialsToUpdate(SocialType socialtypetoupdate)
        {
            // Existing entries are read without effect; the new type is appended even when already
            // present, and then gets UpdateSocials once per copy each frame.
            for (int i = 0; i < this.socialsToUpdate.Count; i++)
            {                
                SocialType socialType = this.socialsToUpdate[i];
            }
            this.socialsToUpdate.Add(socialtypetoupdate);
        }

        public UserData GetUser()
        {
            return User;
        }

        public void SignInTo(SocialType socialtype, bool ResignIn_OrFirstTryOnly = false)
        {
            bool ThisUserIdHasSignedInBefore = false;
            // Only the out flag is used: if the user already holds a pair of this type, ResignIn
            // runs instead of a first-time sign-in.
            User.GetThisSocialPair(socialtype,out ThisUserIdHasSignedInBefore);
            if (!ThisUserIdHasSignedInBefore){
                // This flag is set only on the first-time path.
                PlayerHasTriedToSigninAtLeastOnce = true;
                DoNewsignIn(socialtype);
                return;
            }

            ResignIn(socialtype);
        }

        public static void InitializeFacebookSDK(Android.App.Activity _mainActivity)
        {
            // Creates the static Facebook manager when called before any SocialManager exists; a
            // later constructor call replaces it with a new instance.
            if (facebookmanager == null)
            {
                facebookmanager = new FacebookManager();
            }

            facebookmanager.InitializeFacebookSDK(_mainActivity);

        }

        void DoNewsignIn(SocialType socialtype)
        {
            // Only Game Center also sets signinstate to SigningIn here; Email and any other type
            // fall to default and do nothing.
            switch (socialtype)
            {
                case SocialType.Social_GameCenter:
                    iOS_gamecentermanager.SignIn();
                    signinstate = SocialSignInStateAndeErrors.SigningIn;
                    SigningInToGameCenter_TempVariable = true;
                    break;
                case SocialType.Social_GooglePlay:
                    SigningInToGooglePlayCenter_TempVariable = true;
                    playservicesmanager.SignIn();
                    break;
                case SocialType.Social_FaceBook:
                    SigningInTofacebook_TempVariable = true;
                    facebookmanager.SignIn();
                    break;
                case SocialType.Selvanex:
                    // A new Selvanex sign-in registers through the platform's own account instead
                    // of raising a pending flag.
                    RegisterSelvanex(GetBestSocialTypeForThisPlatform());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Matches DoNewsignIn except for Selvanex, which only sets a flag here instead of
        /// registering.
        /// </summary>
        void ResignIn(SocialType socialtype)
        {
            switch (socialtype)
            {
                case SocialType.Social_GameCenter:
                    iOS_gamecentermanager.SignIn();
                    signinstate = SocialSignInStateAndeErrors.SigningIn;
                    SigningInToGameCenter_TempVariable = true;
                    break;
                case SocialType.Social_GooglePlay:
                    SigningInToGooglePlayCenter_TempVariable = true;
                    playservicesmanager.SignIn();
                    break;
                case SocialType.Social_FaceBook:
                    SigningInTofacebook_TempVariable = true;
                    facebookmanager.SignIn();
                    break;
                case SocialType.Selvanex:
                    SigningInToSelvanex = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Email and Selvanex count as always signed in; any unknown type counts as signed out.
        /// </summary>
        public bool GetIsSignedIn(SocialType socialtype)
        {
            switch (socialtype)
            {
                case SocialType.Social_GameCenter:                    
                    return iOS_gamecentermanager.GetIsAuthenticated();
                case SocialType.Social_GooglePlay:
                    return playservicesmanager.IsSignedIn();
                case SocialType.Social_FaceBook:
                    return facebookmanager.IsSignedIn();
                case SocialType.Email:
                    return true;
                case SocialType.Selvanex:
                    return true;
                default:
                    return false;
            }
        }

        public static SocialType GetBestSocialTypeForThisPlatform()
        {
            // Android picks Google Play, iOS Game Center, anything else Email. Example: on a
            // desktop build Email is returned, and because GetIsSignedIn treats Email as signed
            // in, RegisterSelvanex goes straight on to RegisterSubAccount(Email).
            SocialType registertype = SocialType.Email;
            if (SEngine.Flags.PlatformIsAndroid)
            {
                registertype = SocialType.Social_GooglePlay;
            }
            else if (SEngine.Flags.PlatformIsIOS)
            {
                registertype = SocialType.Social_GameCenter;
            }

            return registertype;
        }

        /// <summary>
        /// Call once per frame: polls each pending sign-in, starts Selvanex sign-in when it becomes
        /// possible, then pushes social and server updates.
        /// </summary>
        public void UpdateSocialManager()
        {
            //updating sign ins

            //Handle facebook
            if (SigningInTofacebook_TempVariable)
            {
                // All three conditions must hold; a success without user info or a friends list
                // keeps the flag set, so the check repeats next frame.
                if (facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.SignInSuccess && facebookmanager.GetUserInfo() != null && facebookmanager.GetUserFriends() != null)
                {
                    //add data to main user
                    List<FacebookUser> friends = facebookmanager.GetUserFriends();
                    SigningInTofacebook_TempVariable = false;

                    signinstate = SocialSignInStateAndeErrors.SignInSuccess;
                    // Name, id and access token come from the Facebook user info, while Game
                    // Center and Google Play store an empty token.
                    User.AddSocialType(SocialType.Social_FaceBook, facebookmanager.GetUserInfo().name, facebookmanager.GetUserInfo().id, facebookmanager.GetUserInfo().accessToken);
                    SetSocialsToUpdate(SocialType.Social_FaceBook);
                    TrySelvanex();
                }
                else if (facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.SigninInFailed || facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.UserCancelled)
                {
                    // Only a cancel is recorded on the user; both cancel and failure end the
                    // attempt with SigninInFailed.
                    if (facebookmanager.GetSignInState() == SocialSignInStateAndeErrors.UserCancelled)
                    {
                        User.CanceledSIgnIn(SocialType.Social_FaceBook);
                    }

                    SigningInTofacebook_TempVariable = false;
                    signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                    //Sign in to fail
                }
            }

            //Handle gamecenter
            if (SigningInToGameCenter_TempVariable)
            {
                // Any other state, such as still signing in, leaves the flag set for the next
                // frame.
                if (iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.SignInSuccess)
                {
                    SigningInToGameCenter_TempVariable = false;

                    signinstate = SocialSignInStateAndeErrors.SignInSuccess;
                    User.AddSocialType(SocialType.Social_GameCenter, iOS_gamecentermanager.GetPlayerName(), iOS_gamecentermanager.GetPlayerID(), "");
                    SetSocialsToUpdate(SocialType.Social_GameCenter);
                    TrySelvanex();
                }
                else if (iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.SigninInFailed || iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.UserCancelled)
                {
                    if (iOS_gamecentermanager.GameCenterSignInState == SocialSignInStateAndeErrors.UserCancelled)
                    {
                        User.CanceledSIgnIn(SocialType.Social_GameCenter);
                    }

                    SigningInToGameCenter_TempVariable = false;
                    signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                }
            }

            if (SigningInToGooglePlayCenter_TempVariable)
            {
                // Nothing happens while Google Play is still signing in.
                if (PlayServicesManager.lastKnownSignInStatus != SignInStatusKind.SIGNING_IN)
                {
                    // The share manager is updated on each frame a Google Play attempt is pending
                    // and no longer signing in, before the result is checked.
                    sharemanager.UpdateShareManager(screenshotmanager);

                    if (PlayServicesManager.lastKnownSignInStatus == SignInStatusKind.SIGN_IN_SUCCEEDED)
                    {
                        // If the status says succeeded but IsSignedIn is false, the flag stays set
                        // and the check repeats next frame.
                        if (playservicesmanager.IsSignedIn())
                        {
                            SigningInToGooglePlayCenter_TempVariable = false;

                            signinstate = SocialSignInStateAndeErrors.SignInSuccess;
                            User.AddSocialType(SocialType.Social_GooglePlay, playservicesmanager.GetPlayerName(), playservicesmanager.GetPlayerUID(), "");
                            SetSocialsToUpdate(SocialType.Social_GooglePlay);
                            TrySelvanex();
                        }
                    }
                    else
                    {
                        // Any status other than success ends the attempt as failed, and only
                        // SIGN_IN_FAILED is recorded on the user through CanceledSIgnIn.
                        if (PlayServicesManager.lastKnownSignInStatus == SignInStatusKind.SIGN_IN_FAILED)
                        {
                            User.CanceledSIgnIn(SocialType.Social_GooglePlay);
                        }

                        SigningInToGooglePlayCenter_TempVariable = false;
                        signinstate = SocialSignInStateAndeErrors.SigninInFailed;
                    }
                }
            }


            // Selvanex sign-in starts only when requested, not already running, and the platform's
            // best account is signed in and paired on the user.
            if (!pixManager.SignInSuccess)
            {
                if (NeedsToRegisterSelvanexWithServer)
                {
                    if (!pixManager.IsSigningIn && !pixManager.SignInSuccess)
                    {
                        if (GetIsSignedIn(GetBestSocialTypeForThisPlatform()))
                        {
                            bool TempBool = false;
                            // The check is on a non-null pair of the best type; TempBool's value
                            // is not read.
                            if (User.GetThisSocialPair(GetBestSocialTypeForThisPlatform(), out TempBool) != null)
                            {
                                pixManager.SignIn(GetBestSocialTypeForThisPlatform(), User);
                            }
                        }
                    }
                }
            }

            // Every queued type is updated on each call, with the achievement manager passed
            // along.
            for (int i = 0; i < this.socialsToUpdate.Count; i++)
            {
                User.UpdateSocials(this.socialsToUpdate[i], this.achievementmanager);
            }

            // Server queries are advanced every frame with the current user, whether or not any
            // sign-in is pending.
            ServerQueryManager.UpdateServerQuerys(User);
        }

        public void TrySelvanex() { 
        }

        public List<SocialPair> GetFriendsFromAllSignedInAccounts_PlatformCallNotFriendsList(SocialManager_SocialType_Deprecate JustGetThisSocialType = SocialManager_SocialType_Deprecate.None, bool AddAllToFreindsList = false)
        {
            // Only the type filter is passed on; the result is the platform's friend pairs, not
            // entries of FriendsList.
            List<SocialPair> AFriendsList = BrasaVel.Friends.PlatformFreindsGetter.GetFriendsFromAllSignedInAccounts_PlatformCallNotFriendsList(JustGetThisSocialType);

            return AFriendsList;
        }

        public void SignOutOf(SocialManager_SocialType_Deprecate social)
        {
            // Only Facebook is handled; other values do nothing.
            if (social == SocialManager_SocialType_Deprecate.Facebook)
            {
                facebookmanager.SignOut();
            }
        }

        public static global::Xamarin.Facebook.ICallbackManager GetCallbackManager()
        {
            // Relies on facebookmanager having been created by the constructor or by
            // InitializeFacebookSDK.
            return facebookmanager.GetCallBackManager();
        }

        public FacebookUser GetUserInfo()
        {
            return facebookmanager.GetUserInfo();
        }
    }
}
