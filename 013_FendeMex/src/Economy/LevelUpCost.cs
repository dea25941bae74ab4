using FendeMex.LootUsage;

namespace FendeMex.Economy
{
    /// <summary>
    /// Gold price for raising a hero's ascension level.
    /// </summary>
    class LevelUpCost
    {
       public LootList GetHeroLevelUpCostAsLootList(Player player, int HeroIndex)
        {
            LootList lootlist = new LootList(false);

            // Price is set by the level being bought, one above the hero's current ascension
            // level; HeroIndex must be a valid index into herostatuses.
            int NextLevel = player.herostatusinfo.herostatuses[HeroIndex].GetAsscensionLevel() + 1;
            // Every case, including the default, adds the same gold entry from GetCostForLevel.
            switch(NextLevel)
            {
                case 1:
                    lootlist.AddLootEntry(LootType.Gold, GetCostForLevel(NextLevel)); //again this is just test.
                    break;
                 

                case 2: lootlist.AddLootEntry(LootType.Gold, GetCostForLevel(NextLevel)); //again this is just test.                
                    break;

                case 3: lootlist.AddLootEntry(LootType.Gold, GetCostForLevel(NextLevel)); //again this is just test.
                    break;

                case 4: lootlist.AddLootEntry(LootType.Gold, GetCostForLevel(NextLevel)); //again this is just test.
                    break;
                    
                case 5: lootlist.AddLootEntry(LootType.Gold, GetCostForLevel(NextLevel)); //again this is just test.
                    break;
                
                default: lootlist.AddLootEntry(LootType.Gold, GetCostForLevel(NextLevel)); //again this is just test.
                    break;
            }


            return lootlist;
        }


        /// <summary>
        /// Levels past 5 all cost the level-5 price, 50000.
        /// </summary>
        public int GetCostForLevel(int Level)
        {
            int Cost = 11111110; //any crazy value here.
            switch (Level)
            {
                case 1: //at level 10
                    Cost = 500; //with a divisor of 1.5..so 333 actual cost
                    break;
                case 2: //at level 25
                    Cost = 1000;//with a divisor of 1.5..so 666 actual cost
                    break;
                case 3: //at level 50
                    Cost = 5000;//with a divisor of 1.5..so 3333 actual cost
                    break;
                case 4: //at level 75
                    Cost = 10000;//with a divisor of 1.5..so 6,666 actual cost
                    break;
                case 5: //at level 100
                    Cost = 50000;//with a divisor of 1.5..so 33333 actual cost
                    break;
                default: //at level 100 or overflow, then max
                    Cost = 50000;//with a divisor of 1.5..so 33333 actual cost
                    break;

            }
            return Cost;
        }

       
    }
}
