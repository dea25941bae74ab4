/*
 * Prize message typed PrizeWin that bundles a GiftPack with a heading, an avatar number and
 * display text. The GiftPack and the text list are the caller's objects, stored by reference.
 */
using System.Collections.Generic;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.Messages;

namespace FendeMex.Network.Messages.MessageTypes
{
    class MessageBase_GiftThings : MessageBase
    {
        public GiftPack giftpack;
        public string Heading;
        public int Avatar;

       public MessageBase_GiftThings(GiftPack _giftpack, List<string> TextToDraw, string _Heading,int _Avatar)
            {
                giftpack = _giftpack;
                Avatar = _Avatar;
                messagetype = NETWORKMESSAGETYPE.PrizeWin;
                Message_DisplayTextForUser = TextToDraw;
                Heading = _Heading;
            }
    }
}
