/*
 * Submits a score to an event board and reports the outcome through the same delegate type as the
 * plain leaderboard submission. The constructor stores the callback and player, then sends at
 * once. The packet carries the score, the CS value, the display name and the leaderboard ID as
 * text; the Viking UID is used only for the social-ID check. A reply of the expected type reports
 * the server's FULL_SCORE rather than the submitted score. Error packets are mapped by their first
 * message to event-specific error types. Other failures report NoInternet with score 0, except a
 * refused send, which keeps the submitted score.
 */
using Android.Runtime;
using Spring.Comms;
using System;
using FendeMex.Network;
using FendeMex.Network.Leaderboard;
using static FendeMex.Network.LeaderBoardEvents;

namespace FendeMex.Server
{
    [Preserve(AllMembers = true)]
    class UpdateEventFromServer : DataPacket
    {
        /// <summary>
        /// The submitted score, taken from the request's LeaderBoardScore.
        /// </summary>
        public int SC;
        /// <summary>
        /// Event ID, the ToString form of the request's LeaderboardID.
        /// </summary>
        public string EID;
        public string CS = "";
        public string NAME = "";
    }

    [Preserve(AllMembers = true)]
    class UpdateEventFromServerResponse : DataPacket
    {
        public bool SUCCED { get; set; }
        /// <summary>
        /// Becomes the score in a successful response, in place of the score that was sent.
        /// </summary>
        public int FULL_SCORE { get; set; }
     
    }

    class DoAddUpdateToEventBoard
    {
        Del_ServerRespondedToSubmitNewHighScore delegateCallback;
        Player Player;
        /// <summary>
        /// Read only in DoRequest, for the score reported when the send is refused.
        /// </summary>
        UpdateEventFromServer DataPacket;

        public DoAddUpdateToEventBoard(Del_ServerRespondedToSubmitNewHighScore inDelegate, SubmitToLeaderBoardRequest inRequest, Player inPlayer)
        {
            delegateCallback = inDelegate;
            Player = inPlayer;

            DoRequest(inRequest);
        }

        public void DoRequest(SubmitToLeaderBoardRequest inRequest)
        {
            bool SocialIDsSet;
            string SocialVikingUID = SocialTypes.PrependReturn(SocialType.Viking, Player.socialData.GetThisUID(SocialType.Viking, out SocialIDsSet));

            // note - the social ids SHOULD be set by the time this is called since we cant play a leaderboard until all ids are processed
            if (SocialIDsSet == false)
            {
                SubmitToLeaderBoardResponse LBResponce = new SubmitToLeaderBoardResponse(ServerRequestErrorType.NoInternet, inRequest.LeaderBoardScore);
                delegateCallback(LBResponce, Player);
            }
            else
            {
                string DisplayName = "";
                if (Player.socialData.DisplayNameHasBeenSet == true)
                    DisplayName = Player.socialData.GetMainDisplayName();

                DataPacket = new UpdateEventFromServer()
                {
                    SC = inRequest.LeaderBoardScore,
                    CS = inRequest.CS,
                    NAME = DisplayName,
                    EID = inRequest.LeaderboardID.ToString(),
                };

                bool Success = SpringCommManager.Singleton.DoRequest<UpdateEventFromServerResponse>(DataPacket, CallToDelegate);

                if (Success == false)
                {
                    // The score reported here is the submitted one, whereas reply-based failures
                    // report 0.
                    SubmitToLeaderBoardResponse LBResponce = new SubmitToLeaderBoardResponse(ServerRequestErrorType.NoInternet, DataPacket.SC);
                    delegateCallback(LBResponce, Player);
                }
            }
        }

        private void CallToDelegate(object inResponse)
        {
            UpdateEventFromServerResponse DataPacket = inResponse as UpdateEventFromServerResponse;

            if (DataPacket == null)
            {
                ErrorDataPacket ErrorPacket = inResponse as ErrorDataPacket;

                // Default for replies of the wrong type and for unrecognised error messages.
                SubmitToLeaderBoardResponse LBResponce = new SubmitToLeaderBoardResponse(ServerRequestErrorType.NoInternet, 0);
                
                if (ErrorPacket != null)
                {
                    // Only the first message is compared. "NO EVENT TO GET!!" maps to
                    // NoEventWasFound here, while the same text stays NoInternet when fetching the
                    // current event.
                    if (ErrorPacket.MsgHeadStacks[0] == "ATTEMPTS DONE")
                    {
                        Console.WriteLine("NO MORE ATTEMPTS");
                        LBResponce.errortype = ServerRequestErrorType.EventNoMoreAttempts;
                    }
                    else if (ErrorPacket.MsgHeadStacks[0] == "NO EVENT TO GET!!")
                    {
                        Console.WriteLine("NO EVENT");
                        LBResponce.errortype = ServerRequestErrorType.NoEventWasFound;
                    }
                    else if (ErrorPacket.MsgHeadStacks[0] == "EVENT NOT RUNNING!!")

                    {
                        Console.WriteLine("EVENT NOT RUNNING");
                        LBResponce.errortype = ServerRequestErrorType.EventWasNoLongerRunningWhenScoreWasSubmitted;
                    }
                }

                delegateCallback(LBResponce, Player);
            }
            else
            {
                // A reply of the expected type counts as success, and the server's FULL_SCORE is
                // passed on.
                SubmitToLeaderBoardResponse LBResponce = new SubmitToLeaderBoardResponse(ServerRequestErrorType.NoError_EverythingIsGreat, DataPacket.FULL_SCORE);

                delegateCallback(LBResponce, Player);
            }
        }
    }
}
