/*
 * Local message for an unavailable purchasing server. It sets messagetype to
 * ServerPurchaseNotAvailable, a Heading of SERVER UNAVAILABLE, and two text lines whose display
 * order follows the Add calls.
 */
using System.Collections.Generic;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.Messages;

namespace FendeMex.Network.Messages.MessageTypes
{
    class LOCALMESSAGE_PurchaseCannotBeTried : MessageBase // this is a local messages automatically triggered
    {
        public string Heading;

        public LOCALMESSAGE_PurchaseCannotBeTried()
        {
            messagetype = NETWORKMESSAGETYPE.ServerPurchaseNotAvailable;
            Message_DisplayTextForUser = new List<string>();
            Message_DisplayTextForUser.Add("The Last Vikings purchasing server is temporarily unavailable.~~Please try again later. If this problem persists please contact us via the options screen.");
            Message_DisplayTextForUser.Add("We are very sorry for the inconvenience!");
            Heading = "SERVER UNAVAILABLE";
            Message_DisplayTextForUser = Message_DisplayTextForUser;
        }
    }
}
