/*
 * Turns an inventory into crate counts per loot type, then deals those crates out one at a time at
 * random. The constructor fills public starting counts and a total and copies them into private
 * counters. Each draw picks a type with odds proportional to the crates it has left and uses one
 * up, so drawing the total number of times hands out the counted mix when the total matches the
 * five counts.
 */
using System;
using FendeMex.LootUsage;

namespace FendeMex.TownMenu.LootVault.LootLayout
{   
    class LootLayoutCounter
    {
        /// <summary>
        /// Starting counts per type; draws never change them.
        /// </summary>
        public int NumberOfCoinBoxes;
        public int NumberOfWoodBoxes;
        public int NumberOfNailBoxes;
        public int NumberOfClothBoxes;
        public int NumberOfRopeBoxes;

        /// <summary>
        /// Working copies that each successful draw counts down.
        /// </summary>
        int PrivateNumberOfCoinBoxes;
        int PrivateNumberOfWoodBoxes;
        int PrivateNumberOfNailBoxes;
        int PrivateNumberOfClothBoxes;
        int PrivateNumberOfRopeBoxes;
        int PrivateTotalNumberOfBoxes;

        public int TotalBoxes;
        public LootLayoutCounter(PlayerInventory inventory)
        {            
            TotalBoxes = 0;
            /// Set Coin Boxes
            NumberOfCoinBoxes = GetBoxCountFromValue(inventory.GetItemCount(LootType.Gold));
            TotalBoxes += NumberOfCoinBoxes;
            // Coin crates are added to TotalBoxes first; the inventory then receives the total and
            // the other four counts by reference to fill in.
            inventory.GetBoxesCountForLootLayoutController(ref TotalBoxes, ref NumberOfWoodBoxes, ref NumberOfNailBoxes, ref NumberOfClothBoxes, ref NumberOfRopeBoxes);
            PrivateNumberOfCoinBoxes = NumberOfCoinBoxes;
            PrivateNumberOfClothBoxes = NumberOfClothBoxes;
            PrivateNumberOfNailBoxes = NumberOfNailBoxes;
            PrivateNumberOfRopeBoxes = NumberOfRopeBoxes;
            PrivateNumberOfWoodBoxes = NumberOfWoodBoxes;
            PrivateTotalNumberOfBoxes = TotalBoxes;

        }
        public LootType GetTypeOfLootWillCountDownOnlyOnce_UseWisely()
        {
            LootType pointlootypereturn = LootType.None;
            // The random value walks through bands in the order coin, cloth, nail, rope, wood,
            // losing each band's size until it falls inside one. Example: coin 2, cloth 1, nail 0,
            // rope 0, wood 3, total 6, value 4: 4-2=2, 2-1=1, then 1 is below wood's 3, so Wood is
            // returned, wood drops to 2 and the total to 5.
            int RandomValue = Game1.Rnd.Next(0, PrivateTotalNumberOfBoxes);            
            #region CoinSelector
            if (RandomValue < PrivateNumberOfCoinBoxes)
            {
                /// Give Coin Box
                pointlootypereturn = LootType.Gold;
                PrivateNumberOfCoinBoxes--;
            }
            else if (pointlootypereturn == LootType.None)
            {
                RandomValue -= PrivateNumberOfCoinBoxes;
            }
            #endregion CoinSelector
            #region ClothSelector
            if (RandomValue < PrivateNumberOfClothBoxes && pointlootypereturn == LootType.None)
            {
                /// Give Cloth Box
                pointlootypereturn = LootType.Cloth;
                PrivateNumberOfClothBoxes--;
            }
            else if (pointlootypereturn == LootType.None)
            {
                RandomValue -= PrivateNumberOfClothBoxes;
            }
            #endregion ClothSelector
            #region NailSelector
            if (RandomValue < PrivateNumberOfNailBoxes && pointlootypereturn == LootType.None)
            {
                /// Give Nail Box
                pointlootypereturn = LootType.Nails;
                PrivateNumberOfNailBoxes--;
            }
            else if (pointlootypereturn == LootType.None)
            {
                RandomValue -= PrivateNumberOfNailBoxes;
            }
            #endregion NailSelector
            #region RopeSelector
            if (RandomValue < PrivateNumberOfRopeBoxes && pointlootypereturn == LootType.None)
            {
                /// Give Rope Box
                pointlootypereturn = LootType.Rope;
                PrivateNumberOfRopeBoxes--;
            }
            else if (pointlootypereturn == LootType.None)
            {
                RandomValue -= PrivateNumberOfRopeBoxes;
            }
            #endregion RopeSelector
            #region WoodSelector
            if (RandomValue < PrivateNumberOfWoodBoxes && pointlootypereturn == LootType.None)
            {
                /// Give Wood Box
                pointlootypereturn = LootType.Wood;
                PrivateNumberOfWoodBoxes--;
            }
            else if (pointlootypereturn == LootType.None)
            {
                
            }
            #endregion WoodSelector
            // If the value falls past every band, or nothing is left (Next(0,0) gives 0 against
            // empty bands), None is returned and no counter changes.
            if (pointlootypereturn == LootType.None)
            {
            }
            else
            {
                PrivateTotalNumberOfBoxes -= 1;
            }
            return pointlootypereturn;
        }
        /// <summary>
        /// Integer for number of boxes that will correspond to the value 
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        internal static int GetBoxCountFromValue(int Value)
        {
            // Tiered rate: the first 100 give one crate per 10 rounded up; the next 500 give one
            // per 25, the next 1000 one per 100, the next 10000 one per 500 and the next 10000 one
            // per 1000, each rounded down. Anything past 21600 adds nothing, which caps the result
            // at 70. Example: 250 gives 10 + 150/25 = 16.
            int CoinBoxes = (int)Math.Ceiling(Math.Min(Value, 100) / 10f);
            Value -= 100;
            if (Value > 0)
            {
                CoinBoxes += Math.Min(Value, (500)) / 25;
                Value -= 500;
                if (Value > 0)
                {
                    CoinBoxes += Math.Min(Value, (1000)) / 100;
                    Value -= 1000;
                    if (Value > 0)
                    {
                        CoinBoxes += Math.Min(Value, (10000)) / 500;
                        Value -= 10000;
                        if (Value > 0)
                        {
                            CoinBoxes += Math.Min(Value, (10000)) / 1000;
                            Value -= 10000;
                        }
                    }
                 
                }
            }
            return CoinBoxes;
        }
    }
}
