/*
 * Bundles an event leaderboard score submission. The party UID, the atomic flag and the event ID
 * are kept here. The UID, social type, score, the _cs string and the event ID build the inner
 * SubmitToLeaderBoardRequest.
 */
using Spring.Comms;
using FendeMex.Network.Leaderboard;


namespace FendeMex.Network.EventLeaderboardsParty
{
    class SubmitScoreToEventLeaderBoard_Request
    {
        public string PartyUID;
        public bool IsAtomic;
        public int EventID;
        public SubmitToLeaderBoardRequest scoresubmit_request;

        public SubmitScoreToEventLeaderBoard_Request(string _UID, SocialType _socialtype, int Score, string _cs, bool Atomic, string _PartyUID, int _EventID)
        {
            this.EventID = _EventID;
            this.IsAtomic = Atomic;
            this.PartyUID = _PartyUID;
            scoresubmit_request = new SubmitToLeaderBoardRequest(_UID, _socialtype, Score, _cs, _EventID);

        }

    }
}
