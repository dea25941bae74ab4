/*
 * Requests a page of an event leaderboard and converts the entries into LeaderBoardEntry objects
 * for a Del_ServerRespondedToLeaderBoardRequest delegate. The constructor stores the callback,
 * leaderboard type and player, then calls DoRequest. Without the player's Viking social IDs,
 * DoRequest reports NoInternet and sends nothing. Otherwise it sends a GetEventBoard packet with
 * the event ID, entry count, start offset, type and the Viking-prefixed friend UIDs. On reply,
 * each entry's prefix is stripped and its zero-based rank becomes a one-based position.
 * GetEventBoard and its response are also used by DoGetEventBoardFromSpecificID.
 */
using Android.Runtime;
using Spring.Comms;
using System.Collections.Generic;
using FendeMex.Network;
using FendeMex.Network.Leaderboard;
using static FendeMex.Network.LeaderBoardEvents;

namespace FendeMex.Server
{
    [Preserve(AllMembers = true)]
    class GetEventBoard : DataPacket
    {
        /// <summary>
        /// Event ID, copied from the request's EventID.
        /// </summary>
        public string EID;
        /// <summary>
        /// Number of entries requested.
        /// </summary>
        public int NOENT = 0;
        /// <summary>
        /// Start point relative to the requesting player, copied from StartPointRelativeToMe.
        /// </summary>
        public int START = 0;
        public LEADERBOARDTYPE LTYPE;


        /// <summary>
        /// Friend UIDs, each carrying the Viking prefix.
        /// </summary>
        public List<string> IDSTOGET;
    }

    [Preserve(AllMembers = true)]
    class GetEventBoard_Response : DataPacket
    {
        /// <summary>
        /// Can be null in a reply; CallToDelegate then treats it as an empty list.
        /// </summary>
        public List<LBE_Packet> LBES { get; set; }
    }

    class DoGetEventBoard
    {
        Del_ServerRespondedToLeaderBoardRequest delegateCallback;
        Player Player;
        /// <summary>
        /// Taken from the constructor and echoed back in every response, whereas the packet's LTYPE
        /// comes from the request.
        /// </summary>
        LEADERBOARDTYPE LBType;

        public DoGetEventBoard(GetLeaderBoardRequest request, Player inPlayer, Del_ServerRespondedToLeaderBoardRequest inDelegate, LEADERBOARDTYPE inLeaderBoardtype)
        {
            delegateCallback = inDelegate;
            LBType = inLeaderBoardtype;

            Player = inPlayer;
            DoRequest(request);
        }

        public void DoRequest(GetLeaderBoardRequest request)
        {
            bool SocialIDsSet;
            // Only the SocialIDsSet flag decides the path in this method.
            string SocialVikingUID = SocialTypes.PrependReturn(SocialType.Viking, Player.socialData.GetThisUID(SocialType.Viking, out SocialIDsSet));

            if (SocialIDsSet == false)
            {
                Network.Leaderboard.GetLeaderBoardResponse LBResponce = new Network.Leaderboard.GetLeaderBoardResponse(ServerRequestErrorType.NoInternet, LBType);

                delegateCallback(LBResponce, Player);
            }

            else
            {
                GetEventBoard DataPacket = new GetEventBoard();

                DataPacket.IDSTOGET = new List<string>();

                // A null friend list is sent as an empty IDSTOGET, not as null.
                if (request.FriendVikingIDs != null)
                {
                    foreach (string UID in request.FriendVikingIDs)
                    {
                        // The prefix added here is removed from reply IDs with StripPrepend in
                        // CallToDelegate.
                        DataPacket.IDSTOGET.Add(SocialTypes.PrependReturn(SocialType.Viking, UID));
                    }
                }

                DataPacket.EID = request.EventID;
                DataPacket.NOENT = request.NumberOfEntriesToGet;
                DataPacket.START = request.StartPointRelativeToMe;
                DataPacket.LTYPE = request.leaderbaordtypeToGet;
                
                bool Success = SpringCommManager.Singleton.DoRequest<GetEventBoard_Response>(DataPacket, CallToDelegate);

                if (Success == false)
                {
                    Network.Leaderboard.GetLeaderBoardResponse LBResponce = new Network.Leaderboard.GetLeaderBoardResponse(ServerRequestErrorType.NoInternet, LBType);

                    delegateCallback(LBResponce, Player);
                }
            }
        }
        

        private void CallToDelegate(object inResponse)
        {
            GetEventBoard_Response DataPacket = inResponse as GetEventBoard_Response;

            if (DataPacket == null)
            {
                // Any other reply type, error packets included, is reported as NoInternet with the
                // stored type.
                Network.Leaderboard.GetLeaderBoardResponse LBResponce = new Network.Leaderboard.GetLeaderBoardResponse(ServerRequestErrorType.NoInternet, LBType);

                delegateCallback(LBResponce, Player);
            }
            else
            {
                List<LeaderBoardEntry> LBEntries = new List<LeaderBoardEntry>();

                if (DataPacket.LBES != null)
                {
                    string DisplayName = "";

                    foreach (LBE_Packet lbpacket in DataPacket.LBES)
                    {

                        // The packet's ID is overwritten in place with the unprefixed UID.
                        lbpacket.ID = SocialTypes.StripPrepend(lbpacket.ID);
                        // Reset for each entry, so a null Name gives an empty string rather than
                        // the previous entry's name.
                        DisplayName = "";
                        if (lbpacket.Name != null)
                            DisplayName = lbpacket.Name;

                        // Ranks start at 0 on the wire: rank 0 becomes GlobalPosition 1, rank 4
                        // becomes 5.
                        LBEntries.Add(new LeaderBoardEntry(lbpacket.Score, DisplayName, lbpacket.ID, SocialType.Viking) { GlobalPosition = lbpacket.Rank + 1 });
                    }
                }

                // A null or empty LBES still yields a successful response holding an empty list.
                Network.Leaderboard.GetLeaderBoardResponse LBResponce = new Network.Leaderboard.GetLeaderBoardResponse(LBEntries);
                // This constructor takes no type, so the stored type is set afterwards.
                LBResponce.leaderboardtype = LBType;
                delegateCallback(LBResponce, Player);
            }
        }
    }
}
