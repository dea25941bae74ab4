/*
 * Data-only message about a lost relic, with no constructor and no messagetype set.
 */
namespace FendeMex.Network.Messages.MessageTypes
{
    class Message_LostRelic : MessageBase
    {
        public string UIDOfAttacker;
        public string DisplayNameOfAttacker;
        public int RelicWaveTakenFrom;
        public byte RelicIndexTaken;
        public bool WasLostFromRace;
    }
}
