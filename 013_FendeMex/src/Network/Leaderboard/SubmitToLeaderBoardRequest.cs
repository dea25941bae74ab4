/*
 * Score submission for one user on one leaderboard. The constructor maps its arguments to UID,
 * socialtype, LeaderBoardScore (from Score), CS and LeaderboardID. The argument order (UID, type,
 * score, CS, board ID) differs from the field order, so calls must follow the parameter list.
 */
using Spring.Comms;

namespace FendeMex.Network.Leaderboard
{
    /// <summary>
    /// USe this request for senbding battle version more
    /// </summary>
    class SubmitToLeaderBoardRequest
    {
        public int LeaderBoardScore;
     public string CS;
        public SocialType socialtype;
        public string UID;
        public int LeaderboardID;

        public SubmitToLeaderBoardRequest(
            string _UID,
            SocialType _socialtype, int Score, string _cs, int _LeaderboardID) // Battle trophies
        {
            LeaderboardID = _LeaderboardID;
            UID = _UID;
            socialtype = _socialtype;
            LeaderBoardScore = Score;
            CS = _cs;
        }
    }
}
