/*
 * Handles inbox messages pushed by the server rather than requested. The constructor sets
 * PushInboxResponse as the processor's data type. OnHandlePush turns each PixPackage into a typed
 * message using its label and JSON body, then passes the list to the message manager's delegate
 * together with the player.
 */
using System.Collections.Generic;
using Android.Runtime;
using Spring.Comms.Core.PushProcessors;
using Spring.Comms;
using Newtonsoft.Json;

namespace FendeMex.Server
{
    [Preserve(AllMembers = true)]
    public class PushInboxResponse : DataPacket
    {
        public List<PixPackage> PMSG { get; set; } // * PixpackageArray(s) open me on the client
        public List<Spring.Comms.Request.MSGStatus> MST { get; set; } // * MSG state list
    };


    class PushGetInbox_Processor : BasePushProcessor
    {
        Player Player;
        GetInbox RequestData;
        FendeMex.Network.Message_Manager.MessageManager.DEL_ServerRespondedToMessageRequest delegateCallback;

        public PushGetInbox_Processor(FendeMex.Network.Message_Manager.MessageManager.DEL_ServerRespondedToMessageRequest inDelegate, Player _player)
        {
            // Names PushInboxResponse as this processor's data type, matching the cast in
            // OnHandlePush.
            DataSerialzeType = typeof(PushInboxResponse);
            this.Player = _player;
            delegateCallback = inDelegate;
        }


        /// <summary>
        /// Picks the target type from the label in PLOH and deserializes PLO as JSON with Json.NET.
        /// Two labels are known; any other label, including null, returns null.
        /// </summary>
        public FendeMex.Network.MessageBase GetMessageBase(PixPackage inPackage)
        {
            string PixPackageLabel = inPackage.PLOH;
            FendeMex.Network.MessageBase _thisMessageBase = null;
            if (PixPackageLabel == "Message_LostRelic")
                _thisMessageBase = JsonConvert.DeserializeObject<Network.Messages.MessageTypes.Message_LostRelic>(inPackage.PLO);
            else if (PixPackageLabel == "MessageBase_GiftThings")
                _thisMessageBase = JsonConvert.DeserializeObject<Network.Messages.MessageTypes.MessageBase_GiftThings>(inPackage.PLO);

            return _thisMessageBase;
        }


        public override void OnHandlePush(object inResponse)
        {
            // The cast is to PushInboxResponse, the type set as DataSerialzeType;
            // anything that does not cast is reported as NoInternet.
            PushInboxResponse _ServerResponse = inResponse as PushInboxResponse;
            //
            // got to be the right packet
            //
            if (_ServerResponse == null)
            {
                // The error response carries a null message list.
                FendeMex.Network.MessageResponse _Response = new FendeMex.Network.MessageResponse(null, FendeMex.Network.ServerRequestErrorType.NoInternet);
                delegateCallback(_Response, Player);
                return;
            }
            //
            // Create all of our messages from our pixpackages
            //
            List<FendeMex.Network.MessageBase> _messages = new List<FendeMex.Network.MessageBase>();
            // A null PMSG yields a success with an empty list. Packages with unknown labels are
            // dropped rather than reported.
            if (_ServerResponse.PMSG != null)
            {
                foreach (PixPackage package in _ServerResponse.PMSG)
                {
                    FendeMex.Network.MessageBase _MESG = GetMessageBase(package);
                    if (_MESG != null)
                        _messages.Add(_MESG);
                }
            }
            //
            // pass and send back to delegate
            //
            FendeMex.Network.MessageResponse _delegateResponse = new FendeMex.Network.MessageResponse(_messages, FendeMex.Network.ServerRequestErrorType.NoError_EverythingIsGreat);
            delegateCallback(_delegateResponse, Player);

        }

    }
}
