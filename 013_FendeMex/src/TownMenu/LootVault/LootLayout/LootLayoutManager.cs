/*
 * Builds and runs the vault crate display for an inventory. Construction uses a seeded random
 * stream to deal crate types from a LootLayoutCounter onto cells from a PlacementManager, then
 * turns a share of each type's crates into ghosts. Per-frame updates drive the ghost effects and,
 * once a detonation starts, the delayed explosions and falling stacks, handing each explosion to
 * the first effect that accepts it.
 */
using System;
using System.Collections.Generic;
using FendeMex.LootUsage;
using FendeMex.TownMenu.LootVault.GridPlacement;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.LootVault.LootLayout
{
    class LootLayoutManager
    {
        PlacementManager placementmanager;
        public List<LootItem> lootitem;
        /// <summary>
        /// Set once per process, so every manager built in one run lays crates out the same way for
        /// the same inventory.
        /// </summary>
        static int lootLayout_RNG_Seed = System.Guid.NewGuid().GetHashCode();
        LootLayoutCounter lootlayoutcounter;
        bool PVPDetonationsActive;

        /// <summary>
        /// Ghost count last applied per type, indexed like lootTypes and shared by all managers, so
        /// a rebuilt layout can tell which ghosts are new.
        /// </summary>
        static int[] prevNumBoxesToConvertToGhost = new int[5];

        public LootLayoutManager(PlayerInventory invnetorytolayout)
        {
            // Every random draw up to the reset below, including sprite choice, jitter and ghost
            // effect values, comes from this seed; the unseeded replacement makes later draws such
            // as detonation delays vary.
            Game1.Rnd = new Random(lootLayout_RNG_Seed);
            lootitem = new List<LootItem>();
            placementmanager = new PlacementManager(SceneData.LootvaultWidth, SceneData.LootHeight);
            lootlayoutcounter = new LootLayoutCounter(invnetorytolayout);
            SetupGhostLoot(invnetorytolayout);
            PVPDetonationsActive = false;
            Game1.Rnd = new Random();
        }

        void SetupGhostLoot(PlayerInventory invnetorytolayout)
        {
            // Set Ghost Loot
            {
                int[] numOfEachBoxType = new int[5];
                LootType[] lootTypes = new LootType[] {LootType.Gold, LootType.Wood, LootType.Nails, LootType.Cloth, LootType.Rope};
                // One crate per counted box, each taking the next drawn type and the next free
                // cell; the tally follows the lootTypes order, and a None draw is added but not
                // tallied.
                for (int Box_Returner = 0; Box_Returner < lootlayoutcounter.TotalBoxes; Box_Returner++)
                {
                    LootItem LootItemToSpawn;
                    LootItemToSpawn = new LootItem(lootlayoutcounter.GetTypeOfLootWillCountDownOnlyOnce_UseWisely(),
                                                             placementmanager.getNewPlacementPosition());
                    for (int i = 0; i < lootTypes.Length; i++)
                    {
                        if (LootItemToSpawn.This_loottype == lootTypes[i])
                        {
                            numOfEachBoxType[i]++;
                        }
                    }
                    lootitem.Add(LootItemToSpawn);
                }

                if (FlagSettings.LootItemGhostComponentEnabled)
                for (int i = 0; i < numOfEachBoxType.Length; i++)
                {
                    // The ghost count for a type is its invisible share of loot times its crate
                    // count. Example: 30 visible and 10 invisible gold with 8 gold crates gives
                    // 10/40*8 = 2. With both amounts zero the result is NaN and the type is
                    // skipped.
                    int perisistentInventoryHolder = invnetorytolayout.GetItemCount(lootTypes[i]);
                    int invisibleInventoryHolder = invnetorytolayout.InvisibleLootlist.GetItemCount(lootTypes[i]);
                    int newTotalValue = perisistentInventoryHolder + invisibleInventoryHolder;
                    /// Check if Nth boxes can be converted to ghost component... Nth type of box filled with corresponding nth type of loot
                    float ghostPercentage = (invisibleInventoryHolder / (float)newTotalValue) * numOfEachBoxType[i];   
                    
                    if (ghostPercentage > 0)
                    {
                        // A fraction below one still makes one ghost; larger values are capped at
                        // the crate count minus one, e.g. 2.5 with 3 crates becomes 2.
                        if (float.Epsilon < ghostPercentage && ghostPercentage < 1f)
                            ghostPercentage = 1;
                        else if (numOfEachBoxType[i]-1 < ghostPercentage)
                            ghostPercentage = numOfEachBoxType[i] - 1;

                        // Positions of this type's crates in spawn order, so the earliest spawned
                        // crates become ghosts first.
                        List<int> indices = new List<int>();
                        for (int j = 0; j < lootitem.Count; j++)
                        {
                            if (lootitem[j].This_loottype == lootTypes[i])
                            {
                                indices.Add(j);
                            }
                        }
                        int convertBoxToGhostCnt = (int)ghostPercentage;

                        // When the count grew since the last layout, the previous ghosts appear at
                        // once and only the added ones play the delayed flash; otherwise every
                        // ghost appears instantly.
                        if (convertBoxToGhostCnt > prevNumBoxesToConvertToGhost[i])
                        {
                            int convertExisting = prevNumBoxesToConvertToGhost[i];
                            for (int j = 0; j < convertExisting; j++)
                            {
                                lootitem[indices[j]].SetAsGhost(true, j);
                                // One 0.05 s step records the flash status before the first draw.
                                lootitem[indices[j]].UpdateLootItemGhostComponent(0.05f);
                            }
                            for (int j = convertExisting; j < convertBoxToGhostCnt; j++)
                            {
                                lootitem[indices[j]].SetAsGhost(false, j);
                            }
                        }
                        else
                        {
                            for (int j = 0; j < convertBoxToGhostCnt; j++)
                            {
                                lootitem[indices[j]].SetAsGhost(true, j);
                                lootitem[indices[j]].UpdateLootItemGhostComponent(0.05f);
                            }
                        }
                        // Stored only when the type had a positive share, so a type with no ghosts
                        // keeps its old stored count.
                        prevNumBoxesToConvertToGhost[i] = convertBoxToGhostCnt;
                    }                   
                }
            }          
        }
        public void StartSelectiveDetonation(LootType loottype, float PercentOfTotalToDestroy)
        {
            PVPDetonationsActive = true;
            float NumOfItemToDestroy = 0;
            foreach (LootItem Item in lootitem)
            {
                if (Item.This_loottype == loottype)
                {
                    NumOfItemToDestroy++;
                }
            }
            // Num is the count of crates of the type that are set to explode.
            int Num = (int)((NumOfItemToDestroy) * PercentOfTotalToDestroy);
            // At least one crate goes if any exist, and a fraction other than exactly 1 that
            // truncates to the full count keeps one crate back. Example: 5 crates at 0.1 gives 0,
            // raised to 1.
            if (Num == 0 && NumOfItemToDestroy > 0)
            {
                Num = 1;
            }
            else if (Num == NumOfItemToDestroy && PercentOfTotalToDestroy != 1)
            { Num = ((int)NumOfItemToDestroy - 1); }

            // The first Num matching crates in list order are scheduled.
            foreach (LootItem Item in lootitem)
            {                
                if (Item.This_loottype == loottype && Num > 0)
                {
                        Item.DestroyThisPiece();
                        Num--;
                }
            }
        }

        public void StartDetonation(PVPDrop PVPDroptypeToDetonate)
        {
            PVPDetonationsActive = true;
            LootType loototype = LootTypes.GetPVPDropToLootType(PVPDroptypeToDetonate);
            foreach (LootItem Item in lootitem)
            {
                if (Item.This_loottype == loototype)
                {
                    Item.DestroyThisPiece();
                }
            }
        }
        public void UpdateLootLayoutManager(float DeltaTime, List<LootExplodeEffect> lootexplosions)
        {
            foreach (LootItem Item in lootitem)
            {
                Item.UpdateLootItemGhostComponent(DeltaTime);}
            if (PVPDetonationsActive)
            {
                foreach (LootItem Item in lootitem)
                {
                    // Each crate gets the whole list so an exploding crate can move the ones above
                    // it; faded crates stay in the list and do nothing here.
                    bool ExplosionLootNowLandedInMainLootUI = Item.UpdateLootItemForExplodionLoot(DeltaTime, lootitem);
                    if (ExplosionLootNowLandedInMainLootUI)
                    {
                        // vLocation is the crate's bottom edge, so half a scaled height up is its
                        // centre; if no effect accepts the spawn, no explosion shows.
                        Vector2 vLocation = Item.vLocation - new Vector2(0, (Item.scale * Item.DrawRect.Height) * 0.5f); 
                        bool SuccessfullyPlacedMainLootExplosion = false;
                        for(int i =0; i<lootexplosions.Count; i++)
                        {
                            if(!SuccessfullyPlacedMainLootExplosion)
                            SuccessfullyPlacedMainLootExplosion = lootexplosions[i].TryToSpawnExplosion(vLocation, Item.Z_Depth);
                        }
                    }
                }
            }
        }

        public void DrawLootLayoutManager(SpriteBatch pointspritebatch)
        {
            foreach (LootItem Item in lootitem)
            {
                Item.DrawLootItem(pointspritebatch);
            }
        }
    }
}
