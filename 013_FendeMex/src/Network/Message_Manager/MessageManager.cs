/*
 * Runs the client's server messaging from repeated calls to UpdateMessageManager. The constructor
 * registers this object for socket, session and login callbacks, routes inbox pushes to
 * ServerRespondedToMessageRequest, and creates a LogInManager whose access token is later copied
 * into the player's social data. While a session is connected, one flag,
 * IsCurrentlySendingMessage_Or_Polling, allows one action at a time. Once login has succeeded, a
 * server status request takes priority until a Message_Serverstatus reply arrives. Otherwise
 * queued outgoing messages are sent one per update and the inbox is polled every
 * MinutesBetweenPollingInbox minutes. Each response handler clears the flag, which lets the next
 * update act again.
 */
using System;
using System.Linq;
using FendeMex.Network.Social;
using Spring.Comms.Interface;
using FendeMex.Network.Messages;

namespace FendeMex.Network.Message_Manager
{
    class MessageManager : SpringTCPSocketInterface, SpringSessionInteface, SpringLoginInteface 
    {
        /// <summary>
        /// Shared by every instance. A poll starts once the time passes TimeLastRequested plus this
        /// many minutes: a poll started at t makes the next one due on the first update after t+2
        /// min.
        /// </summary>
        internal static int MinutesBetweenPollingInbox = 2;


        /// <summary>
        /// Start time of the last inbox poll. It is set when a poll begins, not when its reply
        /// arrives, and it is seeded in the constructor so the first poll waits a full interval.
        /// </summary>
        private DateTime TimeLastRequested;
        private DateTime TimeLastServerStatusRequested;

        private LogInManager loginmanager;


        private Player RefOf_Player_MustBeReplacedOnLoadOrCloudLoad;

        bool sent = false;


        /// <summary>
        /// Single in-flight guard. It is set when a status request, send or poll starts and cleared
        /// by the response handlers, so UpdateMessageManager starts nothing new until a handler has
        /// run.
        /// </summary>
        bool IsCurrentlySendingMessage_Or_Polling;

        private bool HasLoggedIn;

        /// <summary>
        /// Set when a Message_Serverstatus arrives in ServerRespondedToMessageRequest. While it is
        /// false after login, every free update sends another status request instead of sending or
        /// polling.
        /// </summary>
        private bool HasGotFirstStatusFromServer;   // so future status requests don't worry about this

        
        public delegate void DEL_ServerRespondedToMessageRequest(MessageResponse messageresponse, Player player);
        public delegate void DEL_ServerRespondedToSendMessage(Player player, Network.Messages.SendMessageResponse sendmessageresponse, string UIDOfMessage);
       
        public MessageManager(Player player)
        {
            // Inbox pushes go to ServerRespondedToMessageRequest with this player, the same
            // handler that receives status and poll replies.
            Spring.Comms.Core.PushProcessors.PushProcessorManager.Singleton.RegisterPushProcessor<FendeMex.Server.PushGetInbox_Processor>(new FendeMex.Server.PushGetInbox_Processor(ServerRespondedToMessageRequest, player));

            HasLoggedIn = false;

            IsCurrentlySendingMessage_Or_Polling = false;
            // These registrations let LoginSucceded set HasLoggedIn later, which enables the
            // status request branch.
            Spring.Comms.SpringCommManager.Singleton.AddClientSpringComTCPSocketInterface(this);    // Put here!
            Spring.Comms.SpringCommManager.Singleton.AddClientSpringComSessionInterface(this);
            Spring.Comms.SpringCommManager.Singleton.AddClientSpringComLoginInterface(this);
            bool foo;
            TimeLastRequested = Game1.timemanager.GetDateTimeNow(out foo);
            RefOf_Player_MustBeReplacedOnLoadOrCloudLoad = player;

            loginmanager = new LogInManager(player);
        }


        /// <summary>
        /// Marks the manager busy before building the request, so no send or poll starts in the
        /// meantime. The request uses the player's best social ID pair, and
        /// ServerRespondedToMessageRequest is passed as the callback that clears the flag.
        /// </summary>
        void DoServerStatusRequest(Player player)
        {
            IsCurrentlySendingMessage_Or_Polling = true;


            bool foo;
            TimeLastServerStatusRequested = Game1.timemanager.GetDateTimeNow(out foo);

            // Setup Request
            Social.Social_ID_Pair bestsocialidpair = player.socialData.GetBestSocialID();
            Network.Messages.GetGameStateFromServerRequest serverrequest = new GetGameStateFromServerRequest(bestsocialidpair .socialsignintype, bestsocialidpair.Social_UID);

            // Start up the error checker
            Server.DoGetServerVersion Getserverversion = new Server.DoGetServerVersion(serverrequest, ServerRespondedToMessageRequest,player);
        }

