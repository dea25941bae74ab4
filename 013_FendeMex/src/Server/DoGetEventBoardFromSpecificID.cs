/*
 * Looks up one player's event score by Viking UID. It reuses the GetEventBoard packet with that
 * single UID in IDSTOGET, zero entries, zero offset and the Friends type. The constructor stores
 * the callback, player and leaderboard type, then sends at once. The reply's first entry supplies
 * the score and unprefixed ID of a GetSpecificScoreByUID_Response. An empty entry list yields
 * score 0. Failures give NoInternet. The stored type is passed as the delegate's third argument on
 * every path.
 */
using Android.Runtime;
using Spring.Comms;
using System;
using System.Collections.Generic;
using System.Linq;
using FendeMex.Network;
using FendeMex.Network.Leaderboard;
using static FendeMex.Network.LeaderBoardEvents;

namespace FendeMex.Server
{
    class DoGetEventBoardFromSpecificID
    {
        Del_ServerRespondedToSpecificScoreRequest delegateCallback = null;
        Player Player = null;
        LEADERBOARDTYPE LBType;

        public DoGetEventBoardFromSpecificID(GetSpecificScoreByUID_Request request, Player inPlayer, Del_ServerRespondedToSpecificScoreRequest inDelegate, LEADERBOARDTYPE inLeaderBoardtype)
        {
            delegateCallback = inDelegate;
            LBType = inLeaderBoardtype;
            Player = inPlayer;

            DoRequest(request);
        }

        public void DoRequest(GetSpecificScoreByUID_Request request)
        {
            //Uses of UID in this class is no longer of any concerned, it will be send in anyway but it will not be used.

            bool SocialIDsSet;
            // Only the SocialIDsSet flag is used here.
            string SocialVikingUID = SocialTypes.PrependReturn(SocialType.Viking, Player.socialData.GetThisUID(SocialType.Viking, out SocialIDsSet));

            if (SocialIDsSet == false) //WE SHOULD NOT NEED THIS TESTING ANYMORE, EVERYTHING SHOULD BE AUTHORIZED.
            {
                GetSpecificScoreByUID_Response LBResponce = new GetSpecificScoreByUID_Response(ServerRequestErrorType.NoInternet);

                delegateCallback(LBResponce, Player, LBType);
            }
            else
            {
                GetEventBoard DataPacket = new GetEventBoard();

                DataPacket.IDSTOGET = new List<string>();

                // The requested UID gets the Viking prefix; the reply's ID is stripped again in
                // CallToDelegate.
                DataPacket.IDSTOGET.Add(SocialTypes.PrependReturn(SocialType.Viking, request.socialUIDPair.Social_UID));

                // No count, offset or event ID is filled in; the single entry in IDSTOGET selects
                // what is returned.
                DataPacket.NOENT = 0;
                DataPacket.START = 0;
                DataPacket.LTYPE = LEADERBOARDTYPE.Friends;

                bool Success = SpringCommManager.Singleton.DoRequest<GetEventBoard_Response>(DataPacket, CallToDelegate);

                if (Success == false)
                {
                    GetSpecificScoreByUID_Response LBResponce = new GetSpecificScoreByUID_Response(ServerRequestErrorType.NoInternet);

                    delegateCallback(LBResponce, Player, LBType);
                }
            }
        }

        private void CallToDelegate(object inResponse)
        {
            GetEventBoard_Response DataPacket = inResponse as GetEventBoard_Response;

            if (DataPacket == null)
            {
                
               // Any other reply type, error packets included, is reported as NoInternet.
               GetSpecificScoreByUID_Response LBResponce = new GetSpecificScoreByUID_Response(ServerRequestErrorType.NoInternet);

                delegateCallback(LBResponce, Player, LBType);
            }
            else
            {
                if (DataPacket.LBES.Count <= 0)
                {
                    //NO SCORE EXSITS FOR THE EVENT, SENDING EMPTY!
                    //If we pass in a null item here, the socialID will not get set and whatnot
                    bool hasUIDS = false;
                    // The response is built from the local player's own unprefixed Viking UID, not
                    // the UID that was asked for, and carries score 0.
                    string ID = this.Player.socialData.GetThisUID(SocialType.Viking, out hasUIDS);

                    GetSpecificScoreByUID_Response LBResponce = new GetSpecificScoreByUID_Response(new Network.Social.Social_ID_Pair(SocialType.Viking, ID), "WHAT IS CS?", 0);

                    delegateCallback(LBResponce, Player, LBType);
                    return;
                }

                // Entries after the first, if any, are ignored.
                LBE_Packet lbpacket = DataPacket.LBES[0]; //need to do this since we should have 1 alloted to us.

                lbpacket.ID = SocialTypes.StripPrepend(lbpacket.ID);
                // The second argument is the same fixed string in both success branches.
                GetSpecificScoreByUID_Response LBResponcee = new GetSpecificScoreByUID_Response(new Network.Social.Social_ID_Pair(SocialType.Viking, lbpacket.ID), "WHAT IS CS?", lbpacket.Score);

                delegateCallback(LBResponcee, Player, LBType);
            }
        }
    }
}
