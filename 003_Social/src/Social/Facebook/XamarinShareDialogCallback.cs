/*
 * Handles the share dialog callbacks by logging only: completion writes a verbose log entry, an
 * error prints the exception message to the console, and no result is passed on.
 */
using System;
using Android.OS;
using Android.Util;
using Android.Content;
using Xamarin.Facebook.Widget;
using Xamarin.Facebook;

namespace Social.Facebook
{
    public class XamarinShareDialogCallback : Java.Lang.Object, FacebookDialog.ICallback
    {
        public void OnComplete(FacebookDialog.PendingCall _pendingCall, Bundle _bundle)
        {
            Log.Verbose("XamarinShareDialogCallback", "OnComplete");
        }

        public void OnError(FacebookDialog.PendingCall _pendingCall, Java.Lang.Exception _exception, Bundle _bundle)
        {
            Console.WriteLine(_exception.Message);
        }
    }
}
