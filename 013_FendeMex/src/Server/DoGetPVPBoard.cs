using System.Collections.Generic;
using Spring.Comms;
using FendeMex.Network.Leaderboard;
using FendeMex.Network;

#if PIX_ANDROID
using Com.Belvolia.Vikings_pixwrapper;
using Android.Util;


#else
#endif


namespace FendeMex.Server
{
    class DoGetPVPBoard
    {

        Network.LeaderBoardEvents.Del_ServerRespondedToLeaderBoardRequest delegateCallback;
        Player Player;
        

        LEADERBOARDTYPE LBType;
        public DoGetPVPBoard(Network.Leaderboard.GetLeaderBoardRequest request, Player inPlayer, Network.LeaderBoardEvents.Del_ServerRespondedToLeaderBoardRequest inDelegate, LEADERBOARDTYPE inLeaderBoardtype)
        {
            delegateCallback = inDelegate;
            Player = inPlayer;
            LBType = inLeaderBoardtype;
            DoRequest(request);
        }

        public void DoRequest(Network.Leaderboard.GetLeaderBoardRequest request)
        {

            bool IHaveThisSocialType_ID;
            string PrependedID = Spring.Comms.SocialTypes.PrependReturn(Spring.Comms.SocialType.Facebook, Player.socialData.GetThisUID(Spring.Comms.SocialType.Facebook, out IHaveThisSocialType_ID));

            if (!IHaveThisSocialType_ID)
            {

                Network.Leaderboard.GetLeaderBoardResponse timedoutnoid = new Network.Leaderboard.GetLeaderBoardResponse(ServerRequestErrorType.NoInternet, LBType);

                delegateCallback(timedoutnoid,Player);
            }
            else
            {

              GetPVPBoard pvpreq = new GetPVPBoard();
              
                    pvpreq.ID = PrependedID;
               
                pvpreq.IDSTOGET = new List<string>();

                if (request.FriendVikingIDs != null)
                {
                    foreach (string friendvikingid in request.FriendVikingIDs)
                    {
                        string PrependedFriendID = Spring.Comms.SocialTypes.PrependReturn(Spring.Comms.SocialType.Facebook, friendvikingid);
                        pvpreq.IDSTOGET.Add(PrependedFriendID);
                    }
                }
                pvpreq.NOENT = request.NumberOfEntriesToGet;
				pvpreq.START = request.StartPointRelativeToMe;
				pvpreq.LTYPE = request.leaderbaordtypeToGet;
				
                bool outdidrequest = SpringCommManager.Singleton.DoRequest<GetPVPBoard_Response>(pvpreq, CallToDelegate, true);
				
                if (!outdidrequest)
                {
                    Network.Leaderboard.GetLeaderBoardResponse timedout = new Network.Leaderboard.GetLeaderBoardResponse
                                                                    (ServerRequestErrorType.NoInternet, LBType);

                    delegateCallback(timedout,Player);
                }

            }
        }

        void CallToDelegate(object inResponse)
        {
            GetPVPBoard_Response CastResponse = inResponse as GetPVPBoard_Response;
            if (CastResponse == null)
            {
                Network.Leaderboard.GetLeaderBoardResponse badresponseoruslownetwork = new Network.Leaderboard.GetLeaderBoardResponse(ServerRequestErrorType.NoInternet,
                                                                                                                                           LBType);

                delegateCallback(badresponseoruslownetwork,Player);


            }
            else
            {
                List<Network.Leaderboard.LeaderBoardEntry> returnlist = new List<Network.Leaderboard.LeaderBoardEntry>();
                if (CastResponse.LBES != null)
                {

                    string toprint = "";
					
                    foreach (LBE_Packet leaderboardentryarraypacket in CastResponse.LBES)
                    {

                        leaderboardentryarraypacket.ID = Spring.Comms.SocialTypes.StripPrepend(leaderboardentryarraypacket.ID);
                        toprint = "";

                        if (leaderboardentryarraypacket.Name != null)
                            toprint = leaderboardentryarraypacket.Name;

                        returnlist.Add(new Network.Leaderboard.LeaderBoardEntry(
                                       leaderboardentryarraypacket.Score, toprint,
                                       leaderboardentryarraypacket.ID,
                                       SocialType.Facebook)
                                       {
                                           GlobalPosition = leaderboardentryarraypacket.Rank +1
                                       });



                    }

                }
				
				Network.Leaderboard.GetLeaderBoardResponse responsetoreturntoibisno = new Network.Leaderboard.GetLeaderBoardResponse(returnlist);
				
				responsetoreturntoibisno.leaderboardtype = LBType;
				
                delegateCallback(responsetoreturntoibisno,Player);
            }
        }
    }
}
