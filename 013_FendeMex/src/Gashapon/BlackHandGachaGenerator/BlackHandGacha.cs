/*
 * Builds the three black-hand gacha offers: a resource pack, a gold pack and a hero-or-weapon
 * pull. SetUpANewGacha first tops up the player's three prediction lists to three entries each,
 * filling new GachaPairs with GetResources, GetGold and GetHero_Wepaon, then copies the head of
 * each list into gachapairs and prices it through EconomyData. Every random draw uses the shared
 * Game1.Rnd. Hero generation reads and updates the player's PremiumGachas_SinceHeroes counter, so
 * weapon results raise later hero chances. GachaPair holds one offer and writes and reads its
 * fields in a fixed order.
 */
using System;
using System.Collections.Generic;
using FendeMex.Economy;
using FendeMex.HeroInfo;
using FendeMex.LootUsage;
using FendeMex.Weapons;
namespace FendeMex.Gashapon.BlackHandGachaGenerator
{
    class BlackHandGacha
    {
       /// <summary>
       /// Rebuilt on each SetUpANewGacha call; index 0 is the resource offer, 1 the gold offer and
       /// 2 the hero-or-weapon offer.
       /// </summary>
       public List<GachaPair> gachapairs;
        int ConsecutiveGachas;
        /// <summary>
        /// Shared by every hero offer from this instance; SetHeroType asks it for the hero's HSo
        /// value.
        /// </summary>
        HSData hsdata;
        public BlackHandGacha()
        {
            ConsecutiveGachas = 1;
            hsdata = new HSData();
        }

        /// <summary>
        /// Call this when you want to have to pull randomly generated blackhand gachas.
        /// </summary>
        public void SetUpANewGacha(Player player)
        {
            int NumberOfGachas = 3;

            // Starting at the current Count means only missing entries are generated, e.g. a list
            // holding one prediction gets two new ones. A list that already holds three or more is
            // left untouched, so stored predictions stay the same across calls.
            for (int i = player.checkInSystem.bpred_Res.Count; i < 3; i++)
            {
                GachaPair GP = new GachaPair();
                GetResources(GP);
                Bpredict b = new Bpredict(GP);
                player.checkInSystem.bpred_Res.Add(b);               
            }

            for (int i = player.checkInSystem.bpred_Gold.Count; i < 3; i++)
            {
                GachaPair GP = new GachaPair();
                GetGold(GP);
                Bpredict b = new Bpredict(GP);
                player.checkInSystem.bpred_Gold.Add(b);
            }

            // The loop index is passed on so that slot 0 can be forced to a fixed hero on the
            // player's first-ever opening.
            for (int i = player.checkInSystem.bpred_Hero.Count; i < 3; i++)
            {
                GachaPair GP = new GachaPair();
                GetHero_Wepaon(GP, player,i);
                Bpredict b = new Bpredict(GP);
                player.checkInSystem.bpred_Hero.Add(b);
            }


            gachapairs = new List<GachaPair>();

            for (int i = 0; i < NumberOfGachas; i++)
            {

                GachaPair GP;
                if (i == 0)
                {
                    // Each offer is always the head of its list. This method never removes
                    // entries, so calling it again returns the same three pairs.
                    GP = player.checkInSystem.bpred_Res[0].Gac;
                }
                else if (i == 1)
                {
                    GP = player.checkInSystem.bpred_Gold[0].Gac;
                }
                else
                {
                    GP = player.checkInSystem.bpred_Hero[0].Gac;
                }


                // The cost depends on the final type, so the third slot is priced as Hero or
                // Weapon here. A price under 29 throws, so the economy table must give each of
                // these types at least 29.
                GP.HackSilverCost = EconomyData.GetCostForBlackHand(GP.GetGachaType());
                if (GP.HackSilverCost < 29)
                {
                    throw new Exception("");
                }
                gachapairs.Add(GP);

            }
        }

