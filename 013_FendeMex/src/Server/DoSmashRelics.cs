using System;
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
    public class SmashRelics : Spring.Comms.DataPacket
    {
        public string PID { get; set; }
    }

    [Android.Runtime.Preserve(AllMembers = true)]
    public class SmashRelicsResponse : Spring.Comms.DataPacket
    {
        public List<PixPackage> PMSG { get; set; }
        public List<Spring.Comms.Request.MSGStatus> MST { get; set; }
    }

    class DoSmashRelics
    {
        Player Player;
        SmashRelics RequestData;
        Network.PVP.RelicStatusManager.DEL_Relic_SmashedResponse delegateCallback;
        Boolean WasSmashedInRaceMode;
        int Wave;
        int Relic;
        String UIDOfOpponent;

        public DoSmashRelics(Network.PVP.DestroyRelicRequest inRequest,Network.PVP.RelicStatusManager.DEL_Relic_SmashedResponse inDelegate , Player _player,Boolean inWasSmashedInRaceMode)
        {
            WasSmashedInRaceMode = inWasSmashedInRaceMode;
            this.Player = _player;
            delegateCallback = inDelegate;
            Wave = inRequest.WaveToTakeRelicFrom;
            Relic = inRequest.RelicToDestroy;
            UIDOfOpponent = inRequest.UID_OFPersonWhoseRelicI_Will_Smash;


            DoRequest(inRequest);
        }

        public void DoRequest(Network.PVP.DestroyRelicRequest inRequest)
        {
            
            bool uidwasfoundforfbinciherersi;
            string uidstring = Player.socialData.GetThisUID(Spring.Comms.SocialType.Facebook, out uidwasfoundforfbinciherersi);

            if (!uidwasfoundforfbinciherersi)
            {
                // no internet error
                Network.PVP.DestroyRelicResponse destroyResponse = new DestroyRelicResponse() { errortype = ServerRequestErrorType.NoInternet};
                delegateCallback(destroyResponse,Player,Wave,Relic,WasSmashedInRaceMode,UIDOfOpponent);
                return;

            }
            SmashRelics initialrequestdata = new SmashRelics() { PID = uidstring };
            RequestData = initialrequestdata;
            
            bool outdidrequest = SpringCommManager.Singleton.DoRequest<SmashRelicsResponse>(RequestData, CallToDelegate, true);
				
            if (!outdidrequest)
            {
                // no internet error
                Network.PVP.DestroyRelicResponse destroyResponse = new DestroyRelicResponse() { errortype = ServerRequestErrorType.NoInternet };
                delegateCallback(destroyResponse, Player, Wave, Relic, WasSmashedInRaceMode, UIDOfOpponent);
            }
        }

        void CallToDelegate(object inResponse)
        {
            SmashRelicsResponse CastResponse = inResponse as SmashRelicsResponse;
            if (CastResponse == null)
            {

                Spring.Comms.ErrorDataPacket errorpacket = inResponse as ErrorDataPacket;
                // no internet error
                Network.PVP.DestroyRelicResponse destroyResponse = new DestroyRelicResponse() { errortype = ServerRequestErrorType.NoInternet };
                if (errorpacket != null)
                {
                    if (errorpacket.MsgHeadStacks[0] == "SMASHED_ALREADY")
                    {
                        destroyResponse.errortype = ServerRequestErrorType.RelicWasNotSmashed_SomeoneElseJustSMashedIt_TryAgain;
                    }
                }
                    
                delegateCallback(destroyResponse,Player,Wave,Relic,WasSmashedInRaceMode,UIDOfOpponent);
               
            }
            else
            {

                Network.PVP.DestroyRelicResponse destroyResponse = new DestroyRelicResponse() { errortype = ServerRequestErrorType.NoError_EverythingIsGreat };
                delegateCallback(destroyResponse,Player, Wave, Relic, WasSmashedInRaceMode, UIDOfOpponent);

            }
        }//end of callback


    }
}
