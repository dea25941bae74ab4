/*
 * Local message with four fixed lines about a new user ID assigned after an account conflict that
 * the server could not resolve, ending with an instruction to exit and retry later. Unlike
 * LOCALMESSAGE_PurchaseCannotBeTried, it sets no messagetype or heading.
 */
using System.Collections.Generic;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.Messages;

namespace FendeMex.Network.Messages.MessageTypes
{
    class LOCALMESSAGE_GhostingNotCompleted : MessageBase // this is a local messages automatically triggered
    {
        public LOCALMESSAGE_GhostingNotCompleted()
        {
            Message_DisplayTextForUser = new List<string>();
            string part1 = "THERE IS AN ISSUE, YOU HAVE BEEN ASSIGNED A NEW USER ID DUE TO AN ACCOUNT CONFLICT";
            Message_DisplayTextForUser.Add(part1);
            part1 = "THIS IS PROBABLY DUE TO PLAYING WTH THE SAME ACCOUNT ON MORE THAN ONE DEVICE.";
            Message_DisplayTextForUser.Add(part1);
            part1 = "DON'T WORRY! WE NORMALLY RESOLVE THIS WITHOUT YOU EVER NOTICING, BUT IN THIS CASE WE CAN'T COMPLETE THE ACTION THROUGH OUR SERVER.~~";
            Message_DisplayTextForUser.Add(part1);
            part1 = "PLEASE FULLY EXIT THE APP AND TRY AGAIN IN A FEW MINUTES...";
            Message_DisplayTextForUser.Add(part1);
        }
        
    }
}
