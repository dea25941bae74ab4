/*
 * Message typed NETWORKMESSAGETYPE.None that carries a new display name in NDNm, alongside a
 * heading and the caller's text list stored by reference.
 */
using System.Collections.Generic;

namespace FendeMex.Network.Messages.MessageTypes
{
    class Message_Dev_SetDisplayName : MessageBase //DEV
    {

        public string NDNm;
        public string Heading;
        public Message_Dev_SetDisplayName(List<string> TextToShow, string _Heading, string DisplayName)// Triggered form Message Request
        {
            NDNm = DisplayName;
            Heading = _Heading;
            messagetype = NETWORKMESSAGETYPE.None;
            Message_DisplayTextForUser = TextToShow;
        }
        
    }
}
