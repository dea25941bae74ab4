/*
 * Announcement message typed GeneralNotification. It keeps the caller's TextToShow list itself,
 * not a copy, alongside a Heading.
 */
using System.Collections.Generic;

namespace FendeMex.Network.Messages.MessageTypes
{
    class MessageBase_GeneralAnnouncement : MessageBase
    {
         public string Heading;



         public MessageBase_GeneralAnnouncement(List<string> TextToShow,string _Heading)
            {
                Heading = _Heading;
               messagetype = NETWORKMESSAGETYPE.GeneralNotification;
               Message_DisplayTextForUser = TextToShow;
            }
    }
}
