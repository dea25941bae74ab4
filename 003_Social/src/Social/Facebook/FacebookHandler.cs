using System.Collections.Generic;

namespace Social.Facebook
{
	/// <summary>
	/// Base implementation does nothing: Login never calls back, HasOpenSession is false, and
	/// RetrievePlayerInformationAsync never calls back, so callers relying on callbacks need a
	/// platform subclass.
	/// </summary>
	public abstract class FacebookHandler
	{
		public virtual void Login (FacebookDelegates.OnLoginCompleted onLoginCompleteCallback)
		{

		}
		public virtual bool HasOpenSession ()
		{
			return false;
		}
		public virtual void PostMessageOnWall (FacebookPostData postData, FacebookDelegates.OnShareComplete onRequestCompleteCallback)
		{

		}
		public virtual void RetrievePlayerInformationAsync (FacebookDelegates.OnRetrievePlayerInformationComplete onRetrievePlayerInfoCallback)
		{

		}
		/// <summary>
		/// Opens a dialog for the user to pick a friend.
		/// </summary>
		/// <param name="allowMultiSelect">If true, you can select multiple facebook friends.</param>
		/// <param name="friendsIDMask">If null, all friends are shown. If not null shows only friends whose IDs are in the mask.</param>
		/// <param name="onFriendPickerSelectionCompleteCallback">What to do when we select some friends.</param>
		public virtual void OpenFriendPicker (bool allowMultiSelect, HashSet<string> friendsIDMask, FacebookDelegates.OnRetrieveListOfUsers onFriendPickerSelectionCompleteCallback)
		{

		}
	}
}