        /// <summary>
        /// Each call starts at most one network action: the status request, one queued send, or one
        /// inbox poll. When no session is connected, only the access token copy runs.
        /// </summary>
        public void UpdateMessageManager(Player player)
        {
            // We don't always have the access token when we create the message manager.
            if (loginmanager.HasAccessToken)
            {
                // The token is copied once and the LogInManager flag is cleared, so the player is
                // saved only when a new token arrives and not on every update.
                player.socialData.AccessToken = loginmanager.AccessToken;
                loginmanager.HasAccessToken = false;
                player.SaveThisPlayer();
            }

            if (Spring.Comms.SpringCommManager.Singleton.IsSessionConnected) // don't do anything unless a successful connection was established
            {
                if (IsCurrentlySendingMessage_Or_Polling == false)
                {
                    // Before LoginSucceded fires, HasLoggedIn is false, so this is skipped and the
                    // send/poll branch runs. After login, status requests repeat until a
                    // Message_Serverstatus arrives.
                    if (HasLoggedIn && HasGotFirstStatusFromServer == false)// send off a status request
                    {
                        DoServerStatusRequest(player);
                    }
                    else
                    {
                        if (player.playermessagemanager.messagesToSend.Count > 0) // if we have any messagesto send
                        {
                            // Only the first message not already sending is started. The break
                            // keeps it to one send per update, and the busy flag then holds back
                            // the rest until the reply.
                            for (int g = 0; g < player.playermessagemanager.messagesToSend.Count; g++) // go through them all in the stack
                            {
                                if (player.playermessagemanager.messagesToSend[g].IsSending == false) // if the messag isn't currently sending, send it
                                {
                                    SendMessageToOtherUser(player.playermessagemanager.messagesToSend[g], player); // we treat it like an independent function from polling the inbox.
                                    break;
                                }
                                // else, wait and weee if its still not
                            }
                        }

                        bool foo;

                        DateTime MessagePollDue = TimeLastRequested.AddMinutes(MinutesBetweenPollingInbox);
                        DateTime NowIs = Game1.timemanager.GetDateTimeNow(out foo);

                        // The comparison is strict, so a poll starts on the first update after the
                        // due time, not at it.
                        if (NowIs > MessagePollDue)
                        {
                            // This check is needed even after the outer one, because a send
                            // started above in this same call has already set the flag, and the
                            // poll then waits for a later update.
                            if (IsCurrentlySendingMessage_Or_Polling == false) // don't request a new messages if a packet is already pending
                            {
                                IsCurrentlySendingMessage_Or_Polling = true;
                                bool tmp;
                                string MyVikingUID = player.socialData.GetThisUID(Spring.Comms.SocialType.VIKINGS_DEV_SOCIAL_SYSTEM_REPLACEMENT, out tmp);
                                // The interval is timed from the start of this poll, not from its
                                // reply.
                                TimeLastRequested = Game1.timemanager.GetDateTimeNow(out foo);
                                Network.Messages.PollInboxRequest PollInBOx = new PollInboxRequest(MyVikingUID);
                                // The reply is routed to ServerRespondedToMessageRequest, not to
                                // ServerRespondedToPollInbox.
                                Server.DoGetInbox sadf = new Server.DoGetInbox(PollInBOx, ServerRespondedToMessageRequest, player);
                            }
                        }
                    }
                }
            }
        }

        // Looks like its to early to get the social/game state request from the server.
        private void MakeNewRequest(Player player)
        {   // Make a new request
            Social.Social_ID_Pair bestsocialidpair = player.socialData.GetBestSocialID();
            MessageRequest messagerequest = new MessageRequest(Game1.VersionNumber, bestsocialidpair.Social_UID, bestsocialidpair.socialsignintype);
            SERVERREQUESTFORMESSAGE(messagerequest, player, ServerRespondedToMessageRequest);
        }

       
        private void SERVERREQUESTFORMESSAGE(MessageRequest messagerequest, Player player, DEL_ServerRespondedToMessageRequest outdelegate)
        {
        }

        /// <summary>
        /// Handles status, poll and pushed inbox replies. On success each message is queued for
        /// display in order, and any Message_Serverstatus among them ends the start-up status
        /// requests. On error the messages are ignored. The busy flag is cleared either way, so the
        /// next update can act.
        /// </summary>
        public void ServerRespondedToMessageRequest(MessageResponse messageresponse, Player player)
        {
            if (messageresponse.errortype == ServerRequestErrorType.NoError_EverythingIsGreat)
            {

                for (int i = 0; i < messageresponse.messages.Count; i++)
                {
                    if (messageresponse.messages[i] is Network.Messages.MessageTypes.Message_Serverstatus)
                    {
                        HasGotFirstStatusFromServer = true;
                    }

                    MessageDisplaySystem.PendingMessages.AddNewmessage(messageresponse.messages[i],player);
                }       
            }

            IsCurrentlySendingMessage_Or_Polling = false;
        }

