/*
 * Works out a price in hack silver from a loot list. Gold costs 0.1 per piece, rounded up
 * separately for each gold entry. Wood, rope, nails and cloth are pooled and cost 4 per piece.
 * Other loot types add nothing, and the total is capped at 1000.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.HeroInfo;
using FendeMex.LootUsage;
using FendeMex.Network;
using FendeMex.TownMenu.Options;
using FendeMex.TownMenu.World;
using FendeMex.VikingCharacters.CharacterManager.Hero;
using FendeMex.VikingCharacters.CharacterManager.ShopKeepers;

namespace FendeMex.TownMenu.Alchemist
{
    class AlCs
    {
        public int GetCostInHackSilver(LootList lootlist)
            {
            int gold = 0;
            int wep = 0;


            // Rounding happens per gold entry, so two entries of 5 gold cost ceil(0.5) + ceil(0.5)
            // = 2, where one entry of 10 would cost 1.
            float COST_PER_GOLD = 0.1f;
            float COST_PER_WEP = 4;
            for (int i = 0; i < lootlist.lootentries.Count; ++i)
                {
                switch(lootlist.lootentries[i].loottype)
                    {
                    case LootType.Gold:
                        gold += (int)Math.Ceiling((lootlist.lootentries[i].GetPieceCount() * COST_PER_GOLD));
                        break;
                    case LootType.Wood:
                        wep += (lootlist.lootentries[i].GetPieceCount());
                        break;
                    case LootType.Rope:
                        wep += (lootlist.lootentries[i].GetPieceCount());
                        break;
                    case LootType.Nails:
                        wep += (lootlist.lootentries[i].GetPieceCount());
                        break;
                    case LootType.Cloth:
                        wep += (lootlist.lootentries[i].GetPieceCount());
                        break;
                    }
                }


            // Pooled material pieces are priced together, for example 10 wood plus 5 rope gives 15
            // * 4 = 60, added to the gold cost.
            gold += (int)Math.Ceiling((wep * COST_PER_WEP));

            // The cap holds however large the list is: an entry of 20000 gold alone would give
            // 2000, which is cut to 1000.
            if (gold > 1000)
                {
                gold = 1000;
                }
            return gold;
            }





        }
}
