/*
 * Copies the parts of a loot list that a merchant message uses into a fresh list, and stores
 * alongside it the message type, gacha pair, premium currency and a VikingsPType value for the
 * merchant code to read later.
 */
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.LootUsage;
using FendeMex.Iap;

namespace FendeMex.VikingCharacters.VillagePeople.TravellingMerchent
{
    class TravellingGuyMessageDisplayHandler
    {
        public LootList lootlist;
        public int PremiumCurrency;
        public SalesmanMessageType salesmanMessageType;
        public GachaPair gachapair;
        public VikingsPType apytype;

        public void SetLootList(LootList _lootlist, int _PremiumCurrency, SalesmanMessageType _messagetype, GachaPair _gachapair, VikingsPType _apt)
        {
            apytype = _apt;
            salesmanMessageType = _messagetype;
            // The gacha pair is taken only for Gift messages; for any other type the field keeps
            // its earlier value.
            if (_messagetype == SalesmanMessageType.Gift) { gachapair = _gachapair; }
            // The list is rebuilt on every call, so for a MonsterBox message nothing is added to
            // it.
            lootlist = new LootList(true);
            if (!(_messagetype == SalesmanMessageType.MonsterBox))
            {
                // Gold is always added, even at zero, while the other types are added only above
                // zero. For example, 0 gold and 3 rope give a gold entry of 0 and a rope entry of
                // 3.
                int GoldCount = _lootlist.GetItemCount(LootType.Gold);
                lootlist.AddLootEntry(LootType.Gold, GoldCount);
                GoldCount = _lootlist.GetItemCount(LootType.Wood);
                if (GoldCount > 0) { lootlist.AddLootEntry(LootType.Wood, GoldCount); }
                GoldCount = _lootlist.GetItemCount(LootType.Nails); if (GoldCount > 0) { lootlist.AddLootEntry(LootType.Nails, GoldCount); }
                GoldCount = _lootlist.GetItemCount(LootType.Cloth); if (GoldCount > 0) { lootlist.AddLootEntry(LootType.Cloth, GoldCount); }
                GoldCount = _lootlist.GetItemCount(LootType.Rope); if (GoldCount > 0) { lootlist.AddLootEntry(LootType.Rope, GoldCount); }
                GoldCount = _lootlist.GetItemCount(LootType.heroSoul); if (GoldCount > 0) { lootlist.AddLootEntry(LootType.heroSoul, GoldCount); }
                GoldCount = _lootlist.GetItemCount(LootType.Pet); if (GoldCount > 0) { lootlist.AddLootEntry(LootType.Pet, GoldCount); }
                // Outside MonsterBox messages the premium amount is replaced; a MonsterBox keeps
                // the previous value.
                this.PremiumCurrency = _PremiumCurrency;
            }
        }
    }
}
