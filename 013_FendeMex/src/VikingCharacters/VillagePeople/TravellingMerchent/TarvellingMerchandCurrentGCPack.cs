/*
 * Holds the salesman message type given to its constructor, which also takes a loot list and an
 * optional XP value defaulting to 0.
 */
using FendeMex.LootUsage;

namespace FendeMex.VikingCharacters.VillagePeople.TravellingMerchent
{
    class TarvellingMerchandCurrentGCPack
    {
        private LootList loottoGive;
        public SalesmanMessageType salemanmessagetype;
        private int Xp;

        public TarvellingMerchandCurrentGCPack(LootList loot, SalesmanMessageType _salemanmessagetype, int _Xp = 0)
        {
    

            salemanmessagetype = _salemanmessagetype;
        }

        public void SetXps()
        {
        }

    }
}
