using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Content;
using Android.Net;
using Android.Runtime;
using Xamarin.Facebook;
using Xamarin.Facebook.Widget;
using Xamarin.Facebook.Model;
using System.Threading.Tasks;
using Android.Support.V4.App;
using Android.Graphics;
using FacebookAndroid;
using Social.Facebook;



namespace Social.Facebook
{
	// Use this to determine the reason the user has exited the friend picker activity
	public enum FRIEND_PICKER_EXIT_CODE
	{
		/// <summary>
		/// COUNT is the number of real codes, not an exit reason.
		/// </summary>
		ADDED = 0,
		ADDED_NOBODY = 1,
		CANCELLED = 2,
		ERROR = 3,
		NONE = 4,

		COUNT = 5,
	};


	public static class FacebookDelegates
	{
		public delegate void OnLoginCompleted(bool wasLoginSuccessful);
		public delegate void OnRetrievePlayerInformationComplete(FacebookUser userInfo);
		public delegate void OnRetrieveListOfUsers(List<FacebookUser> userList, FRIEND_PICKER_EXIT_CODE _exitCode);
		public delegate void OnShareComplete();
	}


	public sealed class FacebookSocialAccessor
	{
		public static string AccessToken
		{
			get
			{
				// Throws if no active session exists; callers reach this only from Graph
				// callbacks, after a session has been opened.
				return Session.ActiveSession.AccessToken;
			}
		}
	}


	public class XamarinGraphRequestCallback : Java.Lang.Object, Xamarin.Facebook.Request.IGraphUserCallback
	{
		// Declare
		FacebookDelegates.OnRetrievePlayerInformationComplete _onRetrievePlayerInfoCallback;

		//Constructor
		public XamarinGraphRequestCallback(FacebookDelegates.OnRetrievePlayerInformationComplete onRetrievePlayerInfoCallback)
		{
			_onRetrievePlayerInfoCallback = onRetrievePlayerInfoCallback;
		}


		// Method
		public void OnCompleted(IGraphUser user, Xamarin.Facebook.Response response)
		{
			global::Android.Util.Log.Verbose("XamarinGraphRequestCallback", "Graph oncompleted callback called");

			FacebookDelegates.OnRetrievePlayerInformationComplete localCallback = _onRetrievePlayerInfoCallback;

			// Both branches build the same FacebookUser, so a response that carries an error but
			// still has a user is passed on as a success.
			if (response.Error != null)
			{
				if(user != null)
				{
					if(localCallback != null)
					{
						string emailString = "";
						// Email is only present if the session was granted access to it; a missing
						// property leaves an empty string rather than null.
						Java.Lang.Object emailProperty = user.GetProperty("email");

						if(emailProperty != null)
						{
							// Convert the email to String as we know that it should be a string anyway
							emailString = (String)emailProperty;
						}

						localCallback(
							new FacebookUser(
								FacebookSocialAccessor.AccessToken,
								user.Id,
								emailString,
								user.Username,
								user.FirstName,
								user.MiddleName,
								user.LastName,
								user.Name
							)
						);
					}
				}
				else
				{
					if(localCallback != null)
					{
						localCallback(null);
					}
				}
			}
			else
			{
				if(user != null)
				{
					if(localCallback != null)
					{
						string emailString = "";
						Java.Lang.Object emailProperty = user.GetProperty("email");

						if(emailProperty != null)
						{
							// Convert the email to String as we know that it should be a string anyway
							emailString = (String)emailProperty;
						}

						localCallback(
							new FacebookUser(
								FacebookSocialAccessor.AccessToken,
								user.Id,
								emailString,
								user.Username,
								user.FirstName,
								user.MiddleName,
								user.LastName,
								user.Name
							)
						);
					}
				}
				else
				{
					if(localCallback != null)
					{
						localCallback(null);
					}
				}
			}
		}
	}

	public class MyGraphFilter : Java.Lang.Object, Xamarin.Facebook.Widget.PickerFragment.IGraphObjectFilter
	{
		public MyGraphFilter(HashSet<string> _idMask)
		{
			m_idMask = _idMask;
		}

		public bool IncludeItem(Java.Lang.Object graphObject)
		{
			var data = graphObject.JavaCast<IGraphObject>();

			var mapData = data.AsMap();

			// The mask holds ids to hide from the picker; returning false drops that friend from
			// the list. A null mask shows everyone.
			var userID = (string)mapData["id"];

			if(m_idMask != null && m_idMask.Contains(userID))
			{
				return false;
			}
			else
			{
				return true;
			}
		}


		// Declare
		private HashSet<string> m_idMask;

	}


	public class FacebookFriendPicker : FragmentActivity
	{
		protected override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.pickers);

			// Obtain the extras sent in to the activity
			Bundle extras = this.Intent.Extras;

			// Create a new picker fragment for the first time
			if (fpFrag == null)
			{
				// Create a new picker fragment and set the extras
				fpFrag = new MyFriendPickerFragment(extras);
			}