        /// <summary>
        /// The amount is chosen by rarity: Rare 4000, VeryRare 4500 and anything else 5000, with
        /// Normal mapped to 3000. For example, a seed roll of 4 gives VeryRare and therefore 4500.
        /// </summary>
        private void GetGold(GachaPair GP)
        {
            GP.SetGachaType(GACHATYPE.Gold);
            GP.rarity_droptype = GetGoldSeed();
            if (GP.rarity_droptype == RarityDropType.Normal)
            {
                GP.CountOrIndex = 3000;
            }
            else if (GP.rarity_droptype == RarityDropType.Rare)
            {
                GP.CountOrIndex = 4000;
            }
            else if (GP.rarity_droptype == RarityDropType.VeryRare)
            {
                GP.CountOrIndex = 4500;
            }
            else
            {
                GP.CountOrIndex = 5000;
            }
        }


        /// <summary>
        /// Next(0, 11) yields 0 to 10: 0 to 4 give Normal (5 in 11), 5 to 7 give Rare (3 in 11),
        /// and 8 to 10 give VeryRare (3 in 11).
        /// </summary>
        public RarityDropType GetStandardSeed()
        {
            RarityDropType rdt = RarityDropType.Normal;
            int Num = Game1.Rnd.Next(0, 11);
            if (Num < 5)
            {
                rdt = RarityDropType.Normal;
            }
            else
                if (Num < 8)
                {
                    rdt = RarityDropType.Rare;
                }
                else
                    if (Num < 10)
                    {
                        rdt = RarityDropType.VeryRare;
                    }
                    else
                    {
                        rdt = RarityDropType.VeryRare;
                    }
            return rdt;
        }

        /// <summary>
        /// Next(0, 9) yields 0 to 8, split evenly: 0 to 2 give Rare, 3 to 5 give VeryRare and 6 to
        /// 8 give UltraRare. Normal is never returned.
        /// </summary>
        public RarityDropType GetGoldSeed()
        {
            RarityDropType rdt = RarityDropType.Normal;
            int Num = Game1.Rnd.Next(0, 9);
            if (Num < 3)
            {
                rdt = RarityDropType.Rare;
            }
            else
                if (Num < 6)
                {
                    rdt = RarityDropType.VeryRare;
                }
                else
                {
                    rdt = RarityDropType.UltraRare;
                }
            return rdt;
        }


        /// <summary>
        /// Next(0, 10) yields 0 to 9: 0 to 4 give Rare and 5 to 9 give VeryRare, each half the
        /// time.
        /// </summary>
        public RarityDropType GetStandardSeedForResources()
        {
            RarityDropType rdt = RarityDropType.Normal;
            int Num = Game1.Rnd.Next(0, 10);
            if (Num < 5)
            {
                rdt = RarityDropType.Rare;
            }
            else
                if (Num < 9)
                {
                    rdt = RarityDropType.VeryRare;
                }
                else
                {
                    rdt = RarityDropType.VeryRare;
                }
            return rdt;
        }

        void GetResources(GachaPair GP)
        {
            GP.SetGachaType(GACHATYPE.Resource);
            // Next(0, 4) yields 0 to 3, so every case of the switch is reachable and each material
            // has a one-in-four chance.
            int rand = Game1.Rnd.Next(0, 4);
            switch (rand)
            {
                case 0: GP.loottype = LootType.Wood; break;
                case 1: GP.loottype = LootType.Nails; break;
                case 2: GP.loottype = LootType.Rope; break;
                case 3: GP.loottype = LootType.Cloth; break;
            }

            GP.rarity_droptype = GetStandardSeedForResources();
            // The drawn rarity is replaced at once, so resource offers always come out UltraRare
            // with a count of 80. The earlier call still consumes one value from Game1.Rnd.
            GP.rarity_droptype = RarityDropType.UltraRare;
            GP.CountOrIndex = 80;
        }



