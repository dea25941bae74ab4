using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System.Collections.Generic;
using Spring.Comms;
using FendeMex.Network;
using FendeMex.Network.PVP;
#if PIX_ANDROID
using Com.Belvolia.Vikings_pixwrapper;
using Android.Util;


#else
#endif

namespace FendeMex.Server
{
    [Android.Runtime.Preserve(AllMembers = true)]
    public class UpdateRelics : Spring.Comms.DataPacket
    {
        public string PID { get; set; }
    }

    [Android.Runtime.Preserve(AllMembers = true)]
    public class UpdateRelicsResponse : Spring.Comms.DataPacket
    {
        public List<PixPackage> PMSG { get; set; }
        public List<Spring.Comms.Request.MSGStatus> MST { get; set; }
    }

    class DoUpdateRelics
    {

        Player Player;
        Network.PVP.RelicStatusManager.DEL_UploadCurrentRelicStatusResponse delegateCallback; 
        
        public DoUpdateRelics(Network.PVP.UploadCurrentRelicStatusRequest inRequest,Network.PVP.RelicStatusManager.DEL_UploadCurrentRelicStatusResponse inDelegate, Player _player)
        {
            this.Player = _player;
            delegateCallback = inDelegate;
            DoRequest(inRequest);
        }

        public void DoRequest(Network.PVP.UploadCurrentRelicStatusRequest inRequest)
        {
            bool uidwasfoundforfbinciherersi;
            string uidstring = Player.socialData.GetThisUID(Spring.Comms.SocialType.Facebook, out uidwasfoundforfbinciherersi);

            if (!uidwasfoundforfbinciherersi)
            {
                Network.PVP.UploadCurrentRelicStatusResponse badUidresponse = new UploadCurrentRelicStatusResponse(ServerRequestErrorType.NoInternet);
                delegateCallback(badUidresponse,Player);
                return;

            }
            UpdateRelics initialrequestdata = new UpdateRelics() { PID = uidstring };
            
            bool outdidrequest = SpringCommManager.Singleton.DoRequest<UpdateRelicsResponse>(initialrequestdata, CallToDelegate, true);
				
            if (!outdidrequest)
            {

                Network.PVP.UploadCurrentRelicStatusResponse NoInintenet = new UploadCurrentRelicStatusResponse(ServerRequestErrorType.NoInternet);
                delegateCallback(NoInintenet,Player);
            }
        }

        void CallToDelegate(object inResponse)
        {
            UpdateRelicsResponse CastResponse = inResponse as UpdateRelicsResponse;
            if (CastResponse == null)
            {
                Network.PVP.UploadCurrentRelicStatusResponse badresponse = new UploadCurrentRelicStatusResponse(ServerRequestErrorType.NoInternet);
                delegateCallback(badresponse,Player);
            }
            else
            {
                Network.PVP.UploadCurrentRelicStatusResponse responsetogive = new UploadCurrentRelicStatusResponse(ServerRequestErrorType.NoError_EverythingIsGreat);
                delegateCallback(responsetogive, Player);
            }
        }//end of callback


    }
}
