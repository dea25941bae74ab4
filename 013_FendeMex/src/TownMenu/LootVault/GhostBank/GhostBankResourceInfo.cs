/*
 * Builds a snapshot of one loot type's ghost bank state for a player: stored count, bank capacity,
 * level, upgrade cost and how much of the stock is safe or at risk. GenerateGhostBankResourceInfo
 * fills every field from the player's inventory and from GhostBankCosts, and the result is a plain
 * data holder.
 */
using FendeMex.Economy;

namespace FendeMex.TownMenu.LootVault.GhostBank
{
    class GhostBankResourceInfo
    {
        static GhostBankCosts ghostbankcosts = new GhostBankCosts();

        public LootUsage.LootType resourceKind;
        public int currentResourceCount;
        public int upgradeCost;
        public int currentLevel;
        public int currentCapacity;
        public bool isSafe;
        public int amountSafeOrRisky;
        public int nextLevelCapacityIncrement;

        internal static GhostBankResourceInfo GenerateGhostBankResourceInfo(LootUsage.LootType _lootType, Player _player)
        {
            int temp;
            GhostBankCosts gbc = new GhostBankCosts();

            GhostBankResourceInfo gbi = new GhostBankResourceInfo();
            gbi.resourceKind = _lootType;
            // Defaults to the invisible loot count, which is the value kept when the stock fits
            // within capacity.
            gbi.amountSafeOrRisky = _player.inventory.InvisibleLootlist.GetItemCount(_lootType);

            gbi.currentCapacity = _player.inventory.CurrentGhostBankCaps.GetCount(_lootType, true);

            gbi.upgradeCost = gbc.GetGhostVaultCost(_lootType, _player, out temp, -1);
            // The cost call also returns a capacity through temp, and the increment is that value
            // minus the current cap, e.g. 250 - 100 = 150.
            gbi.nextLevelCapacityIncrement = temp - gbi.currentCapacity;

            gbi.currentLevel = ghostbankcosts.GetLevel(_lootType, _player);
            gbi.currentResourceCount = _player.inventory.GetItemCount(_lootType);

            gbi.isSafe = (gbi.currentResourceCount <= gbi.currentCapacity);

            // Resource is over the Ghostvault capacity, calculate by how much and work out the amount at Risk/Safe have effected
            if (gbi.isSafe == false)
            {
                // When over capacity, the risky amount is count - capacity - invisible loot, e.g.
                // 150 - 100 - 10 = 40.
                gbi.amountSafeOrRisky = _player.inventory.GetItemCount(_lootType);

                int invisLoot = _player.inventory.InvisibleLootlist.GetItemCount(_lootType);
                gbi.amountSafeOrRisky -= gbi.currentCapacity;
                gbi.amountSafeOrRisky -= invisLoot;
            }

            return gbi;
        }
    }
}
