/*
 * Pricing and scaling rules for the four siege tower upgrades and for the in-game level buttons.
 * For a LevellButtonType, GetCurrentLevel reads the purchased count from player.siegetowerstatus,
 * and GetMaxUpgradesOfThisType gives the cap. GetNextSiegeTowerCost turns the level into a tiered
 * LootList through DoLoot. The bar speed multiplier is a piecewise curve over the purchased bar
 * speed upgrades. GetGameButtonValueToPercentage converts a button level into a multiplier and a
 * label.
 */
using System;
using FendeMex.LandBattles.LevlledButtons;
using FendeMex.LootUsage;

namespace FendeMex.Economy
{
    class SiegeTowerCosts
    {

        /// <summary>
        /// Takes the next level's share of the maximum, scales it by the product of
        /// Nugget.MaxColumns and Nugget.NumberInAColumn and truncates. The result is then clamped
        /// to between 1 and 4. With a product of 12, MoreHeroes at level 4 gives (int)(5 / 20 × 12)
        /// = 3.
        /// </summary>
        internal static int GetNumberOfLevelsForThisPurchase(LevellButtonType type, Player player)
        {           
            int NumberOfLevelsToPurchaseAtOneTime = 1;
            int Level = GetCurrentLevel(type, player);          
            int MaxUpgrades = GetMaxUpgradesOfThisType(type);
            Level++; //some things in buildings are 0 based (most) but some start at 1 (troops, heroes)
            // The float cast keeps the fraction; integer division would make every level below the
            // maximum give 0.
            float Divisor = Level / (float)MaxUpgrades;
            int Possible = (int)(Divisor * (Nugget.MaxColumns * Nugget.NumberInAColumn));

            if (Possible == 0)
            {
                Possible = 1; //make sure it is at least 1 otherwise its impossible to ever get a hero at low levels!
            }

            NumberOfLevelsToPurchaseAtOneTime = Possible;

            if (NumberOfLevelsToPurchaseAtOneTime > 4)
            {
                NumberOfLevelsToPurchaseAtOneTime = 4; //don't ever let it go over four at once.
            }

            return NumberOfLevelsToPurchaseAtOneTime; 
        }


        /// <summary>
        /// Shows the whole-number part of the multiplier and appends a suffix only when the value
        /// is more than 0.1 above it. Only the half steps past 90 upgrades produce that: 91
        /// upgrades give 295.5, shown as "295" plus the suffix, while 50 upgrades give "255".
        /// </summary>
        internal static string getCurrentBarOfChanceSpeedMultiplierAsString(Player player)
        {
            float f = getCurrentBarOfChanceSpeedMultiplier(player);
            int Diff = (int)Math.Floor(f);
            string s = (Diff).ToString();
            if (f > (Diff + 0.1f))
            {
                s += ".f";
            }

            return s;
        }

        /// <summary>
        /// Starts at 100 and adds a smaller gain per upgrade in each band, with each else first
        /// adding the full gain of the band before it. Upgrades 0 to 5 add 10 each (150 at 5), 6 to
        /// 10 add 5 (175), 11 to 20 add 2 (195), 21 to 50 add 2 (255), 51 to 90 add 1 (295), and
        /// beyond 90 add 0.5. With getNextLevel the count is raised by one first, giving the value
        /// the next purchase would bring.
        /// </summary>
        internal static float getCurrentBarOfChanceSpeedMultiplier(Player player, bool getNextLevel = false)
        {
            float BarSPeedMultiplier = 100;
            int Value = player.siegetowerstatus.GetAttackStratgists_BarSpeedUpgradePurchased();
            if (getNextLevel)
            {
                Value++;
            }
            if (Value < 6)
            {
                BarSPeedMultiplier = BarSPeedMultiplier + (Value * 10);                
            }
            else
            {
                BarSPeedMultiplier += 50;
                if (Value < 11)
                {
                    BarSPeedMultiplier = BarSPeedMultiplier + ((Value - 5) * 5);
                }
                else
                {
                    BarSPeedMultiplier += 25;
                    if (Value < 21)
                    {
                        BarSPeedMultiplier = BarSPeedMultiplier + ((Value - 10) * 2);
                    }
                    else
                    {
                        BarSPeedMultiplier += 20;
                        if (Value < 51)
                        {
                            BarSPeedMultiplier = BarSPeedMultiplier + ((Value - 20) * 2);
                        }
                        else
                        {
                            BarSPeedMultiplier += 60;
                            if (Value < 91)
                            {
                                BarSPeedMultiplier = BarSPeedMultiplier + ((Value - 50));
                            }
                            else
                            {
                                BarSPeedMultiplier += 40;
                                BarSPeedMultiplier = BarSPeedMultiplier + ((Value - 90) * 0.5f);
                            }
                            // At 99, the MoreBarSpeed maximum, the result is set to 300 instead of
                            // 299.5.
                            if (Value == 99)
                            {
                                BarSPeedMultiplier = 300;
                            }
                        }
                    }
                }
            }
           
            return BarSPeedMultiplier;
        }

