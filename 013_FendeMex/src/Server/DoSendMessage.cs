/*
 * Sends one message to one TinyVikings recipient as a server-processed package. DoRequest
 * serializes the message's messagebase to JSON in PLO, puts its runtime type name in PLOH, and
 * sends the package through SpringCommManager. CallToDelegate reports success only when the server
 * lists no failed recipients. Every result reaches delegateCallback along with MsgID, so the
 * caller can tell which message it belongs to.
 */
using System.Collections.Generic;
using FendeMex.Network;
using Spring.Comms;
using Spring.Comms.Request;
using FendeMex.Network.Message_Manager;
using FendeMex.Network.Messages;
using Newtonsoft.Json;

namespace FendeMex.Server
{
    class DoSendMessage
    {
        MessageManager.DEL_ServerRespondedToSendMessage delegateCallback;
        Player Player;

        /// <summary>
        /// The message's UID. It is used as the package id and passed back with every callback.
        /// </summary>
        string MsgID;
        SendableMessage MsgToSend;
        SendMessageRequest ClientRequest;

        public DoSendMessage(SendMessageRequest inRequest, MessageManager.DEL_ServerRespondedToSendMessage inDelegate, Player inPlayer, SendableMessage sendableMsg)
        {
            MsgID = sendableMsg.UID;
            delegateCallback = inDelegate;
            Player = inPlayer;
            MsgToSend = sendableMsg;
            DoRequest(inRequest);
        }

        public void DoRequest(SendMessageRequest inRequest)
        {
            ClientRequest = inRequest;

            var Recipients = new List<string>();
            // Exactly one recipient is sent, as a prefixed TinyVikings id.
            Recipients.Add(SocialTypes.PrependReturn(SocialType.TinyVikings, MsgToSend.VikingsIDToSendMessageTo));

            //build package
            bool success;
            // When the sender's own TinyVikings id is unknown, nothing is sent and NoInternet is
            // reported.
            string VID = SocialTypes.PrependReturn(SocialType.TinyVikings, Player.socialData.GetThisUID(SocialType.TinyVikings,out success));
            if (!success)
            {
                //WE ARE NOT CONNECTED, and should return no network response
                SendMessageResponse mm = new SendMessageResponse(ServerRequestErrorType.NoInternet);
                delegateCallback(Player, mm, MsgID);
                return;
            }

            PixPackage bpak = new PixPackage();
            bpak.PPID = MsgID;
            bpak.SID = VID;
            // The header is the bare class name, for example "Message_AddFriend".
            // DoGetInbox.GetMessageBase must list it, or receivers drop the message.
            var PLOH = MsgToSend.messagebase.GetType().Name.ToString();

            var PLO = JsonConvert.SerializeObject(MsgToSend.messagebase);

            bpak.PLOH = PLOH;
            bpak.PLO = PLO;

            // The package type is fixed to "LVK_MSG" for every message.
            bpak.PT = "LVK_MSG";

            bool validrequest = SpringCommManager.Singleton.SendServerProcessedPackage(Recipients, bpak, CallToDelegate);
            if (!validrequest)
            {
                //WE ARE NOT CONNECTED, and should return no network response
                SendMessageResponse mm = new SendMessageResponse(ServerRequestErrorType.NoInternet);
                delegateCallback(Player, mm, MsgID);
            }
        }

        void CallToDelegate(object inResponse)
        {
            SendPixBoxPackageResponse response = inResponse as SendPixBoxPackageResponse;

            if (response == null)
            {
                SendMessageResponse mm = new SendMessageResponse(ServerRequestErrorType.NoInternet);
                delegateCallback(Player, mm, MsgID);
                return;
            }

            bool HasREFail = false;
            // REFAIL lists recipients the server could not deliver to. They are stripped in place,
            // but only the count affects the result.
            if (response.REFAIL != null)
            {
                HasREFail = response.REFAIL.Count > 0;
                for (int i = 0; i < response.REFAIL.Count; i++)
                {
                    response.REFAIL[i] = SocialTypes.StripPrepend(response.REFAIL[i]);
                }
            }

            // With one recipient, any failure means the message did not arrive, and it is reported
            // as NoInternet.
            if (HasREFail)
            {
                SendMessageResponse mm = new SendMessageResponse(ServerRequestErrorType.NoInternet);
                delegateCallback(Player, mm, MsgID);
                return;
            }
            else
            {
                //we got confirmation from the server here, that the message was delivered to its reference node, meaning, the users effected have said they were recieved.
                SendMessageResponse mm = new SendMessageResponse(ServerRequestErrorType.NoError_EverythingIsGreat);
                delegateCallback(Player, mm, MsgID);
                return;
            }
        }
    }
}
