/*
 * Prices the per-resource ghost bank cap upgrades on a fixed ladder: 0 to 5, then 10, then +10 per
 * step. It also counts how many steps a player's current cap represents. GetLevel does this by
 * replaying GetGhostVaultCost from zero and using its out value as the next cap.
 */
using FendeMex.LootUsage;

namespace FendeMex.Economy
{
    class GhostBankCosts
    {
        /// <summary>
        /// Each call's Override receives Count's current value before the out parameter overwrites
        /// it with the next cap, so Count walks 0, 5, 10, 20, 30. A cap of 30 gives level 4. A cap
        /// off the ladder, such as 25, also gives 4, because the loop stops at the first step that
        /// reaches it. A cap of 0 or less gives 0.
        /// </summary>
        public int GetLevel(LootType loottype, Player player)
        {
            int Level = 0;

            int Count = 0;
            int Max = player.inventory.CurrentGhostBankCaps.GetCount(loottype, false);
            while (Count < Max)
            {
                GetGhostVaultCost(loottype, player, out Count, Count); //10 more each time.
                Level++;
            }

            return Level;
        }

        /// <summary>
        /// An Override of -1 means read the player's stored cap; any other value is priced as if it
        /// were the cap.
        /// </summary>
        public int GetGhostVaultCost(LootType loottype, Player player, out int NextValue, int Override = -1)
        {
            int CurrentCap = Override;
            if (Override == -1)
            {
               CurrentCap = player.inventory.CurrentGhostBankCaps.GetCount(loottype, false);
            }

            NextValue = 0;
            int Cost = 0;
            if (CurrentCap == 0)
            {
                NextValue = 5;
                Cost = NextValue * 2;
            }
            else if (CurrentCap == 5)
            {
                NextValue = 10;
                Cost = NextValue * 2;
            }
            else
            {
                // Above 10, each step adds 10 and the per-unit rate rises with the new cap. Going
                // from 10 to 20 costs 20 × 5 = 100, from 40 to 50 costs 50 × 7 = 350, and from 190
                // to 200 costs 200 × 15 = 3000.
                NextValue = CurrentCap + 10;
                if (NextValue < 50)
                {
                    Cost = NextValue * 5;
                }
                else if (NextValue < 75)
                {
                    Cost = NextValue * 7;
                }
                else if (NextValue < 200)
                {
                    Cost = NextValue * 10;
                }
                else if (NextValue < 400)
                {
                    Cost = NextValue * 15;
                }
                else if (NextValue < 600)
                {
                    Cost = NextValue * 25;
                }
                else
                {
                    Cost = NextValue * 50;
                }

            }


            // Gold upgrades cost a quarter, using integer division, so 100 becomes 25 and 350
            // becomes 87.
            if (loottype == LootType.Gold)
            {
                Cost = Cost / 4;
            }

            return Cost;
        }
    }
}
