/*
 * Holds the parameters of a leaderboard fetch. The first constructor fills the entry count, board
 * type, the player's social ID pair, a start offset relative to the player and an optional event
 * ID, leaving FriendVikingIDs null. The second constructor is for friends boards: it forces
 * LEADERBOARDTYPE.Friends and stores the given friend ID list, leaving NumberOfEntriesToGet and
 * StartPointRelativeToMe at 0 and EventID null.
 */
using System.Collections.Generic;
using FendeMex.Network.Messages;
using FendeMex.Network.Social;
using Spring.Comms;

namespace FendeMex.Network.Leaderboard
{
    class GetLeaderBoardRequest
    {
        public int NumberOfEntriesToGet;
        public LEADERBOARDTYPE  leaderbaordtypeToGet;

        public Social_ID_Pair socialUIDPair;
        public int StartPointRelativeToMe;
        public List<string> FriendVikingIDs;
        public string EventID;

        public GetLeaderBoardRequest(int _NumberOfEntriesToGet, LEADERBOARDTYPE _leaderbaordtypeToGet,  Social_ID_Pair _socialUIDPair, int _StartPointRelativeToMe,string EventLeaderBoardID=null)
        {
            NumberOfEntriesToGet = _NumberOfEntriesToGet;
            leaderbaordtypeToGet = _leaderbaordtypeToGet;

            socialUIDPair = _socialUIDPair;
            StartPointRelativeToMe = _StartPointRelativeToMe;
            EventID = EventLeaderBoardID;
        }
        public GetLeaderBoardRequest(Social_ID_Pair _socialUIDPair, List<string> FriendsVikingID )
        {
            leaderbaordtypeToGet = LEADERBOARDTYPE.Friends;
            socialUIDPair = _socialUIDPair;
            FriendVikingIDs = FriendsVikingID;
        }

    }
}