        /// <summary>
        /// Rolls 0 to 3 of 0 to 9 (40%) to try for a hero; otherwise it goes straight to a weapon.
        /// The hero attempt draws up to PremiumGachas_SinceHeroes + 1 times. For example, with the
        /// counter at 2, up to three draws are made. A hero the player has never found is kept at
        /// once and resets the counter. A hero already found is thrown back two times in three and
        /// kept one time in three. Once kept, later iterations skip drawing.
        /// </summary>
        void GetHero_Wepaon(GachaPair GP, Player player,int BpredIndex)
        {
            GP.SetGachaType(GACHATYPE.WeaponOrHero);

            HEROTYPE hero = HEROTYPE.None;
            Weapon wep = Weapon.None;

            int heroorweapoint = Game1.Rnd.Next(0, 10);
            RarityDropType _rarity = RarityDropType.Normal;
            if (heroorweapoint < 4)
            {
               
                int control = 0;
                int PremiumGacha = player.stats.PremiumGachas_SinceHeroes + 1;
                bool Broke = false;
                while (PremiumGacha > 0 && Broke == false)
                {
                    if (hero == HEROTYPE.None)
                    {
                        // The list lookup fills _rarity through ref, and that value becomes the
                        // offer's rarity if the hero is kept.
                        hero = HeroGachaList.getHeroFromRareGachaList(RarityDropType.Rare,ref _rarity);
                        // The hero enum value is used directly as the index into herostatuses.
                        if (player.herostatusinfo.herostatuses[(int)hero].Getherocollectedstatus() == HeroCollectedState.NeverBeenFound)
                        {
                            player.stats.PremiumGachas_SinceHeroes = 0;
                            
                                Broke = true;

                        }
                        else
                        {
                            // Next(0, 3) is non-zero two times in three, which discards a hero the
                            // player already has so the next iteration can draw again.
                            if (Game1.Rnd.Next(0, 3) != 0)
                            {
                                hero = HEROTYPE.None;
                            }
                            else
                            {
                                if (control > 10)
                                {
                                    Broke = true;
                                }
                            }
                        }
                    }
                    PremiumGacha--;
                    control++;
                    // A hard cap on iterations; the counter-based limit normally ends the loop
                    // first.
                    if (control > 100)
                    {
                        break;
                    }
                }
                if (hero != HEROTYPE.None)
                {
                    GP.CountOrIndex = (int)hero;
                    GP.rarity_droptype = _rarity;
                    GP.SetHeroType(player, hsdata, DropLocation.Daldania);
                    GP.SetGachaType(GACHATYPE.Hero);
                }
                    

              
            }
            // Reached when no hero was kept, including the 60% of calls that skip the hero
            // attempt. Each weapon result raises the counter, giving the next hero attempt one
            // more draw.
            if (GP.GetGachaType() != GACHATYPE.Hero)
            {
                player.stats.PremiumGachas_SinceHeroes++;

                // Draws until a real weapon comes back. There is no iteration cap here.
                while (wep == Weapon.None)
                {
                    wep = WeaponGachaListt.getWeaponForPremiumGacha(RarityDropType.Rare,ref _rarity, false);
                }
                GP.rarity_droptype = _rarity;
                GP.CountOrIndex = (int)wep;
                GP.SetGachaType( GACHATYPE.Weapon);


            }
            else
            {
                GP.SetHeroType(player, hsdata, DropLocation.Daldania);
                GP.SetGachaType(GACHATYPE.Hero);
            }

            // On the player's first-ever opening, slot 0 is overridden to hero index 1 at Rare.
            // This replaces whatever was rolled above, although the counter changes already made
            // remain.
            if (player.stats.GachaC_GachaWeaponHero_Opened == 0
                && BpredIndex == 0)
            {
                GP.rarity_droptype = RarityDropType.Rare;
                GP.CountOrIndex = 1;
                GP.SetHeroType(player, hsdata, DropLocation.Daldania);
                GP.SetGachaType(GACHATYPE.Hero);



            }
        }

    }

    /// <summary>
    /// One offer. CountOrIndex is an amount for gold and resource offers and an enum index for hero
    /// and weapon offers; HackSilverCost is the price set by SetUpANewGacha.
    /// </summary>
    class GachaPair
    {
        
