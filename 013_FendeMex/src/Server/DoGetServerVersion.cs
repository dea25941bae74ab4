/*
 * Asks SpringCommManager for the region version of game code "LVK" under version name "SIN", then
 * reports it to delegateCallback as a Message_Serverstatus inside a MessageResponse. If the
 * request cannot be sent, the result carries NoInternet. If a reply arrives but is not a
 * Get_GameRegionVersionResponse, the result still reports success, with version 0.
 */
using System;
using System.Collections.Generic;
using FendeMex.Network;
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.Comms.Request;
using FendeMex.Network.Message_Manager;
using FendeMex.Network.Messages;
using FendeMex.Network.Messages.MessageTypes;

namespace FendeMex.Server
{
    class DoGetServerVersion
    {
        MessageManager.DEL_ServerRespondedToMessageRequest delegateCallback;
        Player Player;
        static string GameCode = "LVK";

        public DoGetServerVersion(GetGameStateFromServerRequest getserverstatusrequest, MessageManager.DEL_ServerRespondedToMessageRequest inDelegate, Player inPlayer)
        {
            delegateCallback = inDelegate;
            Player = inPlayer;
            DoRequest(getserverstatusrequest);
        }

        public void DoRequest(GetGameStateFromServerRequest getserverstatusrequest)
        {
            string versionName = "SIN";

            // A false return means nothing was sent, and the result is built immediately below.
            bool success = SpringCommManager.Singleton.GetGameRegionVersion(GameCode, versionName, CallToDelegate);
            if (!success)
            {
                //WE ARE NOT CONNECTED
                List<MessageBase> Messages = new List<MessageBase>();
                Message_Serverstatus statusmessage = new Message_Serverstatus();
                MessageResponse rm2 = new MessageResponse(Messages, ServerRequestErrorType.NoInternet);
                Messages.Add(statusmessage);
                delegateCallback(rm2, Player);
            }
        }

        void CallToDelegate(object inResponse)
        {
            Get_GameRegionVersionResponse response = inResponse as Get_GameRegionVersionResponse;
            List<MessageBase> Messages = new List<MessageBase>();

            Message_Serverstatus statusmessage = new Message_Serverstatus();
            // The error type is set to success before the reply is inspected, so a missing reply
            // shows up only as version number 0.
            MessageResponse resp = new MessageResponse(Messages, ServerRequestErrorType.NoError_EverythingIsGreat);

            if (response == null)
            {
                //WE ARE NOT CONNECTED
                statusmessage.VersionNumberForThisUsersRegionAndPlatform = 0;
            }
            else
            {
                // V arrives as a string, for example "12", which becomes 12. A non-numeric V makes
                // Int32.Parse throw before the delegate is called.
                statusmessage.VersionNumberForThisUsersRegionAndPlatform = (Int32.Parse(response.V));
            }
            Messages.Add(statusmessage);
            delegateCallback(resp, Player);
        }
    }
}
