/*
 * Rolls the contents of one gacha pull and leaves them in public fields for the reveal code to
 * read. GenerateGacha resets the hero and pet results and picks money, recruits, loot and possibly
 * a weapon. For later raids it then decides between weapon and recruits and scales the amounts by
 * wave, town and active hero specials. OverrideForLandBattle may afterwards swap recruits for a
 * hero or pet, and GetLandBattleSpecialIndex reads that choice back. GeneratePVPGacha fills the
 * PVP fields separately from the current opponent's inventory. Every random choice uses the shared
 * Game1.Rnd.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.LootUsage;
using FendeMex.Weapons;
using FendeMex.HeroInfo;
using FendeMex.PVPRaid.Oponent;
using FendeMex.Pets.InGame;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.TownMenu.RoutePicker;
namespace FendeMex.Gashapon.GashaponCalculator
{
    class GachaGen
    {
        public MoneyDrop moneydroptype;
        public int MoneyCount;
        public LootType loottypedrop;
        public int RecruitCount;
        public RecruitDrop recruitdrop;
        public int LootCount;
        public PVPDrop pvpdrop;
        public int PVPDropCount;

        /// <summary>
        /// GiveWeapon and GiveRecruits select which rewards are handed out; on the Mercenaries
        /// route both are true at once.
        /// </summary>
        public bool GiveWeapon;
        public bool GiveRecruits;
        public Weapon FoundWeapon;
        public HEROTYPE herofound;
        public bool HeroIsHeroStone;
        public PETTYPE pettypefound;
        /// <summary>
        /// Only OverrideForLandBattle assigns this, copying the hero stone count it is given.
        /// </summary>
        public int Souls;
        public bool IsLandBattleGacha;

        /// <summary>
        /// The order matters: the base rolls come first, then the weapon-or-recruit overrides,
        /// where later checks win, then the scaling.
        /// </summary>
        public void GenerateGacha(Player player, int TownIndex, int Wave)
        {
            IsLandBattleGacha = false;
            herofound = HEROTYPE.None;
            HeroIsHeroStone = false;
            pettypefound = PETTYPE.None;
            RecruitCount = 0;
            MoneyCount = 0;
            LootCount = 0;
            if (player.stats.TotalRaidsAttempted == 0) // give minis first, then take minis away!
            {
                // The first-raid reward is fixed, and it leaves GiveWeapon, GiveRecruits and
                // FoundWeapon as an earlier call set them.
                moneydroptype = MoneyDrop.MoneyLess;
                MoneyCount = 50;
                recruitdrop = RecruitDrop.VikingLess;
                RecruitCount = 5;

                loottypedrop = LootType.Wood;
                LootCount = 2;


            }
            else
            {
                loottypedrop = LootCheckSum.GetLootTypeForNormalDrop(player);
                LootCount = Game1.Rnd.Next(2, 7);
                moneydroptype = GetMoneyDrop(ref MoneyCount);
                recruitdrop = GetRecruitDrop(ref RecruitCount);
                // A weapon is always rolled here, but it is only handed out if GiveWeapon ends up
                // true.
                FoundWeapon = GetWeaponDrop(TownIndex, Wave);
                GiveRecruits = true;
                GiveWeapon = false;

                // find town Index diviable by
                int diviable = (TownIndex % 5);
                // (TownIndex % 5 + 3) * 5 always gives 15 to 35. The range SecondDiviable is picked
                // from TownIndex % 5 and the town tier. Weapon odds are then diviable in SecondDiviable,
                // for example town 7: (2+3)*5 = 25, giving 25 in 140.
                diviable += 3;
                diviable *= 5;
                // The roll range comes from the town tier. Towns up to 10 use 110–150, towns 11–15
                // use 210–250, and towns from 16 use 320–400, each chosen by TownIndex % 5. For
                // town 12: 12 % 5 = 2, so the weapon chance is 25 in 240.
                int SecondDiviable = 50;
                switch (TownIndex % 5)
                {
                    case 0:

                        SecondDiviable = 110;
                        break;

                    case 4:
                        SecondDiviable = 120;
                        break;
                    case 3:
                        SecondDiviable = 130;
                        break;
                    case 2:
                        SecondDiviable = 140;
                        break;
                    case 1:
                        SecondDiviable = 150;
                        break;

                }

                if (TownIndex > 10)
                {

                    switch (TownIndex % 5)
                    {
                        case 0:

                            SecondDiviable = 210;
                            break;

                        case 4:
                            SecondDiviable = 220;
                            break;
                        case 3:
                            SecondDiviable = 230;
                            break;
                        case 2:
                            SecondDiviable = 240;
                            break;
                        case 1:
                            SecondDiviable = 250;
                            break;

                    }

                }

                if (TownIndex > 15)
                {
                    switch (TownIndex % 5)
                    {
                        case 0:

                            SecondDiviable = 320;
                            break;

                        case 4:
                            SecondDiviable = 340;
                            break;
                        case 3:
                            SecondDiviable = 360;
                            break;
                        case 2:
                            SecondDiviable = 380;
                            break;
                        case 1:
                            SecondDiviable = 400;
                            break;

                    }
                }


                if (HeroActiveSpecialsData.GodOfWeapons_MoreChanceOfFindingWeapons > 0)
                {

                    // Shrinks the range by half the special's percentage, rounded up. At 100
                    // percent, 140 becomes 70, so a weapon at town 7 becomes 25 in 70.
                    SecondDiviable -= (int)Math.Ceiling(SecondDiviable * 0.5f * (HeroActiveSpecialsData.GodOfWeapons_MoreChanceOfFindingWeapons * 0.01f));

                    // If the shrunken range no longer exceeds the weapon threshold, the threshold
                    // is lifted above the range so the roll below always succeeds.
                    if (SecondDiviable <= diviable)
                    {
                        diviable = SecondDiviable + 2;

                    }

                }


                // Next excludes its upper bound, so the chance is exactly diviable out of
                // SecondDiviable.
                if (Game1.Rnd.Next(0, SecondDiviable) < diviable)
                {
                    GiveWeapon = true;
                    GiveRecruits = false;

                }

                // With fewer than 3 units in base camp, half the time the pull is switched to
                // recruits, even after a successful weapon roll.
                if (player.playerarmy.getCurrentTotalUnitsInBaseCamp() < 3) // too few recruits give recruits instead
                {
                    if (Game1.Rnd.Next(0, 2) == 0)
                    {
                        GiveRecruits = true;
                        GiveWeapon = false;
                    }
                }

                if (player.stats.TotalRaidsAttempted == 1) // always give weapon drop for the second battle
                {
                    GiveWeapon = true;
                    GiveRecruits = false;
                }

                if (player.stats.TotalRaidsAttempted == 2) // always give recruits for the third battle
                {
                    GiveWeapon = false;
                    GiveRecruits = true;
                }
                // This comes after the raid-count rules, so a non-mercenary land battle always
                // gives recruits, even on the second raid.
                if (Game1.IsPlayingLandBattle && RouteSelectionManager.currentlyselectedRoute != TownMenu.RoutePicker.Route.Mercenaries)
                {
                    GiveRecruits = true;
                    GiveWeapon = false;
                }


                //special cases
                if (RouteSelectionManager.currentlyselectedRoute == TownMenu.RoutePicker.Route.Mercenaries)
                {
                    // The Mercenaries route gives both rewards and doubles money and recruits. It
                    // skips the wave and town bonus and every hero special below.
                    GiveWeapon = true;
                    GiveRecruits = true;
                    LootCount = Game1.Rnd.Next(10, 20);
                    MoneyCount *= 2;
                    RecruitCount *= 2;

                }
                else
                {
                    MoneyCount = GetBonusForWavAndIndex(MoneyCount, Wave, TownIndex);
                    // Loot and recruits gain only half of what the bonus would add. Loot 4 at wave
                    // 0 in town 25 gets a bonus of 6, so loot grows by (6 − 4) / 2 = 1, to 5.
                    int WhatCanBeAddedToLoot = (GetBonusForWavAndIndex(LootCount, Wave, TownIndex) - LootCount) / 2;
                    if(WhatCanBeAddedToLoot > 0)
                    {
                        LootCount += WhatCanBeAddedToLoot;
                        
                    }

                    int Whatcanbeaddedtorecruitcount = (GetBonusForWavAndIndex(RecruitCount, Wave, TownIndex) - RecruitCount) / 2;
                    if (Whatcanbeaddedtorecruitcount > 0)
                    {
                        RecruitCount += Whatcanbeaddedtorecruitcount;

                    }



                    if (HeroActiveSpecialsData.GodOfWealthbetterGoldLootDrop_Multiplier > 0f)
                    {

                        // Each special adds its percentage of the current amount, rounded up.
                        // Money 200 with a 25 percent multiplier becomes 250.
                        MoneyCount += (int)Math.Ceiling(HeroActiveSpecialsData.GodOfWealthbetterGoldLootDrop_Multiplier * 0.01f * MoneyCount);

                    }

                    if (HeroActiveSpecialsData.EarnPercentMoreResources > 0)
                    {
                        LootCount += (int)Math.Ceiling(HeroActiveSpecialsData.EarnPercentMoreResources * 0.01f * LootCount);
                    }


                    if (HeroActiveSpecialsData.GodOfArmies_AddPercentageToRecruits > 0f)
                    {
                        RecruitCount += (int)Math.Ceiling(HeroActiveSpecialsData.GodOfArmies_AddPercentageToRecruits * 0.01f * RecruitCount);

                        // This guards a zero recruit count by granting one VikingLess recruit.
                        if (RecruitCount == 0)
                        {
                            RecruitCount = 1;
                            recruitdrop = RecruitDrop.VikingLess;
                        }
                    }



                }





            }

        }
        /// <summary>
        /// For land battle gachas only
        /// </summary>
        /// <returns></returns>
        public int GetLandBattleSpecialIndex()
        {
            

            // The hero is checked before the pet, so when both are set the hero's index is
            // returned.
            if (herofound != HEROTYPE.None)
            {
                return (int)herofound; // 0 - 89 or so (its a hero type!)

            }
            else if (pettypefound != PETTYPE.None)
            {
                return (int)pettypefound;// its a pet type
            }
            else
            {
                return (int)recruitdrop; // has to be at least one recruit thats why they go first (see the gachagenerator)
            }


        }

        public void OverrideForLandBattle(HEROTYPE herotypefound, bool IsHeroStone, PETTYPE _pettypefound, int _HeroSTonesFound)
        {
            // This flag is set even when neither a hero nor a pet is accepted below.
            IsLandBattleGacha = true;
            // With hero stones disabled, a stone result is dropped entirely, leaving only a
            // possible pet.
            if(!FlagSettings.AllowHeroStones)
            {
                if(IsHeroStone)
                {
                    IsHeroStone = false;
                    herotypefound = HEROTYPE.None;
                }
            }

            // The && binds tighter than ||, so a hero is accepted whatever AllowPets says, while a
            // pet alone needs AllowPets. When accepted, the pet argument is copied as given.
            if (herotypefound != HEROTYPE.None || _pettypefound != PETTYPE.None && FlagSettings.AllowPets)
            {
                // Zeroing recruits makes the hero or pet replace the recruit reward.
                RecruitCount = 0;
               
                herofound = herotypefound;
                HeroIsHeroStone = IsHeroStone;
                pettypefound = _pettypefound;
                Souls = _HeroSTonesFound;
            }
        }

        public int GetBonusForWavAndIndex(int StartingCount, int Wave, int TownID)
        {
            // Waves above 1 first add wave + 1 to the count. The multiplier then adds the wave
            // factor, which grows by only 0.6 per wave past 3, plus up to 0.5 from the town,
            // reached at town 25. For count 100, wave 5, town 10: 106 + (int)(106 × (4.2 + 0.2)) =
            // 572. At wave 0 in town 0 the count is returned unchanged.
            if (Wave > 1)
            {
                StartingCount += (Wave + 1);
            }

            float Townmultiplier = TownID / 25.0f;
            if (Townmultiplier > 1)
                Townmultiplier = 1;

            Townmultiplier *= 0.5f;


            float wavedifference = Wave;
            if (Wave > 3)
            {
                wavedifference = 3.0f + ((Wave - 3) * 0.6f);

            }

            return StartingCount + (int)(StartingCount * (wavedifference + Townmultiplier));
        }

        public void GeneratePVPGacha()
        {
            // Picks one of five drop kinds at random.
            pvpdrop = (PVPDrop)Game1.Rnd.Next(0, 5);

            bool IsMoney = false;
            switch (pvpdrop)
            {
                case PVPDrop.Cloth:
                    PVPDropCount = OponentManager.currentoponent.OpponentInventory.GetItemCount(LootType.Cloth);
                    break;
                case PVPDrop.Gold:
                    PVPDropCount = OponentManager.currentoponent.OpponentInventory.GetItemCount(LootType.Gold);
                    IsMoney = true;
                    break;
                case PVPDrop.Nails:
                    PVPDropCount = OponentManager.currentoponent.OpponentInventory.GetItemCount(LootType.Nails);
                    break;
                case PVPDrop.Rope:
                    PVPDropCount = OponentManager.currentoponent.OpponentInventory.GetItemCount(LootType.Rope);
                    break;
                case PVPDrop.Wood:
                    PVPDropCount = OponentManager.currentoponent.OpponentInventory.GetItemCount(LootType.Wood);
                    break;

            }

            // LootCount keeps the opponent's raw inventory count, while PVPDropCount is replaced
            // by the opponent's GetCount result for it, flagged as money only for gold.
            LootCount = PVPDropCount;
            PVPDropCount = OponentManager.currentoponent.GetCount(PVPDropCount, 0, false, IsMoney);

        }




        private MoneyDrop GetMoneyDrop(ref int ThisMoneyCount)
        {
            MoneyDrop droptype = MoneyDrop.MoneyNone;
            // choice runs from 0 to 99: 1 percent MoneyNone, 29 percent MoneyLess, 50 percent
            // MoneyMore and 20 percent MoneyPlenty.
            int choice = Game1.Rnd.Next(0, 100);
            if (choice < 1)
            {
                droptype = MoneyDrop.MoneyNone;
            }
            else
            if (choice < 30)
            {
                droptype = MoneyDrop.MoneyLess;
            }
            else
            if (choice < 80)
            {
                droptype = MoneyDrop.MoneyMore;
            }
            else
            {
                droptype = MoneyDrop.MoneyPlenty;
            }

            ThisMoneyCount = getMoney(droptype);

            return droptype;
        }

        /// <summary>
        /// The upper bounds are exclusive, so the ranges are 50–99, 100–149, 200–299 and 320–399.
        /// Any type other than the first three falls to the last range.
        /// </summary>
        private int getMoney(MoneyDrop Thismoneydroptype)
        {
            int count = 0;


            if (Thismoneydroptype == MoneyDrop.MoneyNone)
            {
                count = Game1.Rnd.Next(50, 100);
            }
            else
            if (Thismoneydroptype == MoneyDrop.MoneyLess)
            {
                count = Game1.Rnd.Next(100, 150);
            }
            else
            if (Thismoneydroptype == MoneyDrop.MoneyMore)
            {
                count = Game1.Rnd.Next(200, 300);
            }
            else
            {
                count = Game1.Rnd.Next(320, 400);
            }


            return count;
        }


        private RecruitDrop GetRecruitDrop(ref int ThisRecruitCount)
        {
            RecruitDrop droptype = RecruitDrop.VikingLess;
            // 60 percent VikingLess, 30 percent VikingMore and 10 percent VikingPlenty.
            int choice = Game1.Rnd.Next(0, 100);
            if (choice < 60)
            {
                droptype = RecruitDrop.VikingLess;
            }
            else
            if (choice < 90)
            {
                droptype = RecruitDrop.VikingMore;
            }
            else
            {
                droptype = RecruitDrop.VikingPlenty;
            }

            ThisRecruitCount = GetRecruits(droptype);



            return droptype;
        }

        private Weapon GetWeaponDrop(int TwonIndex, int Wave)
        {
            return WeaponData.GetWeaponDrop(TwonIndex, Wave);
        }

        /// <summary>
        /// Next excludes its upper bound, so each tier yields exactly one value: 1, 2 or 3
        /// recruits.
        /// </summary>
        private int GetRecruits(RecruitDrop recruitdroptype)
        {
            int count = 0;
            if (recruitdroptype == RecruitDrop.VikingLess)
            {
                count = Game1.Rnd.Next(1, 2);
            }
            else
            if (recruitdroptype == RecruitDrop.VikingMore)
            {
                count = Game1.Rnd.Next(2, 3);

            }
            else
            if (recruitdroptype == RecruitDrop.VikingPlenty)
            {
                count = Game1.Rnd.Next(3, 4);

            }

            return count;
        }
    }
}
