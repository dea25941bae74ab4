/*
 * Local message built from two IDs and a sign-in state. When isLoggedin is true, the first line
 * names CurrentID; when it is false, the first line names no ID. Both branches end with the same
 * line naming OriginalID. A null ID concatenates as an empty string. messagetype is left as
 * MessageBase sets it.
 */
using System.Collections.Generic;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.Messages;

namespace FendeMex.Network.Messages.MessageTypes
{
    class LOCALMESSAGE_SocialSignInError : MessageBase // this is a local messages automatically triggered
    {
        public LOCALMESSAGE_SocialSignInError(string OriginalID, string CurrentID, bool isLoggedin)
        {
            if (isLoggedin)
            {
                Message_DisplayTextForUser = new List<string>();
                string part1 = "It looks like you're trying to sign in to our game using the facebook account (" + CurrentID + ").";
                Message_DisplayTextForUser.Add(part1);
                part1 = "To continue playing, please sign into your orignal account (" + OriginalID + ") on facebook and restart the game.";
                Message_DisplayTextForUser.Add(part1);
            }
            else
            {
                Message_DisplayTextForUser = new List<string>();
                string part1 = "It looks like you're trying to play our game that is signed into facebook without actually signing in.";
                Message_DisplayTextForUser.Add(part1);
                part1 = "To continue playing, please sign into your orignal account (" + OriginalID + ") on facebook and restart the game.";
                Message_DisplayTextForUser.Add(part1);
            }
        }
    }
}
