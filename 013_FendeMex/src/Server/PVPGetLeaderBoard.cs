/*
 * Declares the request and reply packets for fetching a PVP leaderboard, shaped like
 * GetLeaderBoard and its reply and reusing LBE_Packet for the rows.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Android.Runtime;
using Spring.Comms;
using FendeMex.Network;
using FendeMex.Network.Leaderboard;
using FendeMex.Network.Social;

namespace FendeMex.Server
{
    [Android.Runtime.Preserve(AllMembers = true)]
    class GetPVPBoard : DataPacket
    {
        public string ID;
        public int NOENT;
        public int START;
        public LEADERBOARDTYPE LTYPE;
        /// <summary>
        /// Prefixed player IDs to look up, as in GetLeaderBoard.
        /// </summary>
        public List<string> IDSTOGET;
    }


    [Android.Runtime.Preserve(AllMembers = true)]
    class GetPVPBoard_Response : DataPacket
    {
        /// <summary>
        /// SCOREPACKETS
        /// </summary>
        public List<LBE_Packet> LBES { get; set; }
    }




}