			else
			{
				fpFrag = (MyFriendPickerFragment)this.SupportFragmentManager.FindFragmentById(Resource.Id.picker_fragment);
			}

			// Setting up the picker to a friendpicker
			fpFrag.DoneButtonText = "Add";
			fpFrag.TitleText = "Select Friends";

			fpFrag.OnSelectionChangedListener = new PickerOnSelectionChanged();
			fpFrag.OnErrorListener = new PickerOnError();

			fpFrag.OnDoneButtonClickedListener = new PickerButtonClick(FinishThisActivity);

			// Adding the picker to the activity's layout
			SupportFragmentManager.BeginTransaction().Replace(Resource.Id.picker_fragment, fpFrag).Commit();

			// Picks the type of pickr to use
			fpFrag.SetFriendPickerType(FriendPickerFragment.FriendPickerType.Friends);

			// Read from a static set by the caller before launching the activity; it must be
			// assigned before OnCreate runs.
			fpFrag.MultiSelect = allowMultipleSelect;
		}

		private void FinishThisActivity()
		{
			var jSet = fpFrag.Selection;

			var friends = Enumerable.ToArray(jSet);

			Bundle bundleFromFriendPicker = new Bundle();

			List<FacebookUser> addedFriends = new List<FacebookUser>();


			for (int i = 0; i < friends.Length; i++)
			{
				// Names are used as bundle keys, so two friends with the same display name keep
				// only the last id in the result intent. The list handed to onDoneSelectingFriends
				// keeps all of them.
				bundleFromFriendPicker.PutString(friends[i].Name, friends[i].Id);
				addedFriends.Add(
					new FacebookUser(
						"",
						friends[i].Id,
						(string)friends[i].GetProperty("email"),
						friends[i].Username,
						friends[i].FirstName,
						friends[i].MiddleName,
						friends[i].LastName,
						friends[i].Name
					)
				);
			}


			Intent intent = new Intent();
			intent.PutExtras(bundleFromFriendPicker);

			this.SetResult(Android.App.Result.Ok, intent);

			// Send the list of friend's info back to unity
			if(onDoneSelectingFriends != null)
			{
				// An empty selection still counts as a normal exit, reported as ADDED_NOBODY
				// rather than CANCELLED.
				if(addedFriends.Count == 0)
				{
					onDoneSelectingFriends(addedFriends, FRIEND_PICKER_EXIT_CODE.ADDED_NOBODY);
				}
				else
				{
					onDoneSelectingFriends(addedFriends, FRIEND_PICKER_EXIT_CODE.ADDED);
				}

			}

			this.Finish();
		}

		protected override void OnStart()
		{
			base.OnStart();
			// false asks the fragment not to force a reload, so data already loaded is kept on
			// restart.
			fpFrag.LoadData(false);
		}

		// Declare

		private MyFriendPickerFragment fpFrag;
		


		// Instead of sending back urls, we use 'picker://friend'
		internal static Android.Net.Uri FRIEND_PICKER = Android.Net.Uri.Parse("picker://friend");
		internal static MyGraphFilter filter;

		internal static FacebookDelegates.OnRetrieveListOfUsers onDoneSelectingFriends;
		internal static bool allowMultipleSelect;

		internal static bool hasTappedAtLeastOneFriendSinceOpeningFriendPicker = false;
	}

	public class PickerOnSelectionChanged : Java.Lang.Object, Xamarin.Facebook.Widget.PickerFragment.IOnSelectionChangedListener
	{
		public void OnSelectionChanged(PickerFragment p0)
		{
			// Set on any selection change, including deselecting, and never reset in this code.
			FacebookFriendPicker.hasTappedAtLeastOneFriendSinceOpeningFriendPicker = true;
		}
	}

	public class PickerOnError : Java.Lang.Object, Xamarin.Facebook.Widget.PickerFragment.IOnErrorListener
	{
		public void OnError(PickerFragment pickerFragment, FacebookException fException)
		{
			System.Console.WriteLine(fException.Message);
		}
	}

	public class PickerButtonClick : Java.Lang.Object, PickerFragment.IOnDoneButtonClickedListener
	{
		public delegate void Callback();
		public Callback callback = null;

		public PickerButtonClick(Callback funcToCall)
		{
			callback = funcToCall;
		}

		public void OnDoneButtonClicked (PickerFragment pickerFragment)
		{
			if(callback != null)
			{
				callback();
			}
		}
	}

	public class MyFriendPickerFragment : FriendPickerFragment
	{
		public MyFriendPickerFragment() : base()
		{

		}
		public MyFriendPickerFragment(Bundle _args) : base(_args)
		{

		}

		public override Xamarin.Facebook.Widget.PickerFragment.IGraphObjectFilter Filter
		{
			get { return base.Filter; }
			set { base.Filter = value; }
		}

		public override void OnResume()
		{
			base.OnResume();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
		}
	}


	// Facebook Post- ReceivePackage (easier to encapsulate into single object, as each sub variable will be considered null if it doesnt exist as opposed to crashing)
	public class FacebookPostData
	{
		public FacebookPostData(string name, string description, string link, string image, string caption)
		{
			_name        = name;
			_description = description;
			_link        = link;
			_image       = image;
			_caption     = caption;
		}

		public string _name;
		public string _description;
		public string _link;
		public string _image;
		public string _caption;
	};



	// Facebook Manager Singleton. It is the public accessor for the Facebook library, the only bit that Unity or other scripts need to access
	// The manager simply helps to route commands into the right direction/contact the required script classes
	public class FacebookManager
	{
		// Declare

		public static FacebookManager mInstance = new FacebookManager();

		FacebookHandler handler;
		bool initialised = false;

		public int getPlayerInfoTimeoutInMilliseconds = 6000;


		public bool IsInitialized
		{
			get
			{
				// Both checks are needed: Initialise could be given a null handler, which would
				// otherwise pass.
				return initialised && handler != null;
			}
		}

		public void Initialise(FacebookHandler _handler)
		{
			// Writes to the singleton's handler but this instance's flag; the two match only when
			// called on mInstance.
			mInstance.handler = _handler;
			initialised = true;
		}

		public void Login(FacebookDelegates.OnLoginCompleted onLoginCallback)
		{
			// Without initialisation the call is silently dropped and the callback never runs;
			// PostToWall and OpenFriendPicker behave the same.
			if (IsInitialized)
			{
				handler.Login(onLoginCallback);
			}
		}

		public void PostToWall(FacebookPostData postData, FacebookDelegates.OnShareComplete onShareComplete)
		{
			if (IsInitialized)
			{
				handler.PostMessageOnWall(postData, onShareComplete);
			}
		}

		// Methods
		public bool HasOpenSession()
		{
			return IsInitialized && handler.HasOpenSession();
		}

		public void GetPlayerInformationAsync(FacebookDelegates.OnRetrievePlayerInformationComplete onRetrievePlayerInfoCallback)
		{

			// The timeout task. This will run in the background and is effectively just a sleep function. If neither the default handling login nor the timeouttask returns
			// first then it will call the callback, saying that we timed out.
			Task timeoutTask = new Task(() =>
			{
				// Wait for the timeout
				System.Threading.Thread.Sleep(getPlayerInfoTimeoutInMilliseconds);
			});

			// One lock object per call, shared by the timeout continuation and the handler
			// callback, so whichever runs first is the only one that invokes
			// onRetrievePlayerInfoCallback.
			object timeoutLock = new object();
			bool retrievalPending = true;

			// The callback to run if the timeout occurs. Note that it will also fire if the normal callback returns successfully
			// so we lock with a non null object and an if statement with retrievalPending to ensure that we only hit once
			timeoutTask.ContinueWith((Task continuationAction) =>
			{
				lock (timeoutLock)
				{
					// Checking and clearing the flag inside the lock is what makes the callback
					// fire at most once per call, whichever side wins.
					if (retrievalPending)
					{
						retrievalPending = false;	// Flag that we've done this calculation
						// Null here means "timed out"; a null from the handler path means no user
						// came back. Callers cannot tell the two apart.
						onRetrievePlayerInfoCallback(null);				// Call the callback with a null value, saying that we timed out
					}
				}
			});

			// The per-call retrievalPending flag decides which side invokes the callback, so
			// overlapping calls do not affect each other.
			timeoutTask.Start();
			// Check if we're initialised, if so, then call the handler.
			if (IsInitialized)
			{
				handler.RetrievePlayerInformationAsync((FacebookUser userInfo) =>
				{
					lock (timeoutLock)
					{
						// If we havent already retrieved the information... (cannot skip this step, we must await the lock or who knows when how when and where we hit it twice)
						if (retrievalPending)
						{
							retrievalPending = false;	// Flag that we're now done (this also telss the timeout task to quit)
							// We havent called the callback yet so call it now with what this anonymous delegate function passes through
							onRetrievePlayerInfoCallback(userInfo);
						}
					}
				});
			}
		}

		public void OpenFriendPicker(bool allowMultiSelect, HashSet<string> friendsIDMask, FacebookDelegates.OnRetrieveListOfUsers onRetrieveFriendPickerSelectionCallback)
		{
			if (IsInitialized)
			{
				handler.OpenFriendPicker(allowMultiSelect, friendsIDMask, onRetrieveFriendPickerSelectionCallback);
			}
		}

	}



	public class FacebookUser
	{
		public FacebookUser(string _accessToken, string _id, string _email, string _userName, string _firstName, string _middleName, string _lastName, string _name)
		{
			accessToken = _accessToken;
			id = _id;
			email = _email;
			userName = _userName;
			firstName = _firstName;
			middleName = _middleName;
			lastName = _lastName;
			name = _name;
		}

		public string accessToken;
		public string id;
		public string email;
		public string userName;
		public string firstName;
		public string middleName;
		public string lastName;
		public string name;

	}


}
