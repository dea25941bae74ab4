/*
 * Runs three PVP relic exchanges, each by building a request and passing it with a callback
 * delegate to a new DoUpdateRelics, DoGetOpponentRelics or DoSmashRelics: uploading the local
 * player's relic holdings, asking for another player's relics, and smashing another player's
 * relic. For smashes, EGGONE_SMASHOTHERPLAYERSRELIC calls its delegate at once with a default
 * response and the request's details, and Relic_SmashedResponse turns those into a lost-relic
 * message to the target.
 */
using Spring.Comms;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.PVP.RelicRequests;
using FendeMex.Server;
using FendeMex.Annalytics.gpgs;

namespace FendeMex.Network.PVP
{
    internal class RelicStatusManager
    {
        public delegate void DEL_Relic_SmashedResponse(DestroyRelicResponse destroyrelicresonse, Player player, int Wave, int Relic, bool WasSmashedInRaceMode, string UID_ToSendMessageTo);

        public delegate void DEL_UploadCurrentRelicStatusResponse(UploadCurrentRelicStatusResponse eploadCurrentRelicStatusResponse, Player player);

        public delegate void Del_ServerRespondedToRelicRequest(GetRelicStatusResponse relicsepconse);
        /// <summary>
        /// Snapshots the player's relics into a new RelicStatusPack, then hands the wrapped
        /// request, the player and ServerRespondedToRelicStatusSubmit as callback to a new
        /// DoUpdateRelics, which is not kept.
        /// </summary>
        public void SendMyStatusToTheServer(Player player)
        {
            RelicStatusPack relicstatus = new RelicStatusPack();
            relicstatus.SetRelicStatusPackFromLocalPlayer(player);
            UploadCurrentRelicStatusRequest relicstatusrequest = new UploadCurrentRelicStatusRequest(relicstatus);
            DoUpdateRelics youttatell = new DoUpdateRelics(relicstatusrequest, new DEL_UploadCurrentRelicStatusResponse(ServerRespondedToRelicStatusSubmit), player);
        }

        public void EGG_I_AMACLIENTSENDING_MY_RELIC_STATUS_TO_THE_SERVER(UploadCurrentRelicStatusRequest uploadmystatusrequest, DEL_UploadCurrentRelicStatusResponse outdelegate)
        {

        }

        public void ServerRespondedToRelicStatusSubmit(UploadCurrentRelicStatusResponse eploadCurrentRelicStatusResponse, Player player)
        {
        }

        /// <summary>
        /// Always asks with SocialType.GooglePlay and passes null where the other two calls pass
        /// the player.
        /// </summary>
        public void GetRelicStatusFromOtherPlayer(string UIDOfOtherPlayer)
        {
            GetRelicStatusRequest getRelicStatusRequest = new GetRelicStatusRequest(UIDOfOtherPlayer, SocialType.GooglePlay);
            DoGetOpponentRelics youttatell = new DoGetOpponentRelics(getRelicStatusRequest, new Del_ServerRespondedToRelicRequest(ServerRespondedToRelicRequest), null);
        }

        public void EGG_IAMASKING_FOR_ANOTHER_PLAYERS_RELICS(GetRelicStatusRequest getRelicStatusRequest, Del_ServerRespondedToRelicRequest outdelegate)
        {

        }

        public void ServerRespondedToRelicRequest(GetRelicStatusResponse relicsepconse)
        {
        }

        /// <summary>
        /// Uses the local player's GooglePlay UID as the smasher and hands the request, the race
        /// flag and Relic_SmashedResponse as callback to a new DoSmashRelics.
        /// </summary>
        public void DestroyOtherPlayersRelic(int Wave, byte Relic, string UIDTOSmash, Player player, bool WasSmashedInRaceMode, SocialType socialtype)
        {
            bool hasUid;
            string stringUID = player.socialData.GetThisUID(SocialType.GooglePlay, out hasUid);
            DestroyRelicRequest destroyrelic = new DestroyRelicRequest(Wave, Relic, stringUID, UIDTOSmash);
            DoSmashRelics youttatell = new DoSmashRelics(destroyrelic, new DEL_Relic_SmashedResponse(Relic_SmashedResponse), player, WasSmashedInRaceMode);
        }

        /// <summary>
        /// Calls outdelegate synchronously with a new response at NoError_EverythingIsGreat and the
        /// request's wave, relic (widened to int) and target UID; the smasher's UID is not passed
        /// on, so the callback reads it from player.
        /// </summary>
        public void EGGONE_SMASHOTHERPLAYERSRELIC(DestroyRelicRequest relicdestroyrequest, DEL_Relic_SmashedResponse outdelegate, Player player, bool WasSmashedInRaceMode)
        {
            int Waveindex = relicdestroyrequest.WaveToTakeRelicFrom;
            int Relic = relicdestroyrequest.RelicToDestroy;
            string UIDToSendMessageTo = relicdestroyrequest.UID_OFPersonWhoseRelicI_Will_Smash;
            DestroyRelicResponse newresponse = new DestroyRelicResponse();
            outdelegate(newresponse, player, Waveindex, Relic, WasSmashedInRaceMode, UIDToSendMessageTo);
        }

        /// <summary>
        /// Sends the target a Message_LostRelic naming the local player as attacker, queued for
        /// GooglePlay, then calls PVPRace_BeatAnotherPlayer whether or not it was race mode. Relic
        /// is cast back to byte, so values that began in a DestroyRelicRequest survive unchanged.
        /// </summary>
        public void Relic_SmashedResponse(DestroyRelicResponse destroyrelicresonse, Player player, int Wave, int Relic, bool WasSmashedInRaceMode, string UID_ToSendMessageTo)
        {
            Message_LostRelic relic_smashedmessage = new Message_LostRelic();
            bool hasUid;
            string localUID = player.socialData.GetThisUID(SocialType.GooglePlay, out hasUid);
            relic_smashedmessage.UIDOfAttacker = localUID;
            relic_smashedmessage.DisplayNameOfAttacker = player.socialData.GetMainDisplayName();
            relic_smashedmessage.RelicWaveTakenFrom = Wave;
            relic_smashedmessage.RelicIndexTaken = (byte)Relic;
            relic_smashedmessage.WasLostFromRace = WasSmashedInRaceMode;
            player.playermessagemanager.AddNewMessageToSend(relic_smashedmessage, UID_ToSendMessageTo, SocialType.GooglePlay);
            Gpgs_Battle.PVPRace_BeatAnotherPlayer();
        }
    }
}
