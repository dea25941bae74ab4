/*
 * Implements the Facebook handler on Android with the Xamarin Facebook SDK, built around the
 * static Session.ActiveSession that Login replaces. Login reports back through
 * XamarinPanelCallback, feed posts through XamarinRequestDialogCallback, and player info runs a
 * "me" Graph request, logging in first when needed. When no session is open, OpenFriendPicker
 * keeps its arguments in fields and chains login, a "me" request and a second OpenFriendPicker
 * call.
 */
using System.Collections.Generic;
using Xamarin.Facebook;
using Xamarin.Facebook.Widget;
using Java.Lang;
using Java.Util;
using Android.Content;
using Android.Util;
using FacebookAndroid;
using Android.App;
using Android.Graphics;
using Android.OS;
using System;

namespace Social.Facebook
{
    public class FacebookAndroidHandler : FacebookHandler
    {
        private UiLifecycleHelper uiHelper;
        /// <summary>
        /// Activity used as the context for the session, the feed dialog and the picker launch.
        /// </summary>
        private Activity mainActivity;

        public FacebookAndroidHandler(Activity _activity, UiLifecycleHelper _uiHelper)
        {
            this.uiHelper = _uiHelper;
            this.mainActivity = _activity;
        }

		public void SetupFacebookWithAppID (string fbAppID)
		{
			// Settings is the SDK's static configuration, so this ID applies to the whole process,
			// not just this handler.
			Settings.ApplicationId = fbAppID;
		}


        public override void Login(FacebookDelegates.OnLoginCompleted onLoginCompleteCallback)
        {
            var permission = new List<string> { "public_profile", "user_friends", "email" };
            // Replaces the active session with a newly opened one; the true argument lets the SDK
            // show its login UI.
            Session.ActiveSession = Session.OpenActiveSession(this.mainActivity, true,
                                                                permission, (new XamarinPanelCallback(onLoginCompleteCallback)));
        }

        public override bool HasOpenSession()
        {
            // A CreatedTokenLoaded session counts as open here, but RetrievePlayerInformationAsync
            // checks IsOpened and sends such a session through Login.
            return Session.ActiveSession != null &&
                (Session.ActiveSession.State == SessionState.Opened ||
                    Session.ActiveSession.State == SessionState.CreatedTokenLoaded);
        }

        // Post
        public override void PostMessageOnWall(FacebookPostData postData,
                                                FacebookDelegates.OnShareComplete onRequestCompleteCallback)
        {
            // Show the dialog
            WebDialog builder = (new WebDialog.FeedDialogBuilder(this.mainActivity, Session.ActiveSession)).
													SetName(postData._name).
													SetDescription(postData._description).
													SetLink(postData._link).
													SetPicture(postData._image).
													SetCaption(postData._caption)
													.Build();

            builder.OnCompleteListener = new XamarinRequestDialogCallback(onRequestCompleteCallback);

            builder.Show();
        }

		public override void RetrievePlayerInformationAsync (FacebookDelegates.OnRetrievePlayerInformationComplete onRetrievePlayerInfoCallback)
        {
            // A missing session is reported as a null user, with no login attempt.
            if (Session.ActiveSession == null)
            {
                onRetrievePlayerInfoCallback(null);
                return;
            }
            if (Session.ActiveSession.IsOpened)
            {
                Request.ExecuteMeRequestAsync(Session.ActiveSession, 
                                                new XamarinGraphRequestCallback(onRetrievePlayerInfoCallback));
            }
            else
            {
                // The lambda reads Session.ActiveSession again because Login has replaced it by
                // then.
                this.Login(wasLoginSuccessful =>
                {
                    if (!wasLoginSuccessful)
                    {
                        onRetrievePlayerInfoCallback(null);
                    }
                    else
                    {
                        Request.ExecuteMeRequestAsync(Session.ActiveSession,
                                                        new XamarinGraphRequestCallback(onRetrievePlayerInfoCallback));
                    }
                });
            }
        }

        /// <summary>
        /// Arguments stored by OpenFriendPicker while it waits for login, so that the two handlers
        /// below can resume or report an error.
        /// </summary>
        bool openFriendPickerAllowMultiSelect;
        HashSet<string> openFriendPickerFriendsIDMask;
        FacebookDelegates.OnRetrieveListOfUsers onFriendPickerSelectionCompleteAfterLoggingIn;

        /// <summary>
        /// On success it fetches the player before retrying. On failure it passes an empty list
        /// with ERROR.
        /// </summary>
        void OpenFriendPicker_OnLoginComplete (bool _success)
        {
            if (_success) 
            {
				this.RetrievePlayerInformationAsync(OpenFriendPicker_OnRetrievePlayerInformationComplete);
                return;
            }
            if (onFriendPickerSelectionCompleteAfterLoggingIn != null)
            {
                onFriendPickerSelectionCompleteAfterLoggingIn(new List<FacebookUser>(), FRIEND_PICKER_EXIT_CODE.ERROR);
            }
        }

        void OpenFriendPicker_OnRetrievePlayerInformationComplete ( FacebookUser userInfo )
        {
            if (userInfo != null)
            {
                OpenFriendPicker(openFriendPickerAllowMultiSelect , openFriendPickerFriendsIDMask, onFriendPickerSelectionCompleteAfterLoggingIn);
            }
            else
            {
                if (onFriendPickerSelectionCompleteAfterLoggingIn != null)
                {
                    onFriendPickerSelectionCompleteAfterLoggingIn(new List<FacebookUser>(), FRIEND_PICKER_EXIT_CODE.ERROR);
                }
            }
        }



		public static string friendPickerActivityResultSelectionString = "friendPickerSelection";
		public override void OpenFriendPicker (bool _allowMultiSelect, HashSet<string> _friendsIDMask, FacebookDelegates.OnRetrieveListOfUsers _onFriendPickerSelectionCompleteCallback)
        {

			// A null mask becomes an empty set, so no later step sees null.
			if (_friendsIDMask == null)
			{
				_friendsIDMask = new HashSet<string>();
			}

			if (HasOpenSession() == false)
			{
				onFriendPickerSelectionCompleteAfterLoggingIn = _onFriendPickerSelectionCompleteCallback;
				this.openFriendPickerAllowMultiSelect = _allowMultiSelect;
				if (_friendsIDMask != null)
				{
					openFriendPickerFriendsIDMask = new HashSet<string>(_friendsIDMask);
				}
				// Returns at once. The picker opens later from
				// OpenFriendPicker_OnRetrievePlayerInformationComplete, or the callback gets an
				// empty ERROR result.
				Login(OpenFriendPicker_OnLoginComplete);
				return;
			}

			// Android creates the picker activity from the intent, so its settings go through
			// FacebookFriendPicker's static fields. They must be set before
			// StartActivityForResult, and a later call overwrites them.
			FacebookFriendPicker.hasTappedAtLeastOneFriendSinceOpeningFriendPicker = false;
			FacebookFriendPicker.filter = new MyGraphFilter(_friendsIDMask);
			FacebookFriendPicker.allowMultipleSelect =_allowMultiSelect;
			FacebookFriendPicker.onDoneSelectingFriends = _onFriendPickerSelectionCompleteCallback;

			// This instance only supplies its Java class for the intent.
			FacebookFriendPicker friendPickerFragment = new FacebookFriendPicker ();
			Intent intent = new Intent ();
			intent.SetData(FacebookFriendPicker.FRIEND_PICKER);
			intent.SetClass(mainActivity, friendPickerFragment.Class);
			// Start the friend picker activity
			mainActivity.StartActivityForResult(intent, 1000 );
        }
    }
}
