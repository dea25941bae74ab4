/*
 * Sends a new display name to the server and reports the result through a
 * DEL_ServerRespondedToRegisterNameRequest delegate. The constructor stores the callback and
 * player, then calls DoRequest, which wraps the requested name in an UpdateDisplayNameRequest
 * packet. Unlike the leaderboard requests, no social ID check runs before sending. The outcome is
 * reduced to NoError_EverythingIsGreat or NoInternet. Each result is delivered as a fresh
 * UpdateMyDisplayNameResponse along with the stored player.
 */
using Android.Runtime;
using Spring.Comms;
using FendeMex.Network.SignInContainer;
using static FendeMex.Network.SocialRequestManager;

namespace FendeMex.Server
{
    class DoUpdateDisplayNameRequest
    {
        private Player Player;
        private DEL_ServerRespondedToRegisterNameRequest delegateCallback;
        private UpdateDisplayNameRequest DataPacket;

        public DoUpdateDisplayNameRequest(UpdateMyDisplayNameRequest inRequest, Player inPlayer, DEL_ServerRespondedToRegisterNameRequest inDelegate)
        {
            delegateCallback = inDelegate;
            Player = inPlayer;
            DoRequest(inRequest);
        }

        public void DoRequest(UpdateMyDisplayNameRequest inRequest)
        {
            // The name is copied from the request unchanged, with no trimming or length check
            // here.
            DataPacket = new UpdateDisplayNameRequest()
            {
                NAME = inRequest.name,
            };

            // A false return means nothing was sent, so the delegate gets NoInternet without
            // waiting for CallToDelegate.
            bool Success = SpringCommManager.Singleton.DoRequest<UpdateDisplayNameResponse>(DataPacket, CallToDelegate);

            if (Success == false)
            {
                Network.SignInContainer.UpdateMyDisplayNameResponse signInResponse = new Network.SignInContainer.UpdateMyDisplayNameResponse()
                {
                    errortype = Network.ServerRequestErrorType.NoInternet
                };

                delegateCallback(signInResponse, Player);
            }
        }

        private void CallToDelegate(object inResponse)
        {
            UpdateDisplayNameResponse DataPacket = inResponse as UpdateDisplayNameResponse;

            // Any reply that is not the expected packet type, server error packets included, or
            // whose SUCCED is false, is reported as NoInternet. No server message is passed on to
            // the caller.
            if (DataPacket == null || !DataPacket.SUCCED)
            {
                Network.SignInContainer.UpdateMyDisplayNameResponse signInResponse = new Network.SignInContainer.UpdateMyDisplayNameResponse()
                {
                    errortype = Network.ServerRequestErrorType.NoInternet
                };

                delegateCallback(signInResponse, Player);
            }
            else
            {
                // Success is reported only when the reply has the expected type and its SUCCED is
                // true.
                Network.SignInContainer.UpdateMyDisplayNameResponse signInResponse = new Network.SignInContainer.UpdateMyDisplayNameResponse()
                {
                    errortype = Network.ServerRequestErrorType.NoError_EverythingIsGreat
                };

                delegateCallback(signInResponse, Player);
            }
        }
    }
}
