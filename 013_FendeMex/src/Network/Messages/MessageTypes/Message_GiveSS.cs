/*
 * The constructor stores the text list and sets SS to three times its argument: 4 gives 12.
 */
using System.Collections.Generic;

namespace FendeMex.Network.Messages.MessageTypes
{
    class Message_GiveSS : MessageBase
    {
        public int SS;

        public Message_GiveSS(int SouStnes, List<string> _Message_DisplayTextForUser)
        {
            Message_DisplayTextForUser = _Message_DisplayTextForUser;
            SS = SouStnes * 3;
        }
    }
}
