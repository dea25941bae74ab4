/*
 * Uploads the local player's army data, inventory and display name to the server, with flags
 * saying which parts to update. It reports a PlayerPVP_LocalPlayerStatusUpdateResponse to the PVP
 * manager's delegate. The constructor stores the player and callback and sends immediately, so
 * failures can reach the delegate before it returns. A reply counts as success whenever it has the
 * right type; its Succed field is not examined.
 */
using System;
using Android.Runtime;
using Spring.Comms;

using FendeMex.Network.PVP_Manager;


namespace FendeMex.Server
{

    [Preserve(AllMembers = true)]
    public class UploadArmy : DataPacket 
    {
        /// <summary>
        /// ARMY DATA
        /// </summary>
        public string AD { get; set; }
        public int[] INV;
        public string NAME;
        /// <summary>
        /// UPARMY and UPINV carry the request's UpdateArmy and UpdateDB flags.
        /// </summary>
        public bool UPARMY { get; set; }
        public bool UPINV { get; set; }
};



    [Preserve(AllMembers = true)]
    public class UploadArmyResponse : DataPacket // Ack_Response Information
    {
        public bool Succed;
    };








    class DoUploadArmy
    {
        UploadArmy RequestData;
        FendeMex.Network.PVP_Manager.NetworkPVPManager.DEL_UploadMyArmyResponse delegateCallback;
        Player Player;
        public DoUploadArmy(Player inPlayer,
                                             FendeMex.Network.PVP_Manager.PlayerPVP_LocalPlayerStatusUpdate inRequest,
                                             FendeMex.Network.PVP_Manager.NetworkPVPManager.DEL_UploadMyArmyResponse inDelegate)
        {
            this.Player = inPlayer;
            delegateCallback = inDelegate;
            DoRequest(inRequest);
        }
        public void DoRequest(FendeMex.Network.PVP_Manager.PlayerPVP_LocalPlayerStatusUpdate inRequest)
        {
            System.Boolean hasBeenSet = false;
            // The lookup uses the default SocialType value. Only the out flag is used; the UID is
            // not placed in the packet.
            string MyID = Player.socialData.GetThisUID(default(SocialType), out hasBeenSet);

            // Without a UID the upload is skipped and NoInternet is reported.
            if (hasBeenSet == false)
            {
                FendeMex.Network.PVP_Manager.PlayerPVP_LocalPlayerStatusUpdateResponse _failResponse = new FendeMex.Network.PVP_Manager.PlayerPVP_LocalPlayerStatusUpdateResponse() { errortype = FendeMex.Network.ServerRequestErrorType.NoInternet };
                delegateCallback(_failResponse);
                return;
            }

            RequestData = new UploadArmy();
            RequestData.AD = inRequest.PlayerArmyData;
            RequestData.INV = inRequest.PlayerIventory;
            RequestData.UPARMY = inRequest.UpdateArmy;
            RequestData.UPINV = inRequest.UpdateDB;
            // NAME starts empty so it is never null when no display name is set.
            RequestData.NAME = "";

            if (Player.socialData.DisplayNameHasBeenSet == true)
            {
                RequestData.NAME = Player.socialData.GetMainDisplayName();

            }

            // A false return reports NoInternet at once, and the send is not retried.
            bool IsSuccesfullysent = SpringCommManager.Singleton.DoRequest<UploadArmyResponse>(RequestData, CallToDelegate, true);
            if (IsSuccesfullysent == false)
            {
                FendeMex.Network.PVP_Manager.PlayerPVP_LocalPlayerStatusUpdateResponse _failResponse = new FendeMex.Network.PVP_Manager.PlayerPVP_LocalPlayerStatusUpdateResponse() { errortype = FendeMex.Network.ServerRequestErrorType.NoInternet };
                delegateCallback(_failResponse);
            }
        }
        void CallToDelegate(object inResponse)
        {
            // Null or any other packet type is reported as NoInternet.
            UploadArmyResponse _ServerResponse = inResponse as UploadArmyResponse;
            //
            // got to be the right packet
            //
            if (_ServerResponse == null)
            {
                FendeMex.Network.PVP_Manager.PlayerPVP_LocalPlayerStatusUpdateResponse _failResponse = new FendeMex.Network.PVP_Manager.PlayerPVP_LocalPlayerStatusUpdateResponse() { errortype = FendeMex.Network.ServerRequestErrorType.NoInternet};
                delegateCallback(_failResponse);
                return;
            }

            FendeMex.Network.PVP_Manager.PlayerPVP_LocalPlayerStatusUpdateResponse _responses = new FendeMex.Network.PVP_Manager.PlayerPVP_LocalPlayerStatusUpdateResponse(){errortype = FendeMex.Network.ServerRequestErrorType.NoError_EverythingIsGreat};
            delegateCallback(_responses);

        }
    }
}
