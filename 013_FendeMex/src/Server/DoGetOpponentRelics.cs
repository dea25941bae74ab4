using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System.Collections.Generic;
using Spring.Comms;
using FendeMex.Network.PVP;
#if PIX_ANDROID
using Com.Belvolia.Vikings_pixwrapper;
using Android.Util;


#else
#endif

namespace FendeMex.Server
{
    [Android.Runtime.Preserve(AllMembers = true)]
    public class GetOpponentRelics : Spring.Comms.DataPacket
    {
        public string PID { get; set; }
    }

    [Android.Runtime.Preserve(AllMembers = true)]
    public class GetOpponentRelicsResponse : Spring.Comms.DataPacket
    {
        public List<PixPackage> PMSG { get; set; }
        public List<Spring.Comms.Request.MSGStatus> MST { get; set; }
    }

    class DoGetOpponentRelics
    {

        Player Player;
        GetInbox RequestData;
        Network.PVP.RelicStatusManager.Del_ServerRespondedToRelicRequest delegateCallback;
        

        public DoGetOpponentRelics(Network.PVP.GetRelicStatusRequest inRequest,Network.PVP.RelicStatusManager.Del_ServerRespondedToRelicRequest inDelegate,  Player _player = null)
        {
            this.Player = _player;
            delegateCallback = inDelegate;
          
            DoRequest(inRequest);
        }

        public void DoRequest(Network.PVP.GetRelicStatusRequest inRequest)
        {
            bool uidwasfoundforfbinciherersi;
            string uidstring = Player.socialData.GetThisUID(Spring.Comms.SocialType.Facebook, out uidwasfoundforfbinciherersi);

            if (!uidwasfoundforfbinciherersi)
            {
               Network.PVP.GetRelicStatusResponse NoResponsecuzOsNoInternetProblem = new Network.PVP.GetRelicStatusResponse(null);
               delegateCallback(NoResponsecuzOsNoInternetProblem);
               return;

            }
            GetInbox initialrequestdata = new GetInbox() { PID = uidstring };
            RequestData = initialrequestdata;
            
            bool outdidrequest = SpringCommManager.Singleton.DoRequest<GetInboxResponse>(RequestData, CallToDelegate, true);
				
            if (!outdidrequest)
            {
                Network.PVP.GetRelicStatusResponse NoResponsecuzOsNoInternetProblem = new Network.PVP.GetRelicStatusResponse(null);
                delegateCallback(NoResponsecuzOsNoInternetProblem);
            }
        }

        void CallToDelegate(object inResponse)
        {
            GetInboxResponse CastResponse = inResponse as GetInboxResponse;
            if (CastResponse == null)
            {
                Network.PVP.GetRelicStatusResponse NoResponsecuzOsNoInternetProblem = new Network.PVP.GetRelicStatusResponse(null);
                delegateCallback(NoResponsecuzOsNoInternetProblem);
            }
            else
            {

                Network.PVP.GetRelicStatusResponse SendingResponseBackToStatusMan = new Network.PVP.GetRelicStatusResponse(null);
                delegateCallback(SendingResponseBackToStatusMan);

            }
        }//end of callback


    }
}
