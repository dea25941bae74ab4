// Stands in for Xamarin.Facebook (the Facebook Android SDK binding). Signs in one local user, the one FACEBOOK_USER names (else this machine's user); no friends, nothing posted.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Facebook.Model;

namespace Xamarin.Facebook
{
	public enum SessionState { Created, CreatedTokenLoaded, Opening, Opened, OpenedTokenUpdated, ClosedLoginFailed, Closed }

	public class FacebookException : Java.Lang.Exception
	{
		public FacebookException(string message) : base(message) { }
	}

	public static class Settings
	{
		public static string ApplicationId { get; set; }
	}

	public class Session : Java.Lang.Object
	{
		public interface IStatusCallback : Android.Runtime.IJavaObject
		{
			void Call(Session session, SessionState state, Java.Lang.Exception exception);
		}

		public static Session ActiveSession { get; set; }
		public SessionState State { get; private set; }
		public bool IsOpened { get { return State == SessionState.Opened || State == SessionState.OpenedTokenUpdated; } }
		public string AccessToken { get; private set; }

		// Opening signs the local user in, with a token made for this sign-in.
		public static Session OpenActiveSession(Activity activity, bool allowLoginUI, IList<string> permissions, IStatusCallback callback)
		{
			// allowLoginUI and the permissions are ignored, and the callback runs before this
			// returns; the Facebook SDK opens the session later, once login finishes.
			var session = new Session { State = SessionState.Opened, AccessToken = Guid.NewGuid().ToString("N") };
			ActiveSession = session;
			if (callback != null) callback.Call(session, session.State, null);
			return session;
		}
	}

	public class FacebookRequestError : Java.Lang.Object { }

	public class Response : Java.Lang.Object
	{
		public FacebookRequestError Error { get; internal set; }
	}

	public class Request : Java.Lang.Object
	{
		public interface IGraphUserCallback : Android.Runtime.IJavaObject
		{
			void OnCompleted(IGraphUser user, Response response);
		}

		public static void ExecuteMeRequestAsync(Session session, IGraphUserCallback callback)
		{
			// Calls back at once on the calling thread with a response holding no error; the
			// Facebook SDK sends the request and calls back when it completes.
			callback.OnCompleted(new LocalUser(), new Response());
		}
	}

	// The signed-in user: named by FACEBOOK_USER or else this machine's user name, with an id made from the name.
	class LocalUser : Java.Lang.Object, IGraphUser
	{
		static readonly string User = Environment.GetEnvironmentVariable("FACEBOOK_USER");
		public string Name { get { return string.IsNullOrEmpty(User) ? Environment.UserName : User; } }
		public string Id { get { return BitConverter.ToUInt64(SHA256.HashData(Encoding.UTF8.GetBytes(Name)), 0).ToString(); } }
		public string FirstName { get { return null; } }
		public string MiddleName { get { return null; } }
		public string LastName { get { return null; } }
		public string Username { get { return null; } }
		public IDictionary<string, Java.Lang.Object> AsMap() { return null; }
		public Java.Lang.Object GetProperty(string propertyName) { return null; }
	}

	public interface ICallbackManager : Android.Runtime.IJavaObject { }

	public class UiLifecycleHelper : Java.Lang.Object
	{
		public UiLifecycleHelper(Activity activity, Session.IStatusCallback callback) { }
	}
}

namespace Xamarin.Facebook.Model
{
	public interface IGraphObject : Android.Runtime.IJavaObject
	{
		IDictionary<string, Java.Lang.Object> AsMap();
		Java.Lang.Object GetProperty(string propertyName);
	}

	public interface IGraphUser : IGraphObject
	{
		string Id { get; }
		string Name { get; }
		string FirstName { get; }
		string MiddleName { get; }
		string LastName { get; }
		string Username { get; }
	}
}

namespace Xamarin.Facebook.Widget
{
	public class WebDialog : Dialog
	{
		public interface IOnCompleteListener : Android.Runtime.IJavaObject
		{
			void OnComplete(Bundle values, FacebookException error);
		}

		public IOnCompleteListener OnCompleteListener { get; set; }

		// The dialog completes, posting nothing.
		public void Show()
		{
			if (OnCompleteListener != null) OnCompleteListener.OnComplete(new Bundle(), null);
		}

		public class FeedDialogBuilder : Java.Lang.Object
		{
			public FeedDialogBuilder(Context context, Session session) { }
			public FeedDialogBuilder SetName(string name) { return this; }
			public FeedDialogBuilder SetDescription(string description) { return this; }
			public FeedDialogBuilder SetLink(string link) { return this; }
			public FeedDialogBuilder SetPicture(string picture) { return this; }
			public FeedDialogBuilder SetCaption(string caption) { return this; }
			public WebDialog Build() { return new WebDialog(); }
		}
	}

	public class FacebookDialog : Java.Lang.Object
	{
		public class PendingCall : Java.Lang.Object { }

		public interface ICallback : Android.Runtime.IJavaObject { }
	}

	public abstract class PickerFragment : Android.Support.V4.App.Fragment
	{
		public interface IGraphObjectFilter : Android.Runtime.IJavaObject { }
		public interface IOnSelectionChangedListener : Android.Runtime.IJavaObject { }
		public interface IOnErrorListener : Android.Runtime.IJavaObject { void OnError(PickerFragment fragment, FacebookException error); }
		public interface IOnDoneButtonClickedListener : Android.Runtime.IJavaObject { }

		protected PickerFragment(Bundle args) { }
		public virtual IGraphObjectFilter Filter { get; set; }
		public string DoneButtonText { get; set; }
		public string TitleText { get; set; }
		public IOnSelectionChangedListener OnSelectionChangedListener { get; set; }
		public IOnErrorListener OnErrorListener { get; set; }
		public IOnDoneButtonClickedListener OnDoneButtonClickedListener { get; set; }
		public bool MultiSelect { get; set; }

		// The local user has no friends to load.
		public void LoadData(bool forceReload) { }
	}

	public class FriendPickerFragment : PickerFragment
	{
		public enum FriendPickerType { Friends, TaggableFriends, InvitableFriends }

		public FriendPickerFragment() : base(null) { }
		public FriendPickerFragment(Bundle args) : base(args) { }
		public IList<IGraphUser> Selection { get; } = new List<IGraphUser>();
		public void SetFriendPickerType(FriendPickerType type) { }
	}
}
