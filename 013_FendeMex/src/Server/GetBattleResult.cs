/*
 * Asks the server for battle results and reports back to the PVP manager's inventory-update
 * delegate. The constructor sends immediately. A send failure or a reply of the wrong type gives
 * NoInternet, and a GetBattleResultResponse gives NoError_EverythingIsGreat.
 */
using System.Collections.Generic;
using Android.Runtime;
using Spring.Comms;

using FendeMex.Network.PVP_Manager;
using FendeMex.Network.PVP_Manager.PVP_Events.PVPDataHandling;


namespace FendeMex.Server
{
    [Preserve(AllMembers = true)]
    public class GetBattleResult : DataPacket
    {
    };


    [Preserve(AllMembers = true)]
    public class GetBattleResultResponse : DataPacket
    {
        /// <summary>
        /// Inventory counts keyed by PVP_INVENTORYORDER, filled from the server reply.
        /// </summary>
        public Dictionary<FendeMex.Network.PVP_Manager.PVP_Events.PVPDataHandling.PVP_INVENTORYORDER, int> INVOR;
    };



    class DoGetBattleResult
    {
        GetBattleResult RequestData;
        FendeMex.Network.PVP_Manager.NetworkPVPManager.DEL_ServerRespondedToInventorryUpdate delegateCallback;

        public DoGetBattleResult(UpdateBattleResultsRequest inRequest,
                                FendeMex.Network.PVP_Manager.NetworkPVPManager.DEL_ServerRespondedToInventorryUpdate inDelegate)
        {
            delegateCallback = inDelegate;
            DoRequest(inRequest);
        }
        public void DoRequest(UpdateBattleResultsRequest inRequest)
        {
            // The packet has no fields, so nothing from inRequest goes into it.
            RequestData = new GetBattleResult();

  
            bool IsSuccesfullysent = SpringCommManager.Singleton.DoRequest<GetBattleResultResponse>(RequestData, CallToDelegate, true);
            if (IsSuccesfullysent == false)
            {
                FendeMex.Network.PVP_Manager.UpdateBattleResultsResponse _failResponse = new UpdateBattleResultsResponse(){ errortype = FendeMex.Network.ServerRequestErrorType.NoInternet };
                delegateCallback(_failResponse);
            }
        }
        void CallToDelegate(object inResponse)
        {
            // Any object that is not a GetBattleResultResponse, including null, ends in the
            // NoInternet branch.
            GetBattleResultResponse _ServerResponse = inResponse as GetBattleResultResponse;
            //
            // got to be the right packet
            //
            if (_ServerResponse == null)
            {
                FendeMex.Network.PVP_Manager.UpdateBattleResultsResponse _failResponse = new UpdateBattleResultsResponse(){ errortype = FendeMex.Network.ServerRequestErrorType.NoInternet};
                delegateCallback(_failResponse);
                return;
            }

            // The reported result carries only the error type; INVOR from the reply is not copied
            // into it.
            FendeMex.Network.PVP_Manager.UpdateBattleResultsResponse _responses = new UpdateBattleResultsResponse(){errortype = FendeMex.Network.ServerRequestErrorType.NoError_EverythingIsGreat};
            delegateCallback(_responses);

        }
    }
}
