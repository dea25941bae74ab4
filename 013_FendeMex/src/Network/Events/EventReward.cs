/*
 * Parses an event's reward string into ranking and participation rewards, where each reward is a
 * gacha pair plus a rank or token count. A '!' starts a ranking reward and a '#' starts a
 * participation reward. Each marker is followed by seven comma-terminated gacha fields and then
 * one comma-terminated count, with spaces between entries skipped. Both parse helpers advance a
 * shared index by ref and leave it on the last comma they consumed, so the outer loop's increment
 * steps past it.
 */
using System;
using System.Collections.Generic;
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;

namespace FendeMex.Network.Events
{
    /// <summary>
    /// Pairs one parsed gacha pair with its reward class and the number that follows its fields.
    /// </summary>
    class EventReard_GachaContainer
    {
        public RewardClass rewardtype; //I'm going to use this to display within the same loop.
        public int Rank_Or_TokenCount;
        public BlackHandGachaGenerator.GachaPair gachapair;

        public EventReard_GachaContainer(BlackHandGachaGenerator.GachaPair _gachapair)
        {
            gachapair = _gachapair;
        }
    }
    class EventReward
    {
        public List<EventReard_GachaContainer> Rankrewards;
        public List<EventReard_GachaContainer> TokenRewards;
        /// <summary>
        /// hsdata is shared by every EventReward and created on the first construction. It is used
        /// when a parsed pair's gacha type is Hero.
        /// </summary>
        static FendeMex.HeroInfo.HSData hsdata;

