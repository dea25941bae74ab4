/*
 * Data-only message with no constructor, so messagetype and every field keep their defaults.
 */
using SEngine;

namespace FendeMex.Network.Messages.MessageTypes
{
    class Message_SmashReply : MessageBase
    {
        public string DisplayNameOfAttacker;
        public int CurrentPrimaryHeroIndex;
        public Vector2Int TypeOfGiftc;
        public string Csu;

        
    }
}
