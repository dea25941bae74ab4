using Android.Content;

namespace BelverixAndroid
{
    /// <summary>
    /// From this listener, the intent comes only with offersAvailable true, and errorMessage is
    /// empty unless an error was reported.
    /// </summary>
    internal static class BelverixAndroidDelegates
    {
        // both parameters are optional
        // offersAvailable checks if we should get intent and launch new activity (we don't want to launch activity if no offers available)
        // errorMessage is there if we want to "inform" user about the error
        internal delegate void OnReceiveAdOffer(Intent newIntent, bool offersAvailable, string errorMessage);
    }
}
