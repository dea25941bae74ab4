/*
 * Parses a compact reward text into an event's token amount, a participation reward and a list of
 * rank-based tiered rewards. The constructor reads the text one character at a time and skips
 * spaces. It collects other characters into a buffer and converts the buffer to an integer when a
 * delimiter closes a field. Boolean flags track the current section, which moves in order from
 * tokens to participation type, then participation count, then tiers.
 */
using System;
using System.Collections.Generic;

using FendeMex.LootUsage;
namespace FendeMex.Events.CurrentEvent
{
    /// <summary>
    /// One tier entry, filled in the order rank, loot type, count, then the optional extra value.
    /// </summary>
    class TieredEventReward
    {
        public int RankTarget;
        public LootType loottype;
        public int IndexOrCount;
        public int ExtraInt_EvoLevelEtc;
    }
    class EvRewards
    {
      
        public int Tokens;



        public LootType ParticipationReward;
        public int RewardCountParticipation;

        List<TieredEventReward> tieredrewards;

        /// <summary>
        /// Expected layout is tokens,type,count! followed by tier entries rank,type=count+extra| ;
        /// for example "100,3,2!1,4=50+|5,2=1+3|" gives 100 tokens and participation type 3 with
        /// count 2. It also gives two tiers: rank 1 with type 4, count 50 and extra 0, and rank 5
        /// with type 2, count 1 and extra 3. Any field the text ends before closing keeps its
        /// default of 0.
        /// </summary>
        public EvRewards(string RewardsString)
        {
            tieredrewards=new List<TieredEventReward>();

            bool getTokens = true;
            bool getParticipationType = false;
            bool getParticipationCount = false;
            bool getTieredRewards = false;


            string ConvertString="";

            bool Has;



            // Reused for one tier and replaced after each '|', so every list entry is a separate
            // object; a tier not closed by '|' is never added to the list.
            TieredEventReward cur=new TieredEventReward();
            for (int i = 0; i < RewardsString.Length; i++)
            {
                if (RewardsString[i] != ' ')
                {
                    if (getTokens == true)
                    {
                        if (RewardsString[i] == ',')
                        {
                            // Convert.ToInt32 throws FormatException if the buffer is empty or not
                            // a number, for example when the text starts with a comma.
                            Tokens = Convert.ToInt32(ConvertString);
                            ConvertString = "";
                            getTokens = false;
                            getParticipationType = true;
                        }
                        else
                        {
                            ConvertString += RewardsString[i].ToString();
                        }
                    }
                    else if (getParticipationType == true)
                    {

                        if (RewardsString[i] == ',')
                        {
                            ParticipationReward = (LootType)(Convert.ToInt32(ConvertString));
                            ConvertString = "";

                            getParticipationType = false;
                            getParticipationCount = true;
                        }
                        else
                        {
                            ConvertString += RewardsString[i].ToString();
                        }
                    }
                    else if (getParticipationCount == true)
                    {
               
                        // The participation count is closed by '!' rather than a comma, and that
                        // '!' also switches parsing to the tier section.
                        if (RewardsString[i] == '!')
                        {
                            RewardCountParticipation = Convert.ToInt32(ConvertString);
                            ConvertString = "";

                            getParticipationCount = false;
                            getTieredRewards = true;

                        }
                        else
                        {
                            ConvertString += RewardsString[i].ToString();
                        }
                    }
                    else if (getTieredRewards == true)
                    {

                        // Inside the tier section '!' is ignored and leaves the buffer untouched.
                        if (RewardsString[i] == '!')
                        {
                        }
                        else
                        {
                            if (RewardsString[i] == ',')
                            {
                                cur.RankTarget = Convert.ToInt32(ConvertString);
                                ConvertString = "";
                            }
                            else if (RewardsString[i] == '=')
                            {
                                cur.loottype = (LootType)Convert.ToInt32(ConvertString);
                                ConvertString = "";
                            }
                            else if (RewardsString[i] == '+')
                            {
                                cur.IndexOrCount = Convert.ToInt32(ConvertString);
                                ConvertString = "";
                            }
                            else if (RewardsString[i] == '|')
                            {
                                // The extra value is optional: an entry ending in "+|" keeps it at
                                // 0.
                                if (ConvertString != "")
                                {
                                    cur.ExtraInt_EvoLevelEtc = Convert.ToInt32(ConvertString);
                                }
                                ConvertString = "";



                                tieredrewards.Add(cur);

                                cur = new TieredEventReward();

                            }
                            else
                            {
                                ConvertString += RewardsString[i].ToString();
                            }
                        }
                    }
                }
            }
        }
    }
}
