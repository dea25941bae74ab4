/*
 * Receives the feed dialog's completion, logs whether the returned bundle holds a request value,
 * and then signals the share callback.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Util;
using Xamarin.Facebook;
using Xamarin.Facebook.Widget;

namespace Social.Facebook
{
    public class XamarinRequestDialogCallback : Java.Lang.Object, WebDialog.IOnCompleteListener
    {
        FacebookDelegates.OnShareComplete _onSendRequestCallback;

        public XamarinRequestDialogCallback(FacebookDelegates.OnShareComplete onSendRequestCallback)
        {
            _onSendRequestCallback = onSendRequestCallback;
        }

        public void OnComplete(Bundle _bundle, FacebookException _exception)
        {
            // When an exception is reported, the method returns here without calling the share
            // callback.
            if (_exception != null)
            {
                return;
            }

            var requestId = _bundle.GetString("request");
            if (!string.IsNullOrEmpty(requestId))
            {
                Log.Verbose("XamarinRequestDialogCallback", "Request sent to " + requestId);
            }
            else
            {
                Log.Verbose("XamarinRequestDialogCallback", "Error while sending");
            }

            // The callback runs whether or not a request value was found, so it marks that the
            // dialog closed, not that a post was confirmed.
            if (_onSendRequestCallback != null)
            {
                _onSendRequestCallback();
            }
        }


    }
}
