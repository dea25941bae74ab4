/*
 * Message carrying HID, DName, Srce and two lists, st and stuid. The constructor creates both
 * lists empty, so callers can add to them without a null check.
 */
using System.Collections.Generic;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.Messages;
using Spring.Comms;

namespace FendeMex.Network.Messages.MessageTypes
{
    class Message_AddFriend : MessageBase
    {

        public int HID;
        public string DName; // character_name
        public List<SocialType> st;
        public List<string> stuid; // social id
        public byte Srce;

        public Message_AddFriend()
        {
            stuid = new List<string>();
            st = new List<SocialType>();
        }
        
    }
}