        public EventReward(string RewardString, Player player)
        {
            if (hsdata == null)
            {
                hsdata = new HeroInfo.HSData();
            }
            Rankrewards = new List<EventReard_GachaContainer>();
            TokenRewards = new List<EventReard_GachaContainer>();

            DeserializeRewardString(RewardString, player, hsdata);
        }
        void DeserializeRewardString(string Rewardstring, Player player, FendeMex.HeroInfo.HSData hsdata)
        {
            // Example: "!1,2,3,4,5,6,7,10," gives a ranking reward with level 1, CountOrIndex 2,
            // Evolution_OrPetTokenCount 3, loot type 4, HSo 5, rarity 6, gacha type 7 and
            // Rank_Or_TokenCount 10.
            for (int i = 0; i < Rewardstring.Length; i++)
            {
                
                // Characters other than a space, '#' or '!' fall through every branch and are
                // skipped as well.
                if (Rewardstring[i] == ' ')
                {
                    continue;
                }
                else if (Rewardstring[i] == '#')
                {
                    i++;
                    // A marker at the very end of the string adds nothing.
                    if (i < Rewardstring.Length)
                    {
                        EventReard_GachaContainer newgacha = new EventReard_GachaContainer(DesierializeGachaPair(ref i, Rewardstring, player, hsdata));
                        newgacha.rewardtype = RewardClass.ParticipationReward;
                        // Steps from the gacha pair's final comma onto the first character of the
                        // count.
                        i++;
                        newgacha.Rank_Or_TokenCount = GetNextNumberFromString(ref i, Rewardstring);
                        this.TokenRewards.Add(newgacha);
                    }
                }
                else if (Rewardstring[i] =='!')
                {
                    i++;
                    if (i < Rewardstring.Length)
                    {
                        EventReard_GachaContainer newgacha = new EventReard_GachaContainer(DesierializeGachaPair(ref i, Rewardstring, player, hsdata));
                        newgacha.rewardtype = RewardClass.RankingReward;
                        i++;
                        newgacha.Rank_Or_TokenCount = GetNextNumberFromString(ref i, Rewardstring);
                        this.Rankrewards.Add(newgacha);

                    }
                }
            }
        }
        /// <summary>
        /// Collects characters from CurrentIndex up to the first comma, converts them, and leaves
        /// CurrentIndex on that comma. If no comma follows, the result is 0 and CurrentIndex is
        /// unchanged. Characters after the first comma are scanned but ignored.
        /// </summary>
        int GetNextNumberFromString(ref int CurrentIndex, string FullString)
        {
            string numbersToConvert = "";
            int EndPosition = CurrentIndex;
            bool endofnumberfound = false;
            int retvalue = 0;
            for (int i = EndPosition; i < FullString.Length; i++)
            {
                if (FullString[i] == ',')//21, for example
                {
                    if (!endofnumberfound)
                    {
                        endofnumberfound = true;
                        // Convert.ToInt32 throws a FormatException on an empty or non-numeric
                        // field, such as when two commas appear in a row.
                        retvalue = Convert.ToInt32(numbersToConvert);
                        CurrentIndex = i;
                        i++;
                    }
                }
                else
                {
                    if (!endofnumberfound)
                    {
                        numbersToConvert += FullString[i].ToString();
                    }
                }
            }
            return retvalue;
        }
        /// <summary>
        /// Reads comma-terminated fields in a fixed order into the pair, one for each TypeIndex
        /// from 0 to 6, and stops right after the seventh. CurrentIndex ends on that seventh comma.
        /// If the string ends sooner, the remaining fields keep their defaults.
        /// </summary>
        BlackHandGachaGenerator.GachaPair DesierializeGachaPair(ref int CurrentIndex, string FullString, Player player, FendeMex.HeroInfo.HSData hsdata)
        {
            BlackHandGachaGenerator.GachaPair returngp = new BlackHandGachaGenerator.GachaPair();
            
            string numbersToConvert = "";
            int TypeIndex = 0;
            int EndPosition = CurrentIndex;
            bool doneEarly = false;
            for (int i = EndPosition; i < FullString.Length; i++)
            {
                if (doneEarly == true)//early mean, we already found our third, and fourth value.... that's all we need.
                {
                } 
                else if (FullString[i] == ',')//21, for example
                {
                    if (TypeIndex == 0)
                    {
                        returngp.Weapon_Or_Hero_Or_Pet_Level = Convert.ToInt32(numbersToConvert);
                    }
                    else if (TypeIndex == 1)
                    {
                        returngp.CountOrIndex = Convert.ToInt32(numbersToConvert);
                    }
                    else if (TypeIndex == 2)
                    {
                        returngp.Evolution_OrPetTokenCount = Convert.ToInt32(numbersToConvert);
                    }
                    else if (TypeIndex == 3)
                    {
                        returngp.loottype = (LootUsage.LootType)Convert.ToInt32(numbersToConvert); 
                    }
                    else if (TypeIndex == 4)
                    {
                        returngp.HSo = Convert.ToInt32(numbersToConvert);
                    }
                    else if (TypeIndex == 5)
                    {
                        returngp.rarity_droptype = (BlackHandGachaGenerator.RarityDropType)Convert.ToInt32(numbersToConvert);
                        CurrentIndex = i;
                    }
                    else if (TypeIndex == 6)
                    {
                        BlackHandGachaGenerator.GACHATYPE temptype = (BlackHandGachaGenerator.GACHATYPE)Convert.ToInt32(numbersToConvert);
                        // For a hero reward, the hero type is chosen from the player and hsdata
                        // before the gacha type is set on the pair.
                        if (temptype == BlackHandGachaGenerator.GACHATYPE.Hero)
                        {
                            returngp.SetHeroType(player, hsdata, BlackHandGachaGenerator.DropLocation.EventReward);
                        }
                        returngp.SetGachaType((BlackHandGachaGenerator.GACHATYPE)Convert.ToInt32(numbersToConvert), false);
                        doneEarly = true;
                    }
                    TypeIndex++;
                    CurrentIndex = i;
                    numbersToConvert = "";
                    if (doneEarly)
                    {
                        break;
                    }
                    
                }
                else
                {
                    numbersToConvert += FullString[i].ToString();
                }
            }
            return returngp;
        }

    }
}
