/*
 * Defines the leaderboard request and reply packets and the object that exchanges them.
 * DoGetLeaderBoard sends as soon as it is built: it needs the player's own DISK UID, copies paging
 * and board type from the caller's request, and prefixes each friend ID. The reply arrives in
 * CallToDelegate, which converts each LBE_Packet into a LeaderBoardEntry. It then passes the list,
 * tagged with the board type given to the constructor, to the delegate. LBE_Packet and
 * GetLeaderBoard are also used by DoGetLeaderBoardFromSpecificID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Collections.Generic;
using Android.Runtime;
using Spring.Comms;
using FendeMex.Network;
using FendeMex.Network.Leaderboard;
using FendeMex.Network.Social;

namespace FendeMex.Server
{
    /// <summary>
    /// One score row as sent by the server. ID arrives prefixed, and Rank is turned into
    /// GlobalPosition by adding one.
    /// </summary>
    class LBE_Packet
    {
        public string ID;
        public int Score;
        public int Rank;
        public string Name;
    }


    [Android.Runtime.Preserve(AllMembers = true)]
    class GetLeaderBoard : DataPacket
    {
        /// <summary>
        /// Our own prefixed ID. NOENT and START hold the number of rows and the start point
        /// relative to us, both taken from the request.
        /// </summary>
        public string ID;
        public int NOENT;
        public int START;
        public LEADERBOARDTYPE LTYPE;
        public List<String> IDSTOGET;
    }


    [Android.Runtime.Preserve(AllMembers = true)]
    class GetLeaderBoard_Response : DataPacket
    {
        /// <summary>
        /// SCOREPACKETS
        /// </summary>
        public List<LBE_Packet> LBES {get;set;}
    };


    class DoGetLeaderBoard
    {
        LeaderBoardEvents.Del_ServerRespondedToLeaderBoardRequest delegateCallback;
        Player Player;
        LEADERBOARDTYPE LBType;
        public DoGetLeaderBoard(GetLeaderBoardRequest request, Player inPlayer, LeaderBoardEvents.Del_ServerRespondedToLeaderBoardRequest inDelegate, LEADERBOARDTYPE inLeaderBoardtype)
        {
            delegateCallback = inDelegate;
            Player = inPlayer;
            this.LBType = inLeaderBoardtype;
            DoRequest(request);
        }


        public void DoRequest(GetLeaderBoardRequest request)
        {
            //
            // We need to get our own id for this to work
            //
            System.Boolean SocialUIDHasBeenSet = false;
            string MyID = SocialTypes.PrependReturn(SocialType.DISK, Player.socialData.GetThisUID(SocialType.DISK, out SocialUIDHasBeenSet));

            // With no UID nothing is sent, and the NoInternet response reaches the delegate before
            // the constructor returns.
            if (SocialUIDHasBeenSet == false)
            {
                GetLeaderBoardResponse _response = new GetLeaderBoardResponse(ServerRequestErrorType.NoInternet, this.LBType);
                delegateCallback(_response, Player);
                return;
            }
            
            GetLeaderBoard requestPacket = new GetLeaderBoard();
            requestPacket.ID = MyID;
            requestPacket.IDSTOGET = new List<string>();
            //
            // I am GETTING people from the server, use my own id to get people i like.
            // I will pass in a list of strings
            if (request.FriendVikingIDs != null)
            {
                foreach(string id in request.FriendVikingIDs)
                    requestPacket.IDSTOGET.Add(SocialTypes.PrependReturn(SocialType.DISK , id));
            }
            

            requestPacket.NOENT = request.NumberOfEntriesToGet;
            requestPacket.START = request.StartPointRelativeToMe;
            requestPacket.LTYPE = request.leaderbaordtypeToGet;

            bool IsSuccesfullysent = SpringCommManager.Singleton.DoRequest<GetLeaderBoard_Response>(requestPacket, CallToDelegate, true);
            if (IsSuccesfullysent == false)
            {
                GetLeaderBoardResponse _response = new GetLeaderBoardResponse(ServerRequestErrorType.NoInternet, this.LBType);
                delegateCallback(_response, Player);
            }
        }




        void CallToDelegate(object inResponse)
        {
            GetLeaderBoard_Response lbResponse = inResponse as GetLeaderBoard_Response;
            if (lbResponse == null)
            {
                GetLeaderBoardResponse _response = new GetLeaderBoardResponse(ServerRequestErrorType.NoInternet, this.LBType);
                delegateCallback(_response, Player);
                return;
            }


            List<LeaderBoardEntry> GLBS = new List<LeaderBoardEntry>();
            if (lbResponse.LBES != null)
            {
                string Name = "";
                foreach (LBE_Packet LBE in lbResponse.LBES)
                {
                    // The ID is stripped in place on the received packet before it is stored.
                    LBE.ID = SocialTypes.StripPrepend(LBE.ID);
                    Name = "";
                    if (LBE.Name != null)
                        Name = LBE.Name;

                    // Rank 0 gives GlobalPosition 1, and rank 4 gives 5. A null Name becomes an
                    // empty string.
                    GLBS.Add(new LeaderBoardEntry(LBE.Score, Name, LBE.ID, SocialType.DISK) { GlobalPosition = LBE.Rank + 1 });
                }
            }

            // A null LBES list still yields a success response with an empty entry list.
            GetLeaderBoardResponse _responseDelegate = new GetLeaderBoardResponse(GLBS);
            _responseDelegate.leaderboardtype = this.LBType;
            delegateCallback(_responseDelegate, Player);
        }
    }
}
