/*
 * Turns the contents of a merchant purchase into a centred row of LootGridDisplayEntry cells.
 * LootGridManager adds cells in a fixed order: a currency cell when cr is non-zero, then one cell
 * per weapon, one per hero, then one per loot-list entry. It then spaces the cells 160 units apart
 * around x = 512 at y = 300, and forwards Update and Draw to each cell in that order.
 * LootTypeToGachaGen packs a loot type and piece count into the GachaGen that the cells read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendeMex.Gashapon;
using FendeMex.LootUsage;
using FendeMex.Gashapon.GashaponCalculator;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.LootGrid
{
    class LootGridManager
    {
        List<LootGridDisplayEntry> lootentries;

        /// <summary>
        /// Null lists are skipped. The sign of cr is discarded, and CS is cast to the pet type for
        /// every Pet entry in lootlist.
        /// </summary>
        public LootGridManager(LootList lootlist, int cr, List<SEngine.Vector2Int> HeroesAndLevels, List<SEngine.Vector2Int> WeaponsAndLevels,
            Player player, FendeMex.HeroInfo.HSData hsdata, bool IsFromHyperPremiumIAP, int CS)
        {
            lootentries = new List<LootGridDisplayEntry>();

            GachaGen gachagen;

            // A zero cr adds no currency cell.
            if (cr != 0)
            {
                gachagen = new GachaGen();
                // Only the magnitude is shown, e.g. cr = -30 displays 30.
                gachagen.MoneyCount = System.Math.Abs(cr);

                LootGridDisplayEntry PCENtry = new LootGridDisplayEntry(GashaponCategories.PC, gachagen, false, false, null, player, hsdata, IsFromHyperPremiumIAP);
                lootentries.Add(PCENtry);
            }

            if (WeaponsAndLevels != null)
            {
                for (int i = 0; i < WeaponsAndLevels.Count; i++)
                {
                    // IsWeapon is true, so the LootDrop category is ignored and the null gachagen
                    // is never read by the weapon branch.
                    LootGridDisplayEntry weaponentry = new LootGridDisplayEntry(GashaponCategories.LootDrop, null, true, false, WeaponsAndLevels[i], player, hsdata, IsFromHyperPremiumIAP);
                    lootentries.Add(weaponentry);

                }
            }

            if (HeroesAndLevels != null)
            {
                for (int i = 0; i < HeroesAndLevels.Count; i++)
                {
                    // IsHero is true, so the Count category is ignored and the null gachagen is
                    // never read.
                    LootGridDisplayEntry heroentry = new LootGridDisplayEntry(GashaponCategories.Count, null, false, true, HeroesAndLevels[i], player, hsdata, IsFromHyperPremiumIAP);
                    lootentries.Add(heroentry);

                }
            }

            if (lootlist != null)
            {
                for (int i = 0; i < lootlist.lootentries.Count; i++)
                {
                    // Entries whose loot type is negative are skipped rather than shown.
                    if ((int)lootlist.lootentries[i].loottype > -1)///< This should include a safe guard for json not registering properly.
                    {

                        // Built for every kept entry; for types the switch does not list, only
                        // LootCount is set.
                        gachagen = LootTypeToGachaGen.GetLootTypeToGachagen(lootlist.lootentries[i].loottype, lootlist.lootentries[i].GetPieceCount());

                        //Now we should work out if the gachagen type then maps to the veruct typr
                        if (lootlist.lootentries[i].loottype == LootType.Gold)
                        {
                            LootGridDisplayEntry GoldEntry = new LootGridDisplayEntry(GashaponCategories.Gold, gachagen, false, false, null, player, hsdata, IsFromHyperPremiumIAP);
                            lootentries.Add(GoldEntry);
                        }
                        else if (lootlist.lootentries[i].loottype == LootType.Pet)
                        {
                            // The pet type comes from CS, not from the loot entry. The cell is
                            // created with a category that makes no icon, and ForceToPet then
                            // supplies the icon and the token count.
                            gachagen.pettypefound = (Pets.InGame.PETTYPE)CS;
                            LootGridDisplayEntry resourceEntry = new LootGridDisplayEntry(GashaponCategories.LandBattle_HeroeAndPets, gachagen, false, false, null, player, hsdata, IsFromHyperPremiumIAP);
                            resourceEntry.ForceToPet((Pets.InGame.PETTYPE)CS, lootlist.lootentries[i].GetPieceCount());
                            lootentries.Add(resourceEntry);
                        }
                        else
                        {

                            LootGridDisplayEntry resourceEntry = new LootGridDisplayEntry(GashaponCategories.LootDrop, gachagen, false, false, null, player, hsdata, IsFromHyperPremiumIAP);
                            lootentries.Add(resourceEntry);
                        }
                    }
                }
            }

            //Now we know how many we have, we need to place it in the centre of the screen but with an offset.
            int numberentriesdividetwo = lootentries.Count - 1;
            int offsetPerEntry = 80;
            int offset = 512 - (numberentriesdividetwo * offsetPerEntry);
            for (int i = 0; i < lootentries.Count; i++)
            {
                lootentries[i].Location.X = offset + ((offsetPerEntry * i) * 2);
                lootentries[i].Location.Y = 300;
            }
        }

        /// <summary>
        /// Advances every cell's icon and caption animations.
        /// </summary>
        public void UpdateLootGridManager(float DeltaTime)
        {
            for (int i = 0; i < lootentries.Count; i++)
            {
                lootentries[i].UpdateLootGridDisplayEntry(DeltaTime);
            }
        }

        /// <summary>
        /// Draws the cells in insertion order, so later cells layer over earlier ones where they
        /// overlap.
        /// </summary>
        public void DRawLootGridManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
        {
            for (int i = 0; i < lootentries.Count; i++)
            {
                lootentries[i].DrawLootGridDisplayEntry(pointspritebatch, Offset);
            }
        }
    }

    class LootTypeToGachaGen
    {
        /// <summary>
        /// Sets LootCount to the piece count. loottypedrop is set only for Wood, Cloth, Nails, Rope
        /// and Gold; any other type, Pet included, keeps GachaGen's default loottypedrop.
        /// </summary>
        internal static GachaGen GetLootTypeToGachagen(LootType loottype, int NumberOfPieces)
        {
            GachaGen gachagen = new GachaGen();
            gachagen.LootCount = NumberOfPieces;

            switch (loottype)
            {
                case LootType.Wood:
                    gachagen.loottypedrop = LootType.Wood;
                    break;
                case LootType.Cloth:
                    gachagen.loottypedrop = LootType.Cloth;
                    break;
                case LootType.Nails:
                    gachagen.loottypedrop = LootType.Nails;
                    break;
                case LootType.Rope:
                    gachagen.loottypedrop = LootType.Rope;
                    break;
                case LootType.Gold:
                    gachagen.loottypedrop = LootType.Gold;
                    break;
            }

            return gachagen;
        }
    }
}