        internal static int GetMaxUpgradesOfThisType(LevellButtonType type)
        {
            // Types without a case, including the Game_ button types, get 0.
            int MaxUpgrades = 0; 
            switch (type)
            {
                case LevellButtonType.SiegeTower_MoreHeroes: MaxUpgrades = 20; break;
                case LevellButtonType.SiegeTower_MoreRecruits: MaxUpgrades = 30; break;
                case LevellButtonType.SiegeTower_MoreBarSpeed: MaxUpgrades = 99; break;
                case LevellButtonType.SiegeTower_TrainTroops: MaxUpgrades = 49; break;
            }
            return MaxUpgrades;
        }
        private static int GetCurrentLevel(LevellButtonType type, Player player)
        {
            // Unlisted types read as level 0.
            int Level = 0;
            switch (type)
            {
                case LevellButtonType.SiegeTower_MoreHeroes: Level = player.siegetowerstatus.GetHeroQuartersUpgradePurchased(); break;
                case LevellButtonType.SiegeTower_MoreRecruits: Level = player.siegetowerstatus.GetTroopCapacityUpgradePurchased(); break;
                case LevellButtonType.SiegeTower_MoreBarSpeed: Level = player.siegetowerstatus.GetAttackStratgists_BarSpeedUpgradePurchased(); break;
                case LevellButtonType.SiegeTower_TrainTroops: Level = player.siegetowerstatus.getTrainingRoomUpgradePurchased(); break;
            }
            return Level;
        }

        internal static LootList GetNextSiegeTowerCost(LevellButtonType type, Player player)
        {
            LootList lootlist = new LootList(false);
            int Level = GetCurrentLevel(type, player);
            int MaxUpgrades = GetMaxUpgradesOfThisType(type);

            // Each branch adds all five resources through DoLoot, in the order gold, wood, rope,
            // cloth, nails; a type with no case returns an empty list.
            switch (type)
            {
                case LevellButtonType.SiegeTower_MoreHeroes:
                    // MoreHeroes tiers by current level: 0 to 1 cost 100 gold and 10 of each
                    // material, 2 to 5 cost 1000 and 30, 6 to 10 cost 2000 and 50, and 11 to 15
                    // cost 2500 and 75. Levels 16, 17 and 18 each have their own price, and from
                    // 19 on the cost is 10000 gold and 250 of each material.
                    if (Level < 2)
                    {
                        DoLoot(ref lootlist, 100, 10, 10, 10, 10);
                    }
                    else if (Level < 6)
                    {
                        DoLoot(ref lootlist, 1000, 30, 30, 30, 30);
                    }
                    else if (Level < 11)
                    {
                        DoLoot(ref lootlist, 2000, 50, 50, 50, 50);
                    }
                    else if (Level < 16)
                    {
                        DoLoot(ref lootlist, 2500, 75, 75, 75, 75);
                    }
                    else if (Level == 15)
                    {
                        DoLoot(ref lootlist, 2800, 80, 80, 80, 80);
                    }
                    else if (Level == 16)
                    {
                        DoLoot(ref lootlist, 3000, 100, 100, 100, 100);
                    }
                    else if (Level == 17)
                    {
                        DoLoot(ref lootlist, 4000, 120, 120, 120, 120);
                    }

                    else if (Level == 18)
                    {
                        DoLoot(ref lootlist, 6000, 150, 150, 150, 150);
                    }
                   
                    else
                    {
                        DoLoot(ref lootlist, 10000, 250, 250, 250, 250);
                    }
                   

                    break; //Heroes

                case LevellButtonType.SiegeTower_MoreRecruits:
                    // MoreRecruits uses bands of five levels as well: levels 0 to 1 cost 20 gold
                    // and 5 of each material, rising to 200 and 75 for levels 21 to 25, and 500
                    // and 100 from level 26 on.
                    if (Level < 2)
                    {
                        DoLoot(ref lootlist, 20, 5, 5, 5, 5);
                    }
                    else if (Level < 6)
                    {
                        DoLoot(ref lootlist, 50, 10, 10, 10, 10);
                    }
                    else if (Level < 11)
                    {
                        DoLoot(ref lootlist, 75, 20, 20, 20, 20);
                    }
                    else if (Level < 16)
                    {
                        DoLoot(ref lootlist, 100, 30, 30, 30, 30);
                    }
                    else if (Level < 21)
                    {
                        DoLoot(ref lootlist, 150, 50, 50, 50, 50);
                    }

                    else if (Level < 26)
                    {
                        DoLoot(ref lootlist, 200, 75, 75, 75, 75);
                    }
                    
                    else
                    {
                        DoLoot(ref lootlist, 500, 100, 100, 100, 100);
                    }
                    break; //Recruits

                case LevellButtonType.SiegeTower_MoreBarSpeed:
                    // Below level 11 the material amount is twice the next level and gold is 2.5
                    // times that. Level 0 costs 5 gold and 2 of each material; level 10 costs 55
                    // and 22.
                    if (Level < 11)
                    {
                        int Value = Level + 1;
                        Value *= 2;
                        DoLoot(ref lootlist, (int)(Value * 2.5f), Value, Value, Value, Value);
                    }
                    else
                    {
                        // From level 11 the level is rounded up to the next multiple of ten, so
                        // levels 11 to 19 price alike. Level 15 gives ceil(1.5) × 10 = 20
                        // materials and 50 gold; level 25 gives 30 and 75.
                        float f = Level;
                        f *= 0.1f;
                        f = (float)Math.Ceiling(f);
                        int Value = (int)(f * 10);
                        DoLoot(ref lootlist, (int)(Value * 2.5f), Value, Value, Value, Value);
                    }
                    break; //Bar speed

                case LevellButtonType.SiegeTower_TrainTroops:
                    if (Level < 11)
                    {
                        // Same low-level formula as bar speed.
                        int Value = Level + 1;
                        Value *= 2;
                        DoLoot(ref lootlist, (int)(Value * 2.5f), Value, Value, Value, Value);

                    }
                    else
                    {
                        // Uses the same rounding up as bar speed but 20 per step of ten, so level
                        // 15 gives 40 materials and 100 gold.
                        float f = Level;
                        f *= 0.1f;
                        f = (float)Math.Ceiling(f);
                        int Value = (int)(f * 20);
                        DoLoot(ref lootlist, (int)(Value * 2.5f), Value, Value, Value, Value);
                    }

                    break; //Troop Training

            }
        
            return lootlist;
        }

