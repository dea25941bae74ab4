/*
 * Two affordability checks against a boat's loot list: the full list through the inventory, or
 * only its gold entry compared with the player's gold.
 */
using FendeMex.LootUsage;

namespace FendeMex.PremiumCurrency.Layout;

internal class LayoutUtil
{
    public static bool HasEnoughResourcesForBoat(Player player, LootList lootlist)
    {
        return player.inventory.CanPlayerAffordThs(lootlist);
    }

    public static bool HasEnoughGoldForBoat(Player player, LootList lootlist)
    {
        return player.inventory.GetItemCount(LootType.Gold) >= lootlist.GetItemCount(LootType.Gold);
    }
}
