/*
 * General error message typed GeneralNotification, like MessageBase_GeneralAnnouncement. It adds
 * ErrorSTring to the heading and text, so a handler switching on messagetype alone cannot tell the
 * two apart.
 */
using System.Collections.Generic;

namespace FendeMex.Network.Messages.MessageTypes
{
    class Message_Error_General : MessageBase
    {
        public string Heading;
        public string ErrorSTring;
            
            public Message_Error_General(List<string> TextToShow, string _Heading,string _ErrorSTring)// Triggered form Message Request
            {
                ErrorSTring = _ErrorSTring;
                Heading = _Heading;
                messagetype = NETWORKMESSAGETYPE.GeneralNotification;
                Message_DisplayTextForUser = TextToShow;
            }
            
    }
}
