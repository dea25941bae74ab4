/*
 * Fetches one player's score by reusing the leaderboard request packet with a single ID in its
 * list. The constructor stores the callback, player and board type and sends at once, so the
 * callback can run before the constructor returns. Every outcome reaches the caller through the
 * same delegate, with LBType handed back. The server's answer arrives later in CallToDelegate,
 * which turns the first returned entry into a single-score response.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Android.Runtime;
using Spring.Comms;
using FendeMex.Network;
using FendeMex.Network.Leaderboard;
using FendeMex.Network.Social;

namespace FendeMex.Server
{
    class DoGetLeaderBoardFromSpecificID
    {
        LeaderBoardEvents.Del_ServerRespondedToSpecificScoreRequest delegateCallback;
        Player Player;
        LEADERBOARDTYPE LBType;
        public DoGetLeaderBoardFromSpecificID(GetSpecificScoreByUID_Request request, Player inPlayer, LeaderBoardEvents.Del_ServerRespondedToSpecificScoreRequest inDelegate, LEADERBOARDTYPE inLeaderBoardtype)
        {
            delegateCallback = inDelegate;
            Player = inPlayer;
            this.LBType = inLeaderBoardtype;
            DoRequest(request);
        }


        public void DoRequest(GetSpecificScoreByUID_Request request)
        {
            //
            // We need to get our own id for this to work
            //
            System.Boolean SocialUIDHasBeenSet = false;
            // GetThisUID reports through the out flag whether a DISK UID exists. The ID is sent
            // with the DISK prefix, and IDs in replies have that prefix stripped again.
            string MyID = SocialTypes.PrependReturn(SocialType.DISK, Player.socialData.GetThisUID(SocialType.DISK, out SocialUIDHasBeenSet));

            // Without our own UID no packet is sent, and the caller gets NoInternet synchronously.
            if (SocialUIDHasBeenSet == false)
            {
                GetSpecificScoreByUID_Response _response = new GetSpecificScoreByUID_Response(ServerRequestErrorType.NoInternet);
                delegateCallback(_response, Player, this.LBType);
                return;
            }

            GetLeaderBoard requestPacket = new GetLeaderBoard();
            requestPacket.ID = MyID;
            requestPacket.IDSTOGET = new List<string>();
            //
            // We can only request one ID, but we need to wrap it in a list
            //
            requestPacket.IDSTOGET.Add(SocialTypes.PrependReturn(SocialType.DISK, request.socialUIDPair.Social_UID));

            //
            // Start and End should be the same
            //
            requestPacket.NOENT = 0;
            requestPacket.START = 0;
            // The packet always asks for the Friends board, with zero entries from position zero.
            // LBType is not sent; it is only handed back to the callback.
            requestPacket.LTYPE = LEADERBOARDTYPE.Friends;


            // The return value says whether the request went out. On false, NoInternet is reported
            // at once.
            bool IsSuccesfullysent = SpringCommManager.Singleton.DoRequest<GetLeaderBoard_Response>(requestPacket, CallToDelegate, true);
            if (IsSuccesfullysent == false)
            {
                GetSpecificScoreByUID_Response _response = new GetSpecificScoreByUID_Response(ServerRequestErrorType.NoInternet);
                delegateCallback(_response, Player, this.LBType);
            }
        }




        void CallToDelegate(object inResponse)
        {
            GetLeaderBoard_Response lbResponse = inResponse as GetLeaderBoard_Response;
            // A null or wrongly typed response is treated as NoInternet.
            if (lbResponse == null)
            {
                GetSpecificScoreByUID_Response _response = new GetSpecificScoreByUID_Response(ServerRequestErrorType.NoInternet);
                delegateCallback(_response, Player, this.LBType);
                return;
            }

            //
            // There Shouldn't be any other ID's returned besides the one we requested.
            //
            if (lbResponse.LBES != null && lbResponse.LBES.Count > 0)
            {
                // Only the first entry is used. Its ID has the prefix removed in place before it
                // goes into the pair.
                LBE_Packet _packet = lbResponse.LBES[0];
                _packet.ID = SocialTypes.StripPrepend(_packet.ID);
                GetSpecificScoreByUID_Response _completeScoreResponse = new GetSpecificScoreByUID_Response(new Social_ID_Pair(SocialType.DISK, _packet.ID), "WHAT IS CS?", _packet.Score);
                delegateCallback(_completeScoreResponse, Player, this.LBType);
            }
            else
            {
                // With no entries, the reply still has the success shape: it carries our own
                // unprefixed UID and a score of 0, not an error type.
                System.Boolean SocialUIDHasBeenSet = false;


                string MyID = Player.socialData.GetThisUID(SocialType.DISK, out SocialUIDHasBeenSet);
                GetSpecificScoreByUID_Response _failResponse = new GetSpecificScoreByUID_Response(new Social_ID_Pair(SocialType.DISK, MyID), "WHAT IS CS?", 0);
                delegateCallback(_failResponse, Player, this.LBType);
            }
        }
    }
}
