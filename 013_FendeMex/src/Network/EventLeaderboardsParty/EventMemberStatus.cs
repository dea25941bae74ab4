/*
 * Holds one party member's Vikings UID and their event score.
 */
namespace FendeMex.Network.EventLeaderboardsParty
{
    class EventMemberStatus
    {
        public string VikingsUID;
        public int Score;
        public EventMemberStatus()
        {
            
        }
    }
}
