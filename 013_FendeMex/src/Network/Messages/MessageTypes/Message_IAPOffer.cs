using System;
using System.Collections.Generic;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.Messages;

namespace FendeMex.Network.Messages.MessageTypes
{
    /// <summary>
    /// Does not derive from MessageBase. All three lists stay null after construction.
    /// </summary>
    class Message_IAPOffer
    {
        /// <summary>
        /// Each String Is of the name of the android WARID, ios is tbd
        /// </summary>
        private List<string> AppIDentifiers;

        /// <summary>
        /// Each NewLootValues [index] matches the string [index], of the App Identifiers
        /// </summary>
        private List<int> NewLootValues;
        private List<GiftPack> giftpack;

        public Message_IAPOffer()
        {

        }

    }
}
