// Stands in for Xamarin.Facebook (the Facebook Android SDK binding). Never signed in: opening a session fails, dialogs and requests report an error.
using System;
using System.Collections.Generic;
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
		public string AccessToken { get { return null; } }

		public static Session OpenActiveSession(Activity activity, bool allowLoginUI, IList<string> permissions, IStatusCallback callback)
		{
			var session = new Session { State = SessionState.ClosedLoginFailed };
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
			callback.OnCompleted(null, new Response { Error = new FacebookRequestError() });
		}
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

		public void Show()
		{
			if (OnCompleteListener != null) OnCompleteListener.OnComplete(null, new FacebookException("Attempted to use a session that was not open."));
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

		// No friends can be loaded without a session: the error listener hears of it.
		public void LoadData(bool forceReload)
		{
			if (OnErrorListener != null) OnErrorListener.OnError(this, new FacebookException("Session is not open"));
		}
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
