using System;

namespace FendeMex.Network
{
    public class MessagePayload
    {
        //this to be added to messages already retrieved and not seen
        public string MessageUID;

        public MessagePayload(NETWORKMESSAGETYPE _mesagetype, string _Message, string _MessageUID_IfNeeded)
        {

        }
    }

    class MessageRequest
    {
        public int BuildNumber;
        public string MainUID;
        public Spring.Comms.SocialType socialtype;

        /// <summary>
        /// SocialType values not listed below give null.
        /// </summary>
        internal static string GetSocialTypeToString(Spring.Comms.SocialType socialtype)
        {
            string DeterminedString = "None";

            switch (socialtype)
            {
                case Spring.Comms.SocialType.Selvanex:
                    return "Selvanex";

                case Spring.Comms.SocialType.Facebook:
                    return "Facebook";

                case Spring.Comms.SocialType.LocalGUID:
                    return "Local GUID";

                case Spring.Comms.SocialType.PhoneNumber:
                    return "Phone NUmber";

                default:
                    return null;
            }
        }

        public MessageRequest(int _BuildNumber, string _MainUID, Spring.Comms.SocialType _socialtype)
        {
            BuildNumber = _BuildNumber;
            MainUID = _MainUID;
            socialtype = _socialtype;
        }
    }

    class MessageResponse
    {
        //Now sending back the error type sso we can try the message to system in 2 minutes if there's a problem
        public System.Collections.Generic.List<MessageBase> messages;
        public ServerRequestErrorType errortype;

        public MessageResponse(System.Collections.Generic.List<MessageBase> _messages, ServerRequestErrorType _errortype)
        {
            messages = _messages;
            errortype = _errortype;
        }
    }


    /// <summary>
    /// IsChecking allows only one request at a time. Each reply schedules the next check according
    /// to its outcome.
    /// </summary>
    class MessageSystem
    {
        DateTime TimeOfLastCheck;

        //This is used for update and also to signify that there was something in the last reponse
        bool HasCheckedForMessage;

        //This is to signify that we are waiting for a response
        bool IsChecking;

        //This is a psuedo value when no internet is avaiable
        ServerRequestErrorType errortype;
        /// <summary>
        /// This starts at DateTime.MinValue, so the timed condition is already true before any
        /// reply. IsChecking, set in DoCheck, is what stops a second call in the same update.
        /// </summary>
        DateTime TimeOfNextCheck;

        public MessageSystem()
        {

            errortype = ServerRequestErrorType.NoError_EverythingIsGreat;
        }

        public void UpdateMessageSystem(Player player)
        {
            //check if we have any messages, and if we have scanned for any

            //This is called as soon as the player entity is loaded
            if (!HasCheckedForMessage && !IsChecking)
            {
                //We need to pull down ALL teh messages the player doesnt have, just in case they've been offline when teh stuff is put in
                DoCheck(player);
            }

            //WE ALSO NEED TO BE CHECKING EVERY 60 MINUTES
            if (!IsChecking && DateTime.UtcNow > TimeOfNextCheck)
            {
                DoCheck(player);
            }
        }

        private void DoCheck(Player player)
        {
            // The next check is scheduled from the time the request was sent, not from when the
            // reply arrives.
            TimeOfLastCheck = DateTime.UtcNow;
            // Set before sending, so a reply delivered during the call clears it rather than being
            // overwritten afterwards.
            IsChecking = true;
            Social.Social_ID_Pair bestsociocaldata = player.socialData.GetBestSocialID();

            MessageRequest request = new MessageRequest(Game1.VersionNumber, bestsociocaldata.Social_UID, bestsociocaldata.socialsignintype);

            EGGONE_MOVETHISTOWHEREEVERITNEEDSTOBE(request, SeverRespondedToRequest);
        }

        public void EGGONE_MOVETHISTOWHEREEVERITNEEDSTOBE(MessageRequest request, DEL_SeverRespondedToRequest indelegate)
        {
        }

        public delegate void DEL_SeverRespondedToRequest(MessageResponse messageresponse);

        public void SeverRespondedToRequest(MessageResponse messageresponse)
        {
            IsChecking = false;
            // This is set even on error, so the startup check never repeats. Retries depend on
            // TimeOfNextCheck alone.
            HasCheckedForMessage = true;

            if (messageresponse.errortype != ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                errortype = messageresponse.errortype;

                if (errortype == ServerRequestErrorType.NoInternet)
                {
                    //we need to keep trying
                    TimeOfNextCheck = TimeOfLastCheck.AddMinutes(1);
                }
                else
                {
                    TimeOfNextCheck = TimeOfLastCheck.AddMinutes(NetworkDataVariables.MinutesToWaitIfServerTimedOut);
                }
            }
            else
            {
                TimeOfNextCheck = TimeOfLastCheck.AddMinutes(60);
            }
        }

    }

    class MessageBase
    {
        public NETWORKMESSAGETYPE messagetype;
        public System.Collections.Generic.List<string> Message_DisplayTextForUser;

        public MessageBase()
        {

        }
    }
}
