/*
 * Turns Facebook session status changes into one success-or-failure flag for the login callback.
 */
using Xamarin.Facebook;
using Java.Lang;
using Android.Util;

namespace Social.Facebook
{
    public class XamarinPanelCallback : Object, Session.IStatusCallback
    {
        private FacebookDelegates.OnLoginCompleted onConnectCallback;

        public XamarinPanelCallback(FacebookDelegates.OnLoginCompleted onConnectionCallback)
        {
            // A null callback leaves the field null, and each report below checks for that.
            if (onConnectionCallback != null)
            {
                this.onConnectCallback = onConnectionCallback;
            }
        }

        /// <summary>
        /// An exception reports false, Opened reports true and ClosedLoginFailed reports false.
        /// Other states report nothing, so the callback may run on a later call or not at all.
        /// </summary>
        public void Call(Session _session, SessionState _sessionState, Java.Lang.Exception _exception)
        {
            if (_exception != null)
            {
                Log.Verbose("XamarinPanelCallback", "An exception happened. " + _exception.Message);
                if (onConnectCallback != null)
                {
                    onConnectCallback(false);
                }
                return;
            }


            if (_sessionState == SessionState.Opened)
            {
                if (onConnectCallback != null)
                {
                    onConnectCallback(true);
                }
            }
            else
            {
                if (_sessionState == SessionState.ClosedLoginFailed)
                {
                    if (onConnectCallback != null)
                    {
                        onConnectCallback(false);
                    }
                }
            }
        }
    }
}
