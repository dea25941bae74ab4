/*
 * A mutable bundle of the five resource amounts a purchase needs, filled by SetCosts. It also has
 * helpers that turn those amounts into shop display values and into a LootList for affordability
 * checks. GetScale picks a rounded bar maximum from the largest amount. GetValueForBarsInShop
 * divides one amount by that maximum, and GetProgressValueForBarsInShop does the same for the
 * player's inventory, capped at the cost bar.
 */
using System;
using System.Linq;
using FendeMex.LootUsage;

namespace FendeMex.Economy
{
    class CostInfo
    {
        /// <summary>
        /// Fields default to zero, so a CostInfo on which SetCosts was never called means no cost.
        /// </summary>
        public int CostInGold = 0;
        public int CostInWood = 0;
        public int CostInRopes = 0;
        public int CostInCloth = 0;
        public int CostInNails = 0;

        public void SetCosts(int _CostInGold, int _CostInWood, int _CostInRopes, int _CostInCloth, int _CostInNails)
        {
            CostInWood = _CostInWood;
            CostInGold = _CostInGold;
            CostInRopes = _CostInRopes;
            CostInCloth = _CostInCloth;
            CostInNails = _CostInNails;
        }
        /// <summary>
        /// Gold counts toward the largest amount only when UseGold is true; with it false, a cost
        /// of 4000 gold and 20 wood scales from 20 and gets 25. The thresholds step through 10, 25,
        /// 50, 100, 500 and 1000, each later test overwriting the earlier one. A value equal to a
        /// threshold stays on the lower step, so a largest amount of 25 gives 25 and 35 gives 50.
        /// </summary>
        public float GetScale(bool UseGold)
        {
            float Scale = 10;
            float Max = 0;
            if (UseGold)
            {
                Max = CostInGold;
            }

            Max = (float)Math.Max((float)Max, CostInWood);
            Max = (float)Math.Max((float)Max, CostInRopes);
            Max = (float)Math.Max((float)Max, CostInCloth);
            Max = (float)Math.Max((float)Max, CostInNails);

            if (Max > 10)
            {
                Scale = 25;
            }
            if (Max > 25)
            {
                Scale = 50;
            }
            if (Max > 50)
            {
                Scale = 100;
            }
            if (Max > 100)
            {
                Scale = 500;
            }
            if (Max > 500)
            {
                Scale = 1000;
            }
            if (Max > 1000)
            {
                // Above 1000 the scale is the truncated thousands count times 10000, so 4000 gives
                // 40000 and 1500 gives 10000.
                Scale = ((int)(Max / 1000) * 10000);
            }

            
            return Scale;



        }

        /// <summary>
        /// Index picks the bar: 0 is wood, 1 cloth, 2 nails and 3 ropes. Any other index returns 0,
        /// and gold has no bar. The int cost is divided by the float Max, so the result is a
        /// fraction: 20 wood over a scale of 50 gives 0.4.
        /// </summary>
        public float GetValueForBarsInShop(int Index, float Max)
        {
            float Value = 0;
            switch (Index)
            {
                case 0: Value = (float)(CostInWood / Max); break;
                case 1: Value = (float)(CostInCloth / Max); break;
                case 2: Value = (float)(CostInNails / Max); break;
                case 3: Value = (float)(CostInRopes / Max); break;

            }
            return Value;
        }

        /// <summary>
        /// Uses the same index mapping over the player's held amounts, then clamps to the cost
        /// fraction so the filled part never passes the cost mark. With 20 wood needed, 30 held and
        /// a scale of 50, the result is min(0.6, 0.4) = 0.4.
        /// </summary>
        public float GetProgressValueForBarsInShop(int Index, float Max, PlayerInventory inventory)
        {
            float Value = GetValueForBarsInShop(Index, Max);
            float Value2 = 0;
            switch (Index)
            {
                case 0: Value2 = (float)(inventory.GetItemCount(LootType.Wood) / Max); break;
                case 1: Value2 = (float)(inventory.GetItemCount(LootType.Cloth) / Max); break;
                case 2: Value2 = (float)(inventory.GetItemCount(LootType.Nails) / Max); break;
                case 3: Value2 = (float)(inventory.GetItemCount(LootType.Rope) / Max); break;

            }
            Value2 = Math.Min(Value2, Value);
            return Value2;
        }

        public LootList GetAsLootList()
        {
            // Only amounts above zero are added, in the order gold, rope, nails, wood, cloth, so
            // an all-zero cost yields a list with no entries.
            LootList lootlist = new LootList(false);
            if (CostInGold > 0)
            {
                lootlist.AddLootEntry(LootType.Gold, CostInGold);
            }
            if (CostInRopes > 0)
            {
                lootlist.AddLootEntry(LootType.Rope, CostInRopes);
            }
            if (CostInNails > 0)
            {
                lootlist.AddLootEntry(LootType.Nails, CostInNails);
            }
            if (CostInWood > 0)
            {
                lootlist.AddLootEntry(LootType.Wood, CostInWood);
            }
            if (CostInCloth > 0)
            {
                lootlist.AddLootEntry(LootType.Cloth, CostInCloth);
            }
            return lootlist;
        }
    }
}
