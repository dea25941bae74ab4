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
    class DoGetPVPBoardFromSpecificID
    {

        Network.LeaderBoardEvents.Del_ServerRespondedToSpecificScoreRequest delegateCallback;
        Player Player;
        

        LEADERBOARDTYPE LBType;
        public DoGetPVPBoardFromSpecificID(Network.Leaderboard.GetSpecificScoreByUID_Request request, Player inPlayer, Network.LeaderBoardEvents.Del_ServerRespondedToSpecificScoreRequest inDelegate, LEADERBOARDTYPE inLeaderBoardtype)
        {
            delegateCallback = inDelegate;
            Player = inPlayer;
            LBType = inLeaderBoardtype;
            DoRequest(request);
        }

        public void DoRequest(Network.Leaderboard.GetSpecificScoreByUID_Request request)
        {

            bool IHaveThisSocialType_ID;
            string PrependedID = Spring.Comms.SocialTypes.PrependReturn(Spring.Comms.SocialType.Facebook, Player.socialData.GetThisUID(Spring.Comms.SocialType.Facebook, out IHaveThisSocialType_ID));

            if (!IHaveThisSocialType_ID)
            {

                Network.Leaderboard.GetSpecificScoreByUID_Response timedoutnoid = new Network.Leaderboard.GetSpecificScoreByUID_Response(ServerRequestErrorType.NoInternet);

                delegateCallback(timedoutnoid, Player,LBType);
            }
            else
            {

              GetPVPBoard pvpreq = new GetPVPBoard();
              
                    pvpreq.ID = PrependedID;
               
                pvpreq.IDSTOGET = new List<string>();

                string PrependedFriendID = Spring.Comms.SocialTypes.PrependReturn(Spring.Comms.SocialType.Facebook, request.socialUIDPair.Social_UID);
                pvpreq.IDSTOGET.Add(PrependedFriendID);
                
                pvpreq.NOENT = 0;
				pvpreq.START = 0;
				pvpreq.LTYPE = Network.Leaderboard.LEADERBOARDTYPE.Friends;
				
                bool outdidrequest = SpringCommManager.Singleton.DoRequest<GetPVPBoard_Response>(pvpreq, CallToDelegate, true);
				
                if (!outdidrequest)
                {
                    Network.Leaderboard.GetSpecificScoreByUID_Response timedout = new Network.Leaderboard.GetSpecificScoreByUID_Response(ServerRequestErrorType.NoInternet);

                    delegateCallback(timedout,Player,LBType);
                }

            }
        }

        void CallToDelegate(object inResponse)
        {
            GetPVPBoard_Response CastResponse = inResponse as GetPVPBoard_Response;
            if (CastResponse == null)
            {
                Network.Leaderboard.GetSpecificScoreByUID_Response badresponseoruslownetwork = new Network.Leaderboard.GetSpecificScoreByUID_Response(ServerRequestErrorType.NoInternet);

                delegateCallback(badresponseoruslownetwork, Player,LBType);


            }
            else
            {
                List<Network.Leaderboard.LeaderBoardEntry> returnlist = new List<Network.Leaderboard.LeaderBoardEntry>();

                if (CastResponse.LBES != null && CastResponse.LBES.Count>0)
                {
                    LBE_Packet leaderboardentryarraypacket = CastResponse.LBES[0];
                    Network.Leaderboard.GetSpecificScoreByUID_Response responsetoreturnitoit;

                    
                    leaderboardentryarraypacket.ID = Spring.Comms.SocialTypes.StripPrepend(leaderboardentryarraypacket.ID);
                    responsetoreturnitoit = new Network.Leaderboard.GetSpecificScoreByUID_Response(
                                    new Network.Social.Social_ID_Pair(Spring.Comms.SocialType.Facebook, leaderboardentryarraypacket.ID), "WHAT IS CS?",
                                   leaderboardentryarraypacket.Score);
                    delegateCallback(responsetoreturnitoit, Player,LBType);
                   
                }
                else
                {
                    bool wasfound;
                    string fbid = Player.socialData.GetThisUID(SocialType.Facebook, out wasfound);
                    Network.Leaderboard.GetSpecificScoreByUID_Response responsetoreturnitoit = new Network.Leaderboard.GetSpecificScoreByUID_Response(
                    new Network.Social.Social_ID_Pair(Spring.Comms.SocialType.Facebook, fbid), "WHAT IS CS?", 0);
                    delegateCallback(responsetoreturnitoit, Player,LBType);
                }

                
            }
        }
    }
}
