/*
 * Submits a player's score to a leaderboard and reports the result through a
 * Del_ServerRespondedToSubmitNewHighScore delegate. The constructor stores the callback and
 * player, then calls DoRequest at once. DoRequest builds an AddUpdateToLeaderBoard packet from the
 * player's prefixed Viking UID, display name, score and CS value, and hands it to
 * SpringCommManager with CallToDelegate as the reply handler. Every failure path (social IDs not
 * set, send refused, reply of another type) reports NoInternet; a reply of the expected type
 * reports NoError_EverythingIsGreat. The score passed back is the submitted one, held in the
 * DataPacket field so the later callback can read it.
 */
using Android.Runtime;
using Spring.Comms;
using FendeMex.Network;
using FendeMex.Network.Leaderboard;
using static FendeMex.Network.LeaderBoardEvents;

namespace FendeMex.Server
{
    [Preserve(AllMembers = true)]
    public class AddUpdateToLeaderBoard : DataPacket
    {
        /// <summary>
        /// Holds the Viking UID with its social-type prefix already added by PrependReturn.
        /// </summary>
        public string ID = "";
        public int SCORE;
        public string NAME = "";
        public string CS = "";

    }

    [Preserve(AllMembers = true)]
    public class AddUpdateToLeaderBoardResponse : DataPacket
    {
        public string SUCCED { get; set; }
    }

    class DoAddUpdateToLeaderBoard
    {
        Del_ServerRespondedToSubmitNewHighScore delegateCallback;
        Player Player;
        /// <summary>
        /// Set by DoRequest and read by CallToDelegate for the score it reports. It is assigned
        /// only on the path that actually sends a request.
        /// </summary>
        AddUpdateToLeaderBoard DataPacket;

        public DoAddUpdateToLeaderBoard(Del_ServerRespondedToSubmitNewHighScore inDelegate, SubmitToLeaderBoardRequest inRequest, Player inPlayer)
        {
            delegateCallback = inDelegate;
            Player = inPlayer;

            DoRequest(inRequest);
        }

        public void DoRequest(SubmitToLeaderBoardRequest inRequest)
        {
            bool SocialIDsSet;
            // GetThisUID reports through SocialIDsSet whether the player's IDs exist. The prefixed
            // UID is built before that flag is checked.
            string SocialVikingUID = SocialTypes.PrependReturn(SocialType.Viking, Player.socialData.GetThisUID(SocialType.Viking, out SocialIDsSet));

            if (SocialIDsSet == false)
            {
                // Without social IDs nothing is sent, and the delegate gets NoInternet with the
                // score that was asked for.
                SubmitToLeaderBoardResponse LBResponce = new SubmitToLeaderBoardResponse(ServerRequestErrorType.NoInternet, inRequest.LeaderBoardScore);
                delegateCallback(LBResponce, Player);
            }
            else
            {
                // An unset display name is sent as an empty string rather than null.
                string DisplayName = "";
                if (Player.socialData.DisplayNameHasBeenSet == true)
                    DisplayName = Player.socialData.GetMainDisplayName();

                DataPacket = new AddUpdateToLeaderBoard()
                {
                    ID = SocialVikingUID,
                    SCORE = inRequest.LeaderBoardScore,
                    NAME = DisplayName,
                    CS = inRequest.CS
                };

                // A false return means the packet was not sent, so the delegate is called right
                // away. Otherwise CallToDelegate runs later with the reply.
                bool Success = SpringCommManager.Singleton.DoRequest<AddUpdateToLeaderBoardResponse>(DataPacket, CallToDelegate);

                if (Success == false)
                {
                    SubmitToLeaderBoardResponse LBResponce = new SubmitToLeaderBoardResponse(ServerRequestErrorType.NoInternet, DataPacket.SCORE);
                    delegateCallback(LBResponce, Player);
                }
            }
        }

        private void CallToDelegate(object inResponse)
        {
            // Any other reply type, server error packets included, becomes null here. No error
            // message is looked at.
            AddUpdateToLeaderBoardResponse DataPacket = inResponse as AddUpdateToLeaderBoardResponse;

            if (DataPacket == null)
            {
                SubmitToLeaderBoardResponse LBResponce = new SubmitToLeaderBoardResponse(ServerRequestErrorType.NoInternet, this.DataPacket.SCORE);

                delegateCallback(LBResponce, Player);
            }
            else
            {
                SubmitToLeaderBoardResponse LBResponce = new SubmitToLeaderBoardResponse(ServerRequestErrorType.NoError_EverythingIsGreat, this.DataPacket.SCORE);

                delegateCallback(LBResponce, Player);
            }
        }
    }
}