        private void EGGONE_POLLINBOX()
        {
            PollINboxResponse pollinboxresp = new PollINboxResponse(ServerRequestErrorType.PollInbox_NoNewMessages, null);
            
        }

        /// <summary>
        /// Works like ServerRespondedToMessageRequest, but drops Message_PVPGameResult entries
        /// while the first boat in playerboatdata has fewer than 2 seats built. Other messages are
        /// queued for display, and the busy flag is cleared on success or error.
        /// </summary>
        public void ServerRespondedToPollInbox(Network.Messages.PollINboxResponse repsonse, Player player)
        {
            if (repsonse.error == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
               for (int i = 0; i < repsonse.messages.Count; i++)
                {
                    if (player.boatdatamanager.playerboatdata[0].SeatsBuilt < 2) // can't fight with just one boat
                    {
                        if (repsonse.messages[i] is Network.Messages.MessageTypes.Message_PVPGameResult)
                        {
                            continue;
                        }
                    }
                   

                    MessageDisplaySystem.PendingMessages.AddNewmessage(repsonse.messages[i], player);
                }
            }

            IsCurrentlySendingMessage_Or_Polling = false;
        }

        /// <summary>
        /// Stamps TimeSent and sets IsSending before the request, so the loop in
        /// UpdateMessageManager skips this message. Only the recipient ID goes into the request;
        /// the message object is passed along so the reply can name its UID.
        /// </summary>
        private void SendMessageToOtherUser(SendableMessage messagetosend, Player player)
        {
            IsCurrentlySendingMessage_Or_Polling = true;

            bool foo;
            messagetosend.TimeSent = Game1.timemanager.GetDateTimeNow(out foo);
            messagetosend.IsSending = true; // so we don't send it twice
            
            Network.Messages.SendMessageRequest sendthemessage = new SendMessageRequest(messagetosend.VikingsIDToSendMessageTo);
            Server.DoSendMessage sadg = new Server.DoSendMessage(sendthemessage, ServerRespondedToSendMessageToOtherUser,player,messagetosend);
        }

        /// <summary>
        /// On success, removes the queued message whose UID matches, searching from the end and
        /// taking the first match; an unmatched UID removes nothing. On failure, resets IsSending
        /// on every queued message so all become eligible again, and the next update resends the
        /// first of them.
        /// </summary>
        public void ServerRespondedToSendMessageToOtherUser(Player player,Network.Messages.SendMessageResponse sendmessageresponse, string UIDOfMessage)
        {
            if (sendmessageresponse.errortype == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                bool fof=false;
                for (int k = player.playermessagemanager.messagesToSend.Count-1; k > -1; k--) // go through backwards - its quicker
                {
                    if (player.playermessagemanager.messagesToSend[k].UID == UIDOfMessage)
                    {
                        player.playermessagemanager.messagesToSend.RemoveAt(k); 
                        fof=true;
                        break;
                    }
                }
            }
            else
            {
                for (int h = player.playermessagemanager.messagesToSend.Count - 1; h > -1; h--)
                {
                    player.playermessagemanager.messagesToSend[h].IsSending = false;
                }
            }

            IsCurrentlySendingMessage_Or_Polling = false;
        }

        /// <summary>
        /// Builds a NoError_EverythingIsGreat response and hands it straight to outdelegate without
        /// reading messagerequest, so the callback runs inside this call.
        /// </summary>
        public void EGG_MOVE_SendMessageDrectlyToAnotherPlayer(Network.Messages.SendMessageRequest messagerequest, DEL_ServerRespondedToSendMessage outdelegate, Player player, string UIDOFMessage)
        {
            Network.Messages.SendMessageResponse whateevs = new Network.Messages.SendMessageResponse(ServerRequestErrorType.NoError_EverythingIsGreat);
            outdelegate(player, whateevs,UIDOFMessage);
        }


        void SpringTCPSocketInterface.Connected()
        {
            
        }

        void SpringTCPSocketInterface.Disconnected()
        {

        }

        void SpringTCPSocketInterface.FailedConnection()
        {

        }

        void SpringSessionInteface.SessionConnected()
        {
        }

        void SpringSessionInteface.SessionDisconnected()
        {
        }

        void SpringLoginInteface.LoginSucceded(Spring.Comms.Request.LoginResponse inResponse)
        {
            // Enables the start-up status request branch in UpdateMessageManager.
            HasLoggedIn = true;
        }

        void SpringLoginInteface.LoginFailed(Spring.Comms.ErrorDataPacket inErrorDataPacket)
        {

        }
    }
}
