/*
 * Declares an empty class with only a no-argument constructor.
 */
namespace FendeMex.Network.EventLeaderboardsParty
{
    class SubmitScoreToEventLeaderBoard_Response
    {
        public SubmitScoreToEventLeaderBoard_Response()
        {
            
        }
    }
}
