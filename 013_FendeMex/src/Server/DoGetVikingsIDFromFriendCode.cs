/*
 * Resolves a friend code to the owning player's Viking and Selvanex UIDs and display name. It
 * reports them through a DEL_ServerRespondedToTryingToGetFriendWithCode delegate. The constructor
 * stores the callback and player, then sends a GetVikIdFromFCodeRequest holding the request's
 * friend code. A reply of the expected type gives NoError_EverythingIsGreat with both UIDs
 * stripped of their social prefix and the display name as received. Error handling matches the
 * friend-code request: "NO VIKING FRIEND" means the user does not exist, and everything else is
 * NoInternet.
 */
using Android.Runtime;
using Spring.Comms;
using FendeMex.Network;
using FendeMex.Network.SignInContainer;
using static FendeMex.Network.SocialRequestManager;

namespace FendeMex.Server
{
    /// <summary>
    /// Simple packet
    /// </summary>
    [Preserve(AllMembers = true)]
    public class GetVikIdFromFCodeRequest : DataPacket
    {
        /// <summary>
        /// The friend code is sent as given, with no social prefix.
        /// </summary>
        public string FCOD = "";

    }

    /// <summary>
    /// Returns the ids and display name of the player owning the friend code
    /// </summary>
    [Preserve(AllMembers = true)]
    public class GetVikIdFromFCodeResponse : DataPacket
    {
        /// <summary>
        /// VIKID and SELVANEX arrive prefixed and are stripped with StripPrepend before being
        /// handed on.
        /// </summary>
        public string VIKID { get; set; }
        public string SELVANEX { get; set; }
        public string DNAME { get; set; }
    }

    class DoGetVikingsIDFromFriendCodeServer
    {
        DEL_ServerRespondedToTryingToGetFriendWithCode delegateCallback;
        Player Player;
        GetVikIdFromFCodeRequest DataPacket;

        public DoGetVikingsIDFromFriendCodeServer(GetFriendWithFriendCodeRequest inRequest, Player inPlayer, DEL_ServerRespondedToTryingToGetFriendWithCode inDelegate)
        {
            delegateCallback = inDelegate;
            Player = inPlayer;
            DoRequest(inRequest);
        }

        public void DoRequest(GetFriendWithFriendCodeRequest inRequest)
        {
            // The friend code is copied unchanged from the request.
            DataPacket = new GetVikIdFromFCodeRequest()
            {
                FCOD = inRequest.FriendCode,
            };

            // A false return means nothing was sent, so NoInternet is reported at once.
            bool Success = SpringCommManager.Singleton.DoRequest<GetVikIdFromFCodeResponse>(DataPacket, CallToDelegate);

            if (Success == false)
            {
                GetFriendWithCodeResponse signInResponse = new GetFriendWithCodeResponse()
                {
                    errortype = ServerRequestErrorType.NoInternet
                };

                delegateCallback(signInResponse, Player);
            }
        }

        private void CallToDelegate(object inResponse)
        {
            GetVikIdFromFCodeResponse DataPacket = inResponse as GetVikIdFromFCodeResponse;

            if (DataPacket == null)
            {
                // Replies of any other type that are not error packets become NoInternet.
                ErrorDataPacket ErrorPacket = inResponse as ErrorDataPacket;
                if (ErrorPacket == null)
                {
                    GetFriendWithCodeResponse signInResponse = new GetFriendWithCodeResponse()
                    {
                        errortype = ServerRequestErrorType.NoInternet
                    };

                    delegateCallback(signInResponse, Player);
                }
                else
                {
                    // Only the first error message is compared; a match maps to
                    // SerchByFriendCode_UserDidNotExist.
                    if (ErrorPacket.MsgHeadStacks[0] == "NO VIKING FRIEND" || ErrorPacket.MsgHeadStacks[0] == "NO VIKING FRIEND")
                    {
                        GetFriendWithCodeResponse signInResponse = new GetFriendWithCodeResponse()
                        {
                            errortype = ServerRequestErrorType.SerchByFriendCode_UserDidNotExist
                        };

                        delegateCallback(signInResponse, Player);
                    }
                    else
                    {
                        GetFriendWithCodeResponse signInResponse = new GetFriendWithCodeResponse()
                        {
                            errortype = ServerRequestErrorType.NoInternet
                        };

                        delegateCallback(signInResponse, Player);
                    }
                }
            }
            else
            {
                // StripPrepend turns the prefixed IDs back into bare UIDs, the same form other
                // requests pass into PrependReturn. DNAME is passed on unchanged and may be null.
                GetFriendWithCodeResponse signInResponse = new GetFriendWithCodeResponse()
                {
                    errortype = ServerRequestErrorType.NoError_EverythingIsGreat,
                    VikingsUID = SocialTypes.StripPrepend(DataPacket.VIKID),
                    DisplayName = DataPacket.DNAME,
                    SelvanexUID = SocialTypes.StripPrepend(DataPacket.SELVANEX),
                };

                delegateCallback(signInResponse, Player);
            }
        }
    }
}
