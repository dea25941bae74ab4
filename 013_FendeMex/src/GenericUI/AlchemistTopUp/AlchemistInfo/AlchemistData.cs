/*
 * Records what an alchemist top-up was for, so the premium-currency flow can use it later. It
 * holds the spend location, a stored hack-silver amount and the shortfall loot list, and it turns
 * the spend location into an analytics source category.
 */
using FendeMex.Annalytics.gpgs;
using FendeMex.LootUsage;

namespace FendeMex.GenericUI.AlchemistTopUp.AlchemistInfo
{
    class AlchemistData
    {
        public LocationOfSpend spendloc;
        public int HCS;
        public LootList lootlist;
        public AlchemistData(LocationOfSpend _spendloc, int _HCS, LootList _lootlist)
        {
            HCS = _HCS;
            spendloc = _spendloc;
            lootlist = _lootlist;
        }

        public PCSource GetSpendLoc()
        {
            // Both boat locations map to the boat source and the four siege-tower upgrade
            // locations map to the siege source. Any other location gives None.
            if (spendloc == LocationOfSpend.BoatSeat || spendloc == LocationOfSpend.NewBoat)
            {
                return PCSource.Alchemist_Boat;
            }
            else if (spendloc == LocationOfSpend.SiegeTower_Barracks ||
            spendloc == LocationOfSpend.SiegeTower_BarSpeed ||
            spendloc == LocationOfSpend.SiegeTower_Herores ||
            spendloc == LocationOfSpend.SiegeTower_RecruitTraining )
            {
                return PCSource.Alchemist_Siege;
            }
            else
                return PCSource.None;
        }

        public int GetHCS()
        {
            // This reverses the buttons' HSC * -2 encoding. For example, a cost of 25 is stored as
            // -50, and -50 / 2 * -1 gives 25 back exactly, because the stored value is always
            // even.
            return HCS / 2 * -1;
        }
    }
}
