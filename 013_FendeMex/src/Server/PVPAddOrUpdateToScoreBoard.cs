/*
 * Submits the local player's PVP score, with call sign and display name, to the server and reports
 * a SubmitToLeaderBoardResponse to the leaderboard delegate. The constructor sends immediately.
 * The outgoing packet is kept in a field so the reply handler can report the submitted score. Any
 * reply of the right type counts as success, whatever its SUCCED value.
 */
using System.Runtime.CompilerServices;
using Android.Runtime;
using Spring.Comms;
using FendeMex.Network;
using FendeMex.Network.Leaderboard;
using FendeMex.Network.Social;

namespace FendeMex.Server
{
    [Android.Runtime.Preserve(AllMembers = true)]
    class AddUpdateToPVPBoard : DataPacket
    {
        /// <summary>
        /// CS defaults to empty but is overwritten with the request's CS when sent.
        /// </summary>
        public string CS = "";
        public string NAME;
        public int SCORE;
    }


    [Android.Runtime.Preserve(AllMembers = true)]
    class AddUpdateToPVPBoardResponse : DataPacket
    {
        public bool SUCCED { get; set; }
    };


    class DoAddUpdateToPVPBoard
    {
        LeaderBoardEvents.Del_ServerRespondedToSubmitNewHighScore delegateCallback;
        Player Player;
        /// <summary>
        /// Inside this class the field hides the DataPacket type. It is assigned before the send,
        /// so CallToDelegate can read SCORE.
        /// </summary>
        AddUpdateToPVPBoard DataPacket;
        public DoAddUpdateToPVPBoard(LeaderBoardEvents.Del_ServerRespondedToSubmitNewHighScore inDelegate, SubmitToLeaderBoardRequest inRequest, Player inPlayer)
        {
            delegateCallback = inDelegate;
            Player = inPlayer;
            DoRequest(inRequest);
        }


        public void DoRequest(SubmitToLeaderBoardRequest inRequest)
        {
            //
            // We need to get our own id for this to work
            //
            System.Boolean SocialUIDHasBeenSet = false;
            string MyUI = SocialTypes.PrependReturn(SocialType.DISK, Player.socialData.GetThisUID(SocialType.DISK, out SocialUIDHasBeenSet));

            // The UID itself is not put in the packet; only the flag decides whether to go on. The
            // failure response echoes the requested score.
            if (SocialUIDHasBeenSet == false)
            {
                SubmitToLeaderBoardResponse _response = new SubmitToLeaderBoardResponse(ServerRequestErrorType.NoInternet, inRequest.LeaderBoardScore);
                delegateCallback(_response, Player);
                return;
            }

            //
            // Setting up data for sending to server
            //
            string _callSign = "";
            // NAME stays empty if no display name has been set.
            if (Player.socialData.DisplayNameHasBeenSet == true)
                _callSign = Player.socialData.GetMainDisplayName();


            DataPacket = new AddUpdateToPVPBoard() { SCORE = inRequest.LeaderBoardScore, CS = inRequest.CS, NAME = _callSign };

            //
            // if server doesn't return anything we need to respond with an error
            //
            bool IsSuccesfullysent = SpringCommManager.Singleton.DoRequest<AddUpdateToPVPBoardResponse>(DataPacket, CallToDelegate, true);
            if (IsSuccesfullysent == false)
            {
                SubmitToLeaderBoardResponse _response = new SubmitToLeaderBoardResponse(ServerRequestErrorType.NoInternet, DataPacket.SCORE);
                delegateCallback(_response, Player);
            }
        }




        void CallToDelegate(object inResponse)
        {
            AddUpdateToPVPBoardResponse lbResponse = inResponse as AddUpdateToPVPBoardResponse;
            //
            // error message!!
            //
            if (lbResponse == null)
            {
                // Uses the score from the stored packet, which is the one the request carried.
                SubmitToLeaderBoardResponse _response = new SubmitToLeaderBoardResponse(ServerRequestErrorType.NoInternet, DataPacket.SCORE);
                delegateCallback(_response, Player);
                return;
            }

            //
            // IT WORKED
            //
            SubmitToLeaderBoardResponse _responseDelegate = new SubmitToLeaderBoardResponse(ServerRequestErrorType.NoError_EverythingIsGreat, DataPacket.SCORE);
            delegateCallback(_responseDelegate, Player);
        }
    }
}
