using Android.Content;
using Com.Dalvanex.Publisher.Mbe;

namespace BelverixAndroid
{
    // This is the implementation of our callback interface. This will be used to listen to callbacks from the native level
    // (iOS or Android).
    internal class BelverixBrandEngageListener : Java.Lang.Object, ISPBrandEngageRequestListener
    {
        /// <summary>
        /// Only one callback is held, and while it is null every result is dropped silently.
        /// </summary>
        private BelverixAndroidDelegates.OnReceiveAdOffer _receivedAdOffer;

        public BelverixBrandEngageListener(BelverixAndroidDelegates.OnReceiveAdOffer receivedAdOffer)
        {
            AttachListeners(receivedAdOffer);
        }

        /// <summary>
        /// This replaces any earlier callback, so one listener can be pointed at a new receiver.
        /// </summary>
        internal void AttachListeners(BelverixAndroidDelegates.OnReceiveAdOffer receivedAdOffer)
        {
            _receivedAdOffer = receivedAdOffer;
        }

        // callback will give access to intent that will allow the activity to be launched
        public void OnSPBrandEngageOffersAvailable(Intent belverixAdActivity)
        {
            if(_receivedAdOffer != null)
            {
                _receivedAdOffer(belverixAdActivity, true, string.Empty);
            }
        }

        /// <summary>
        /// The empty message is what tells this case apart from an error.
        /// </summary>
        public void OnSPBrandEngageOffersNotAvailable()
        {
            if(_receivedAdOffer != null)
            {
                // Don't send intent here
                _receivedAdOffer(null, false, string.Empty);
            }
        }

        public void OnSPBrandEngageError(string errorMessage)
        {
            if(_receivedAdOffer != null)
            {
                // Don't send intent here
                _receivedAdOffer(null, false, errorMessage);
            }
        }
    }
}
