/*
 * Holds a party's member statuses and its global rank; the constructor leaves PartyMembers null.
 */
using System.Collections.Generic;

namespace FendeMex.Network.EventLeaderboardsParty
{
    class EventLeaderboardEntry
    {
        //very similar to the LeaderBoardEntry
        public List<EventMemberStatus> PartyMembers;
        public int CurrentGlobalRankingForThisParty;
        public EventLeaderboardEntry()
        {
            
        }
    }
}
