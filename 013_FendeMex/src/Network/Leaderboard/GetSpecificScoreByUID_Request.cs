/*
 * Request wrapping only the Social_ID_Pair whose score is wanted; the constructor stores it as
 * given.
 */
using FendeMex.Network.Social;

namespace FendeMex.Network.Leaderboard
{
    class GetSpecificScoreByUID_Request
    {
        public Social_ID_Pair socialUIDPair;
       
        public GetSpecificScoreByUID_Request( Social_ID_Pair _socialUIDPair)
        {
           
            socialUIDPair = _socialUIDPair;
        }
    }
}
