/*
 * Fetches the player's inbox and hands it back as typed messages. DoRequest builds a GetInbox
 * packet with the player's prefixed TinyVikings id and sends it through SpringCommManager. When
 * the reply arrives, CallToDelegate passes each package to GetMessageBase, which picks a message
 * type from the PLOH header string and deserializes the JSON in PLO. Both error and success
 * results go to delegateCallback together with the player. A failure found before sending reports
 * NoInternet right away, inside the constructor call.
 */
using System.Collections.Generic;
using Spring.Comms;
using Spring.Comms.Request;
using Spring.Comms.Errors;
using FendeMex.Network;
using FendeMex.Network.Message_Manager;
using FendeMex.Network.Messages;
using FendeMex.Network.Messages.MessageTypes;
using Newtonsoft.Json;

namespace FendeMex.Server
{
    class DoGetInbox
    {
        /// <summary>
        /// Receives both success and failure results for this request, always paired with the
        /// stored Player.
        /// </summary>
        MessageManager.DEL_ServerRespondedToMessageRequest delegateCallback;
        Player Player;
        GetInbox RequestData;

        /// <summary>
        /// The request is sent from the constructor, so a synchronous failure reaches the delegate
        /// before the constructor returns and the caller must be ready for that.
        /// </summary>
        public DoGetInbox(PollInboxRequest inRequest, MessageManager.DEL_ServerRespondedToMessageRequest inDelegate, Player _player)
        {
            this.Player = _player;
                delegateCallback = inDelegate;
                DoRequest(inRequest);
        
        }

        public void DoRequest(PollInboxRequest inRequest)
        {
            bool success;
            
            // PrependReturn runs before the lookup result is checked. When no TinyVikings id is
            // known, the prefixed value is discarded and NoInternet is reported without contacting
            // the server.
            string VUID = SocialTypes.PrependReturn(SocialType.TinyVikings, Player.socialData.GetThisUID(SocialType.TinyVikings, out success));            
            if (!success)
            {
                MessageResponse rm = new MessageResponse(null, ServerRequestErrorType.NoInternet);
                delegateCallback(rm, Player);
                return;
            }
            
            GetInbox req = new GetInbox();
            req.PID = VUID;
            RequestData = req;
            // A false return means the request could not be sent. Otherwise the outcome arrives
            // later through CallToDelegate.
            bool valid = SpringCommManager.Singleton.DoRequest<GetInboxResponse>(req, CallToDelegate,true);

            if (!valid)
            {
                //WE ARE NOT CONNECTED, and should return no network response
                MessageResponse rm = new MessageResponse(null, ServerRequestErrorType.NoInternet);
                delegateCallback(rm, Player);
            }
        }

        /// <summary>
        /// Maps a package to a message object by comparing PLOH against fixed header strings. An
        /// unknown header leaves messageBase null, and CallToDelegate then drops the package. The
        /// strings match the runtime type names that DoSendMessage writes into PLOH, so renaming a
        /// message class changes the header it is sent with.
        /// </summary>
        public MessageBase GetMessageBase(PixPackage inPackage)
        {
            string messagetype = inPackage.PLOH;
            MessageBase messageBase = null;
	        if (messagetype == "Message_AddFriend")
	        {
                messageBase = JsonConvert.DeserializeObject<Message_AddFriend>(inPackage.PLO);
	        }
            else
            if (messagetype == "Message_ChangeSelvanexID")
            {
                messageBase = JsonConvert.DeserializeObject<Message_ChangeSelvanexID>(inPackage.PLO);
	        }
	        else
		    if (messagetype == "Message_ChangeVikingsIDr")
		    {
                messageBase = JsonConvert.DeserializeObject<Message_ChangeVikingsIDr>(inPackage.PLO);
		    }
		    else
		    if (messagetype == "Message_LostRelic")
		    {
                messageBase = JsonConvert.DeserializeObject<Message_LostRelic>(inPackage.PLO);
		    }
		    else
		    if (messagetype == "Message_NewVikingUID")
		    {
                messageBase = JsonConvert.DeserializeObject<Message_NewVikingUID>(inPackage.PLO);
		    }
		    else
            if (messagetype == "Message_PVPGameResult")
		    {
                messageBase = JsonConvert.DeserializeObject<Message_PVPGameResult>(inPackage.PLO);
		    }
		    else
		    if (messagetype == "Message_Serverstatus")
		    {
                messageBase = JsonConvert.DeserializeObject<Message_Serverstatus>(inPackage.PLO);
		    }
		    else
		    if (messagetype == "Message_SimpleRelicSmash")
		    {
                messageBase = JsonConvert.DeserializeObject<Message_SimpleRelicSmash>(inPackage.PLO);
		    }
		    else
		    if (messagetype == "Messasge_SmashReply" || messagetype == "Message_SmashReply")
		    {
                messageBase = JsonConvert.DeserializeObject<Message_SmashReply>(inPackage.PLO);
		    }
		    else
		    if (messagetype == "MessageBase_GeneralAnnouncement")
		    {
                messageBase = JsonConvert.DeserializeObject<MessageBase_GeneralAnnouncement>(inPackage.PLO);
		    }
		    else
		    if (messagetype == "MessageBase_GiftThings")
		    {
                messageBase = JsonConvert.DeserializeObject<MessageBase_GiftThings>(inPackage.PLO);
            }
		    else if (messagetype == "Message_Dev_SetDisplayName")
		    {
                messageBase = JsonConvert.DeserializeObject<Message_Dev_SetDisplayName>(inPackage.PLO);
		    }
		    else if (messagetype == "Message_GiveSS")
		    {
                messageBase = JsonConvert.DeserializeObject<Message_Dev_SetDisplayName>(inPackage.PLO);
		    }
            return messageBase;
        }

        void CallToDelegate(object inResponse)
        {
            GetInboxResponse response = inResponse as GetInboxResponse;

            // Anything that is not a GetInboxResponse, including a null reply, is reported as
            // NoInternet with no message list.
            if (response == null)
            {
                //WE ARE NOT CONNECTED, and should return no network response
                MessageResponse rm = new MessageResponse(null, ServerRequestErrorType.NoInternet);
                delegateCallback(rm, Player);
                return;
            }

            List<MessageBase> Messages = new List<MessageBase>();

            // A null PMSG is not an error. The caller receives an empty list marked as success.
            if (response.PMSG != null)
            {
                foreach (PixPackage pak in response.PMSG)
                    {
                    MessageBase mb = GetMessageBase(pak);
                    // Packages whose header matched nothing are skipped, so the list can be
                    // shorter than PMSG.
                    if (mb != null)
                        Messages.Add(mb);
                    }
            }

            MessageResponse rm2 = new MessageResponse(Messages, ServerRequestErrorType.NoError_EverythingIsGreat);
            delegateCallback(rm2, Player);
        }
    }
}
