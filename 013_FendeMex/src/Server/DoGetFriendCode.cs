/*
 * Asks the server for the player's friend code and reports it through a
 * DEL_ServerRespondedToGetMyFriendCodeRequest delegate. The constructor stores the callback and
 * player, then sends an empty GetFCodeRequest at once. A GetFCodeRequestResponse yields
 * NoError_EverythingIsGreat with FCOD as the FriendCode. An error packet whose first message is
 * "NO VIKING FRIEND" yields SerchByFriendCode_UserDidNotExist. Other outcomes, a refused send
 * included, yield NoInternet. Each path builds a new GetMyFriendCodeResponse and passes the stored
 * player along.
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
    public class GetFCodeRequest : DataPacket { }

    /// <summary>
    /// Returns the value of friends code
    /// </summary>
    [Preserve(AllMembers = true)]
    public class GetFCodeRequestResponse : DataPacket
    {
        /// <summary>
        /// Copied to FriendCode unchanged; unlike the UIDs in the friend-code lookup, no prefix is
        /// stripped.
        /// </summary>
        public string FCOD { get; set; }
    }

    class DoGetFCodeRequest
    {
        Player Player;
        DEL_ServerRespondedToGetMyFriendCodeRequest delegateCallback;
        GetFCodeRequest DataPacket;

        public DoGetFCodeRequest(GetMyFriendCodeRequest inRequest, DEL_ServerRespondedToGetMyFriendCodeRequest inDelegate, Player player)
        {
            delegateCallback = inDelegate;
            Player = player;
            DoRequest();
        }

        public void DoRequest()
        {
            // The packet carries no fields of its own.
            DataPacket = new GetFCodeRequest();

            // A false return means nothing was sent, so NoInternet is reported straight away
            // rather than through CallToDelegate.
            bool Success = SpringCommManager.Singleton.DoRequest<GetFCodeRequestResponse>(DataPacket, CallToDelegate);

            if (Success == false)
            {
                GetMyFriendCodeResponse signInResponse = new GetMyFriendCodeResponse()
                {
                    errortype = ServerRequestErrorType.NoInternet
                };

                delegateCallback(signInResponse, Player);
            }
        }

        private void CallToDelegate(object inResponse)
        {
            GetFCodeRequestResponse DataPacket = inResponse as GetFCodeRequestResponse;

            if (DataPacket == null)
            {
                // A reply that is neither the expected packet nor an error packet is reported as
                // NoInternet.
                ErrorDataPacket ErrorPacket = inResponse as ErrorDataPacket;
                if (ErrorPacket == null)
                {
                    GetMyFriendCodeResponse signInResponse = new GetMyFriendCodeResponse()
                    {
                        errortype = ServerRequestErrorType.NoInternet
                    };

                    delegateCallback(signInResponse, Player);
                }
                else
                {
                    // Only the first message of the error packet is compared. A match means no
                    // user was found; any other message falls back to NoInternet.
                    if (ErrorPacket.MsgHeadStacks[0] == "NO VIKING FRIEND" || ErrorPacket.MsgHeadStacks[0] == "NO VIKING FRIEND")
                    {
                        GetMyFriendCodeResponse signInResponse = new GetMyFriendCodeResponse()
                        {
                            errortype = ServerRequestErrorType.SerchByFriendCode_UserDidNotExist
                        };

                        delegateCallback(signInResponse, Player);
                    }
                    else
                    {
                        GetMyFriendCodeResponse signInResponse = new GetMyFriendCodeResponse()
                        {
                            errortype = ServerRequestErrorType.NoInternet
                        };

                        delegateCallback(signInResponse, Player);
                    }
                }
            }
            else
            {
                // Success is reported whenever the reply has the expected type; FCOD is not
                // checked for null or empty.
                GetMyFriendCodeResponse signInResponse = new GetMyFriendCodeResponse()
                {
                    errortype = ServerRequestErrorType.NoError_EverythingIsGreat,
                    FriendCode = DataPacket.FCOD
                };

                delegateCallback(signInResponse, Player);
            }
        }
    }
}
