/*
 * Reply to a single-score lookup. The success constructor stores the ID pair, CS and Score and
 * marks NoError_EverythingIsGreat. The error constructor sets only errortype, so socialUIDPair and
 * CS stay null and Score stays 0.
 */
using FendeMex.Network.Social;

namespace FendeMex.Network.Leaderboard
{
    class GetSpecificScoreByUID_Response
    {
        public Social_ID_Pair socialUIDPair;
        public int Score;
        public string CS;
       public ServerRequestErrorType errortype;

        public GetSpecificScoreByUID_Response(Social_ID_Pair _socialUIDPair, string _CS, int _Score)
        {

            socialUIDPair = _socialUIDPair;
            CS = _CS;
            Score = _Score;
            errortype = ServerRequestErrorType.NoError_EverythingIsGreat;
        }

        public GetSpecificScoreByUID_Response(ServerRequestErrorType _errortype)
        {
            errortype = _errortype;
        }
    }
}