        public LootType loottype;
        /// <summary>
        /// Kept private, so it is only changed through SetGachaType, SetHeroType and LoadThisGacha.
        /// </summary>
        GACHATYPE gachatype;
        public int CountOrIndex;
        public int HackSilverCost;
        public RarityDropType rarity_droptype;
        public int Weapon_Or_Hero_Or_Pet_Level;
        public int Evolution_OrPetTokenCount;
        //Heros only
        public int HSo;
        /// <summary>
        /// The second parameter is not read; only the type is stored.
        /// </summary>
        public void SetGachaType(GACHATYPE _gachatype, bool IsSpecialCaseShouldAlwaysBeFalse = false)
        {
            gachatype = _gachatype;

        }
        public GACHATYPE GetGachaType()
        {
            return gachatype;
        }
        /// <summary>
        /// Always turns the pair into a Hero offer and requires CountOrIndex to be a valid hero
        /// index. HSo stays -1 when that hero is Found_And_Alive. Otherwise HSo comes from hsdata,
        /// using the current level, evolution count and drop location.
        /// </summary>
        public void SetHeroType(Player player, HSData hsdata, DropLocation droploc)
        {
            HSo = -1;
            gachatype = GACHATYPE.Hero;
            if (gachatype == GACHATYPE.Hero)
            {
                if (player.herostatusinfo.herostatuses[CountOrIndex].Getherocollectedstatus() != HeroCollectedState.Found_And_Alive)
                {
                    HSo = hsdata.GetHSDropforHero((HEROTYPE)CountOrIndex, Weapon_Or_Hero_Or_Pet_Level,
                        Evolution_OrPetTokenCount,
                        droploc);
                }
            }
        }
        /// <summary>
        /// Normal, and any value not listed, give a single space. Rare gives localized text 424,
        /// while VeryRare and UltraRare give fixed labels.
        /// </summary>
        internal static string GetRarityDropTypeToString(RarityDropType rarity)
        {
            string str = " ";
            switch (rarity)
            {
                case RarityDropType.Normal: 
                    
                     break;
                case RarityDropType.Rare: str = SEngine.Localization.Localization.GetText(424); break;
                case RarityDropType.VeryRare: str = "X-RARE"; break;
                case RarityDropType.UltraRare: str = "XX-RARE"; break;
            }
            return str;
        }

        /// <summary>
        /// Text 411 is the default for any type not matched below, for example Gold or
        /// WeaponOrHero. Resource offers show the loot name, and Weapon and RareWeapon share text
        /// 409.
        /// </summary>
        internal static string GetGachaTyoeToString(GACHATYPE _gachatype, LootType loottype)
        {
            string str = SEngine.Localization.Localization.GetText(411);
            if (_gachatype == GACHATYPE.Resource)
            {
                str = LootTypes.GetLootTypeToString(loottype);
                
            }
            else
                if (_gachatype == GACHATYPE.Hero)
                {
                    str = SEngine.Localization.Localization.GetText(410);
                   
                }
                else
                    if (_gachatype == GACHATYPE.Weapon
                        || _gachatype == GACHATYPE.RareWeapon)
                    {
                        str = SEngine.Localization.Localization.GetText(409);
                      
                    }
                    else if (_gachatype == GACHATYPE.Recruits)
                    {
                        str = SEngine.Localization.Localization.GetText(417);
                    }
                    else if (_gachatype == GACHATYPE.PremiumCurrency)
                    {
                        str = SEngine.Localization.Localization.GetText(414);
                    }
                    else if (_gachatype == GACHATYPE.PetToken)
                    {
                        str = SEngine.Localization.Localization.GetText(423);
                    }
            return str;
        }

        /// <summary>
        /// Enum fields are narrowed to a byte, so only values from 0 to 255 survive a save and
        /// load. The field order here must match LoadThisGacha exactly.
        /// </summary>
        public void SaveThisGacha(SEngine.Writer writer)
        {
            writer.WriteByte("b", (byte)loottype);
            writer.WriteByte("b", (byte)gachatype);
            writer.WriteInt("b", CountOrIndex);
            writer.WriteInt("b", HackSilverCost);
            writer.WriteByte("b", (byte)rarity_droptype);
            writer.WriteInt("b", Weapon_Or_Hero_Or_Pet_Level);
            writer.WriteInt("b", Evolution_OrPetTokenCount);
            writer.WriteInt("b", HSo);
            
        }

        public void LoadThisGacha(SEngine.Reader reader)
        {
            // One scratch byte is reused for the three enum fields, each of which is cast back
            // right after its read.
            byte bt = 0;
            reader.ReadByte("b", ref bt); loottype = (LootType)bt;
            reader.ReadByte("b", ref bt); gachatype = (GACHATYPE)bt;
            reader.ReadInt("b", ref CountOrIndex);
            reader.ReadInt("b", ref HackSilverCost);
            reader.ReadByte("b", ref bt); rarity_droptype = (RarityDropType)bt;
            reader.ReadInt("b", ref Weapon_Or_Hero_Or_Pet_Level);
            reader.ReadInt("b", ref Evolution_OrPetTokenCount);
            reader.ReadInt("b", ref HSo);
            
        }
    }
}
