using System;
using Spring.Comms;

namespace FendeMex.Network.Leaderboard
{
    class LeaderBoardEntry
    {
        public int Score;
        public string PlayerDisplayName;
        public string UserID;
        public SocialType socialtype;
        public int GlobalPosition;
        public bool IsPlayer; // false or empty by default
        public DateTime TimeThisEntryWasRecieved; // so we don't get the same leaderboard position twice

        /// <summary>
        /// GlobalPosition, IsPlayer and TimeThisEntryWasRecieved are not set here. They stay 0,
        /// false and DateTime.MinValue.
        /// </summary>
        public LeaderBoardEntry(int _Score, string _PlayerDisplayName, string _UID, SocialType _socialtype)
        {
            Score = _Score;
            PlayerDisplayName = _PlayerDisplayName;
            UserID = _UID;
            socialtype = _socialtype;
        }

    }

}
