/*
 * Local message whose constructor fills Message_DisplayTextForUser with four fixed lines, in the
 * order they are added. The lines warn of an account conflict and ask the player to upload the
 * save to the cloud. messagetype is left as MessageBase sets it. Reassigning part1 between the Add
 * calls does not alter the lines already stored.
 */
using System.Collections.Generic;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.Messages;

namespace FendeMex.Network.Messages.MessageTypes
{
    class LOCALMESSAGE_Ghost_UIDSwitched_HadCloudSave : MessageBase // this is a local messages automatically triggered
    {
        public LOCALMESSAGE_Ghost_UIDSwitched_HadCloudSave()
        {
            Message_DisplayTextForUser = new List<string>();
            string part1 = "VERY VERY IMPORTANT MESSAGE! WE HAVE FOUND A CONFLICT IN YOUR ACCOUNT.";
            Message_DisplayTextForUser.Add(part1);
            part1 = "THIS IS PROBABLY BECAUSE YOU HAVE ONE OR MORE GAMES IN PROGRESS ON DIFFERENT DEVICES, OR SIGNED IN TO ANOTHER SOCIAL ACCOUNT";
            Message_DisplayTextForUser.Add(part1);
            part1 = "TO CONTINUE USING THIS GAME SAVE, PLEASE UPLOAD YOUR GAME TO THE CLOUD OTHERWISE YOU MAY LOSE YOUR SAVE DATA.~~IF THIS PROBLEM PERSISTS, PLEASE CONTACT US SUPPORT@GAMESTUDIO.EXAMPLE";
            Message_DisplayTextForUser.Add(part1);
            part1 = "IN SUMMARY, YOU SHOULD UPLOAD YOUR GAME TO THE CLOUD NOW! - OR EMAIL US.";
            Message_DisplayTextForUser.Add(part1);
        }
    }
}
