/*
 * Sends a change to a player's PVP inventory after a battle and reports an
 * UpdateBattleResultsResponse to the PVP manager's delegate. The constructor sends at once. A send
 * failure or a reply of the wrong type gives NoInternet, and any UpdateBattleResultResponse gives
 * NoError_EverythingIsGreat.
 */
using Android.Runtime;
using Spring.Comms;

using FendeMex.Network.PVP_Manager;
using FendeMex.Network.PVP_Manager.PVP_Events.PVPDataHandling;


namespace FendeMex.Server
{
    [Preserve(AllMembers = true)]
    public class UpdateBattleResult : DataPacket
    {
        /// <summary>
        /// VID is the prefixed UID of the player to update. MOD and IVO come from the request's
        /// ModByThis and pvpinventorycategory.
        /// </summary>
        public string VID { get; set; }
        public int[] MOD { get; set; }
        public PVP_INVENTORYORDER[] IVO { get; set; }
    };


    /// <summary>
    /// The reply has no fields; only its type is checked.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class UpdateBattleResultResponse : DataPacket
    {
    };



    class DoUpdateBattleResult
    {
        UpdateBattleResult RequestData;
        FendeMex.Network.PVP_Manager.NetworkPVPManager.DEL_ServerRespondedToInventorryUpdate delegateCallback;

        public DoUpdateBattleResult(UpdateBattleResultsRequest inRequest,
                                FendeMex.Network.PVP_Manager.NetworkPVPManager.DEL_ServerRespondedToInventorryUpdate inDelegate)
        {
            delegateCallback = inDelegate;
            DoRequest(inRequest);
        }
        public void DoRequest(UpdateBattleResultsRequest inRequest)
        {
            RequestData = new UpdateBattleResult();
            // Both arrays are the caller's own instances, assigned without copying.
            RequestData.IVO = inRequest.pvpinventorycategory;
            RequestData.MOD = inRequest.ModByThis;

            // The target UID is sent with the DISK prefix, matching how the other request objects
            // send IDs.
            RequestData.VID = SocialTypes.PrependReturn(SocialType.DISK, inRequest.UIDToUpdate);


            bool IsSuccesfullysent = SpringCommManager.Singleton.DoRequest<UpdateBattleResultResponse>(RequestData, CallToDelegate, true);
            if (IsSuccesfullysent == false)
            {
                // This callback runs synchronously inside the constructor.
                FendeMex.Network.PVP_Manager.UpdateBattleResultsResponse _failResponse = new FendeMex.Network.PVP_Manager.UpdateBattleResultsResponse(){ errortype = FendeMex.Network.ServerRequestErrorType.NoInternet};
                delegateCallback(_failResponse);
            }
        }
        void CallToDelegate(object inResponse)
        {
            UpdateBattleResultResponse _ServerResponse = inResponse as UpdateBattleResultResponse;
            //
            // got to be the right packet
            //
            if (_ServerResponse == null)
            {
                FendeMex.Network.PVP_Manager.UpdateBattleResultsResponse _failResponse = new FendeMex.Network.PVP_Manager.UpdateBattleResultsResponse(){ errortype = FendeMex.Network.ServerRequestErrorType.NoInternet};
                delegateCallback(_failResponse);
                return;
            }

            FendeMex.Network.PVP_Manager.UpdateBattleResultsResponse _responses = new FendeMex.Network.PVP_Manager.UpdateBattleResultsResponse(){errortype = FendeMex.Network.ServerRequestErrorType.NoError_EverythingIsGreat};
            delegateCallback(_responses);

        }
    }
}
