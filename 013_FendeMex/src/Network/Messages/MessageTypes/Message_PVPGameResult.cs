/*
 * Data-only PVP result. MessageManager's ServerRespondedToPollInbox drops these while the first
 * boat has fewer than 2 seats built.
 */
namespace FendeMex.Network.Messages.MessageTypes
{
    class Message_PVPGameResult : MessageBase
    {
        public string DisplayNameOfAttacker;
        public bool WasVictory;
        public int PVP_INVENTORYORDER_CastToInt;
        public int MainHeroID;
        public string NameOfAlly;
        public int NumberStolen;

        public bool WasNemesisLoss;
        public string UIDOfAttacker;

        public Message_PVPGameResult()
        {
            WasNemesisLoss = false;
        }
    }
}
