/*
 * Rolls the reward for a tunnel of time gacha into a GachaPair when the object is constructed. A
 * rarity roll sets the amount, a second roll picks a resource or fixed gold, and a counter in the
 * player's stats can replace the result with premium currency. Building the object therefore
 * changes player.stats.
 */
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.Weapons;
using FendeMex.HeroInfo;
using FendeMex.Pets.InGame;
using FendeMex.LootUsage;

namespace FendeMex.Gashapon.TunnelOfTimeCalculator
{
    class TunnelOfTimeGacha
    {
        public GachaPair gacha;

        public TunnelOfTimeGacha(Player player)
        {
            GetGachaForTunnelOfTime(player);
        }
        /// <summary>
        /// Rolls 0–99: below 70 gives Normal (70%), 70–89 gives Rare (20%), and 90–99 gives
        /// VeryRare (10%).
        /// </summary>
        public RarityDropType GetVideoGachaSeed()
        {

            RarityDropType r = RarityDropType.Normal;

            int rn = Game1.Rnd.Next(0, 100);
            if (rn < 70)
            {
                r = RarityDropType.Normal;
            }
            else if (rn < 90)
            {
                r = RarityDropType.Rare;
            }
            else
            {
                r = RarityDropType.VeryRare;
            }
            return r;

        }

        public void GetGachaForTunnelOfTime(Player player)
        {            
        	gacha = new GachaPair();

         	gacha.rarity_droptype = GetVideoGachaSeed();
            // Rarity sets the resource amount: 4, 6 or 8 for the three rolled rarities.
            switch(gacha.rarity_droptype)
            {
                case RarityDropType.Normal:
                    gacha.CountOrIndex =  4;
                break;
                
                case RarityDropType.Rare:
                    gacha.CountOrIndex =  6;
                break;
                
                case RarityDropType.VeryRare:
                    gacha.CountOrIndex =  8;
                break;
                
                case RarityDropType.UltraRare:
                    gacha.CountOrIndex =  10;
                break;
            }

            // Rope, nails, wood and cloth each have a 20% chance; the remaining 20% gives 250 gold
            // at Normal rarity, overriding the rarity roll.
            int rn = Game1.Rnd.Next(0, 100);
            if (rn < 20)
            {
                gacha.SetGachaType(GACHATYPE.Resource, false);
                gacha.loottype = LootType.Rope;
            }
            else if (rn < 40)
            {
                gacha.SetGachaType(GACHATYPE.Resource, false);
                gacha.loottype = LootType.Nails;
            }
            else if (rn < 60)
            {
                gacha.SetGachaType(GACHATYPE.Resource, false);
                gacha.loottype = LootType.Wood;
            }
            else if (rn < 80)
            {
                gacha.SetGachaType(GACHATYPE.Resource, false);
                gacha.loottype = LootType.Cloth;
            }
            else
            {
                gacha.SetGachaType(GACHATYPE.Gold, false);
                gacha.loottype = LootType.Gold;
                gacha.rarity_droptype = RarityDropType.Normal;
                gacha.CountOrIndex = 250;
            }

            
            // The counter grows on every call. Once it passes 10, each call has a 1 in 10 chance
            // to replace the reward with 5 premium currency at VeryRare and reset the counter to
            // 0, with the loottype set above left unchanged. For example, a counter at 10 becomes
            // 11 and triggers the roll.
            player.stats.VideoViewer_PremiumStacker ++;
            if (player.stats.VideoViewer_PremiumStacker > 10)
            {
                if (Game1.Rnd.Next(0, 10) == 0)
                {
                    player.stats.VideoViewer_PremiumStacker = 0;
                    gacha.SetGachaType(GACHATYPE.PremiumCurrency, false);
                    gacha.rarity_droptype = RarityDropType.VeryRare;
                    gacha.CountOrIndex = 5;
                }
            }



        }

    }
}
