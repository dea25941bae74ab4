/*
 * Result of a leaderboard fetch. The success constructor sets NoError_EverythingIsGreat and the
 * entries but leaves leaderboardtype at its default. The error constructor records the error and
 * board type and leaves leaderboardentries null.
 */
using System.Collections.Generic;

namespace FendeMex.Network.Leaderboard
{
    class GetLeaderBoardResponse
    {
        public ServerRequestErrorType errortype;
        public List<LeaderBoardEntry> leaderboardentries;
        public LEADERBOARDTYPE leaderboardtype;


        public GetLeaderBoardResponse( List<LeaderBoardEntry> _leaderboardentries)
        {
            errortype = ServerRequestErrorType.NoError_EverythingIsGreat;
            leaderboardentries = _leaderboardentries;
        }

        public GetLeaderBoardResponse( ServerRequestErrorType _errortype, LEADERBOARDTYPE _leaderboardtype)
        {
            errortype = _errortype;
            leaderboardtype = _leaderboardtype;
        }
    }
}
