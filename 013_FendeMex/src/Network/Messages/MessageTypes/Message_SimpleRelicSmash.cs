/*
 * Relic smash message whose constructor sets messagetype to LostRelic. Its WasLostFromRace is a
 * byte, unlike the bool field of the same name in Message_LostRelic.
 */
namespace FendeMex.Network.Messages.MessageTypes
{
    class Message_SimpleRelicSmash : MessageBase
    {
        public string UIDOfAttacker;
        public string DisplayNameOfAttacker;

        public byte WasLostFromRace;
        public int CurrentPrimaryHeroIndex;
        public bool DidShowMercy;

        public Message_SimpleRelicSmash()
        {
            messagetype = NETWORKMESSAGETYPE.LostRelic;
        }
    }
}
