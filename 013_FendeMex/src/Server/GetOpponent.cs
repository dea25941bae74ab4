/*
 * Requests one opponent's army, inventory and identity from the server, either a named player or a
 * random one. It reports a PlayerPVPDataResponse to the PVP manager's delegate. The constructor
 * sends at once; a send failure or a wrong reply type gives NoInternet.
 */
using Android.Runtime;
using Spring.Comms;

using FendeMex.Network.PVP_Manager;


namespace FendeMex.Server
{
    [Preserve(AllMembers = true)]
    public class GetOpponent : DataPacket // Ack_Request Information
    {
        public string OPID { get; set; }
    };


    [Preserve(AllMembers = true)]
    public class GetOpponentResponse : DataPacket // Ack_Response Information
    {
        /// <summary>
        /// ARMY DATA
        /// </summary>
        public string AD { get; set; }
        /// <summary>
        /// Inventory array, passed on unchanged as InventoryStatus.
        /// </summary>
        public int[] INV;
        public string NAME;
        public string ID;
    };



    class DoGetOpponent
    {
        Player Player;
        GetOpponent RequestData;
        FendeMex.Network.PVP_Manager.NetworkPVPManager.DEL_ServerRespondedToOpponentRequest delegateCallback;

        public DoGetOpponent(PVPgetOpponentRequest inRequest,
                                             FendeMex.Network.PVP_Manager.NetworkPVPManager.DEL_ServerRespondedToOpponentRequest inDelegate)
        {
            delegateCallback = inDelegate;
            DoRequest(inRequest);
        }
        public void DoRequest(PVPgetOpponentRequest inRequest)
        {

            // This rewrites GetThisOpponent_UID on the caller's own request object. It becomes an
            // empty string when a random opponent is wanted, and otherwise the ID with the DISK
            // prefix.
            if (inRequest.GetRandomOpponent == true)
                inRequest.GetThisOpponent_UID = "";
            else
                inRequest.GetThisOpponent_UID = SocialTypes.PrependReturn(SocialType.DISK, inRequest.GetThisOpponent_UID);

            // An empty OPID is what the server receives for a random pick.
            RequestData = new GetOpponent() { OPID = inRequest.GetThisOpponent_UID};

  
            bool IsSuccesfullysent = SpringCommManager.Singleton.DoRequest<GetOpponentResponse>(RequestData, CallToDelegate, true);
            if (IsSuccesfullysent == false)
            {
                FendeMex.Network.PVP_Manager.PlayerPVPDataResponse _failResponse = new FendeMex.Network.PVP_Manager.PlayerPVPDataResponse() { errortype = FendeMex.Network.ServerRequestErrorType.NoInternet };
                delegateCallback(_failResponse);
            }
        }
        void CallToDelegate(object inResponse)
        {
            GetOpponentResponse _ServerResponse = inResponse as GetOpponentResponse;
            //
            // got to be the right packet
            //
            if (_ServerResponse == null)
            {
                FendeMex.Network.PVP_Manager.PlayerPVPDataResponse _failResponse = new FendeMex.Network.PVP_Manager.PlayerPVPDataResponse() { errortype = FendeMex.Network.ServerRequestErrorType.NoInternet};
                delegateCallback(_failResponse);
                return;
            }

            FendeMex.Network.PVP_Manager.PlayerPVPDataResponse _responses = new FendeMex.Network.PVP_Manager.PlayerPVPDataResponse() { errortype = FendeMex.Network.ServerRequestErrorType.NoError_EverythingIsGreat};
            
            _responses.Army = _ServerResponse.AD;
            // A missing army string is reported as empty, never null. NAME and INV are passed on
            // as they are, null included.
            if(_ServerResponse.AD == null)
            {
                _responses.Army = "";
            }
            _responses.InventoryStatus = _ServerResponse.INV;
            // The opponent ID comes back prefixed and is stripped before it reaches the caller.
            _responses.UID_OfThisEnemy = SocialTypes.StripPrepend(_ServerResponse.ID);
            _responses.DisplayName = _ServerResponse.NAME;
            delegateCallback(_responses);

        }
    }
}