        /// <summary>
        /// Adds an entry for every resource, including zero amounts, unlike CostInfo.GetAsLootList.
        /// </summary>
        private static void DoLoot(ref LootList lootlist, int Gold, int Wood, int Rope, int Cloth, int Nails)
        {
            lootlist.AddLootEntry(LootType.Gold, Gold);
            lootlist.AddLootEntry(LootType.Wood, Wood);
            lootlist.AddLootEntry(LootType.Rope, Rope);
            lootlist.AddLootEntry(LootType.Cloth, Cloth);
            lootlist.AddLootEntry(LootType.Nails, Nails);
        }

        /// <summary>
        /// Instance method returning a constant -2; getBaseHeroes below returns -1.
        /// </summary>
        public int getBaseTroops()
        {
            return -2;
        }
        public int getBaseHeroes()
        {
            return -1;
        }

        /// <summary>
        /// For the four Game_Extra types the multiplier is 1 plus a tenth per level, and Descriptor
        /// gets the same value as a percent: level 3 gives 1.3 and "130%". Game_ReplenishATroop and
        /// Game_Special leave the multiplier at 1 and label SpecialVal with a plus sign, e.g. "+2".
        /// Any other type returns 1 and leaves Descriptor as the caller passed it.
        /// </summary>
        internal static float GetGameButtonValueToPercentage(int ButtonLevel, LevellButtonType levelbuttontype, ref string Descriptor, int SpecialVal)
        {
            float ret = 1;
            switch(levelbuttontype)
            {
                case LevellButtonType.Game_ExtraAttack: ret += ButtonLevel * 0.1f;
                    Descriptor = GetPercentFromButtons(ButtonLevel); 
                    break;
                case LevellButtonType.Game_ExtraCritical: ret += ButtonLevel * 0.1f;
                    Descriptor = GetPercentFromButtons(ButtonLevel); 
                    break;
                    
                case LevellButtonType.Game_ExtraEvade: ret += ButtonLevel * 0.1f;
                    Descriptor = GetPercentFromButtons(ButtonLevel); 
                    break;
                    
                case LevellButtonType.Game_ExtraBarSpeed: ret += ButtonLevel * 0.1f;
                    Descriptor = GetPercentFromButtons(ButtonLevel);
                    break;
                    

                case LevellButtonType.Game_ReplenishATroop:
                    {
                        Descriptor = "+" + SpecialVal.ToString();
                    }
                    break;
                case LevellButtonType.Game_Special:
                    {
                        Descriptor = "+" + SpecialVal.ToString();
                    }
                    break;

            }

            return ret;
        }

        private static string GetPercentFromButtons(int ButtonLevel)
        {
            // Integer arithmetic builds the label, so level 0 gives "100%" and level 5 gives
            // "150%".
            return (100 + (ButtonLevel * 10)) + "%";
        }
    }
}
