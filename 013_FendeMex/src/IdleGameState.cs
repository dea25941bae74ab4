/*
 * Runs a tap-counting event minigame in which each tap adds one to a stored counter. When the
 * count reaches a target, taken from a cost curve based on the number of rewards already claimed,
 * a reward is paid and the extra taps carry over. Both counters live in NumberObfiscatorV1
 * instances that report whether their value validates, and a failed check resets that counter to
 * 0. Reward type and amount follow a fixed cycle indexed by rewards claimed. The event type is
 * saved separately, and a switch to the CNY18 event wipes progress.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Input;
using FendeMex.Audio;
using FendeMex.LootUsage;
using SEngine.Objects;

namespace FendeMex
{
    class IdleGameState
    {
        NumberObfiscatorV1 Collecteds;
        NumberObfiscatorV1 RewardsGotSoFar;
        /// <summary>
        /// Stays 0 until GetReward or a load computes it, so the first tap always calls GetReward,
        /// which works out the real target before paying anything.
        /// </summary>
        public int NextTGT;
        public int NextReward;
        int BaseValue = 10;
        /// <summary>
        /// Cached copy of the Collecteds value, refreshed whenever it is read.
        /// </summary>
        public int CollectedSoFar;
        public bool HasRewardReady = false;
        CurveContainer curvecontainer;
        public LootType NextLootType;
        int NextRewardCount;
        IdleGameEventType currenteventtype;
        public IdleGameState()
        {
            currenteventtype = IdleGameEventType.Xmas16;
            HasRewardReady = false;
            curvecontainer = new CurveContainer();
            
            Collecteds = new NumberObfiscatorV1(Game1.Rnd);
            RewardsGotSoFar = new NumberObfiscatorV1(Game1.Rnd);

            SetNextReward();
        }


        /// <summary>
        /// Adds one tap, then pays a reward as soon as the cached count reaches NextTGT.
        /// </summary>
        public void AddTap(Player player)
        {
            Collecteds.AddOrRemoveValue(1);

            bool OK = false;
            CollectedSoFar = Collecteds.GetvallidateValue(ref OK);
            if (OK == false)
            {
                Collecteds.ForceSetNewValue(Game1.Rnd, 0);
            }
            if (CollectedSoFar >= NextTGT)
            {
                HasRewardReady = true;
                GetReward(player);
            }
        }
        /// <summary>
        /// Validates both counters; any counter that fails is reset to 0 and nothing is paid in
        /// that call. The target is recomputed from the reward count before comparing. Extra taps
        /// carry over: with a target of 10 and 13 taps, 3 remain. For the Wool type, GetLootDrop
        /// keeps the count between 1 and 10, so the under-11 check always passes.
        /// </summary>
        public bool GetReward(Player player)
        {
            
            bool M = false;
            bool OK = true;
            HasRewardReady = false;

            bool OkGot = false;
            CollectedSoFar = Collecteds.GetvallidateValue(ref OkGot);
            if (OkGot == false)
            {
                OK = false;
                Collecteds.ForceSetNewValue(Game1.Rnd, 0);
            }
            int OKGot2 = RewardsGotSoFar.GetvallidateValue(ref OkGot);
            if (OkGot == false)
            {
                RewardsGotSoFar.ForceSetNewValue(Game1.Rnd, 0);
                OK = false;
            }

            NextTGT = (int)curvecontainer.GetCost(OKGot2, 107, (ulong)BaseValue);
            if (OK == true)
            {
                if (CollectedSoFar >= NextTGT)
                {
                    int Count;
                    LootType NLoot = GetLootDrop(OKGot2, out Count);


                    CollectedSoFar = CollectedSoFar - NextTGT;
                    if (CollectedSoFar < 0)
                    {
                        CollectedSoFar = 0;
                    }
                    if (NLoot == LootType.Wool_HackSilverInIdleGame)
                    {
                        if (Count < 11)
                        {
                            player.inventory.Gipc(Count, Annalytics.gpgs.PCSource.EventReward);
                           
                        }
                    }
                    else
                    {
                        player.inventory.GiveLootToPlayer(NLoot, Count, player.pvp_ticketsystem, Annalytics.gpgs.PCSource.EventReward);
                    }
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.Menu_Splash);
                    // The carried-over count is written back, and the reward counter is advanced,
                    // before the next reward is prepared.
                    Collecteds.ForceSetNewValue(Game1.Rnd, CollectedSoFar);
                    RewardsGotSoFar.AddOrRemoveValue(1);

                    M = true;



                    SetNextReward();
                }
            }

            return M;
        }

       

        /// <summary>
        /// Uses the unvalidated reward count, only to preview the next loot type and amount.
        /// </summary>
        void SetNextReward()
        {
            int ForGetValidate = RewardsGotSoFar.GetUnvallidatedValue();
            NextLootType=GetLootDrop(ForGetValidate, out NextReward);
        }
        /// <summary>
        /// n%5 picks the type and n%10+1 (1 to 10) scales the amount: Gold gives 10 times that, the
        /// others 2 times. Example: n=7 gives Wood with 16; n=5 gives Gold with 60. Every multiple
        /// of 10 is replaced by the Wool type; there Temp2 is 1, so 1/2 is 0 and the clamp raises
        /// it to 1.
        /// </summary>
        public LootType GetLootDrop(int NumberOfRewardsCollectedEvar,out int RewardCount)
        {
            LootType lootType = LootType.Gold;
            int Temp = NumberOfRewardsCollectedEvar%5;
            int Temp2 = (NumberOfRewardsCollectedEvar % 10)+1;
            int E = 0;
            switch (Temp)
            {
                case 0:
                    E = 10* Temp2;
                    lootType = LootType.Gold;
                    break;
                case 1:
                    E = 2 * Temp2;
                    lootType = LootType.Rope;
                    break;
                case 2:
                    E = 2 * Temp2;
                    lootType = LootType.Wood;
                    break;
                case 3:
                    E = 2 * Temp2;
                    lootType = LootType.Nails;
                    break;
                case 4:
                    E = 2 * Temp2;
                    lootType = LootType.Cloth;
                    break;
            }

            if (NumberOfRewardsCollectedEvar % 10 == 0)
            {
                lootType = LootType.Wool_HackSilverInIdleGame;
                E = Temp2 / 2;
                if (E < 1)
                {
                    E = 1;
                }
                if (E > 10)
                {
                    E = 10;
                }
            }
            RewardCount = E;
            return lootType;
        }

    
        public void SaveIdleGameState(SEngine.Writer writer)
        {
            Collecteds.SaveObfiscator(writer);
            RewardsGotSoFar.SaveObfiscator(writer);
        }
        /// <summary>
        /// Must read in the order SaveIdleGameState wrote. The cache and target are rebuilt from
        /// the loaded values; the validation result is not acted on here.
        /// </summary>
        public void LoadIdleGameState(SEngine.Reader reader)
        {
            Collecteds.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            RewardsGotSoFar.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);


            bool OK = false;
            CollectedSoFar = Collecteds.GetvallidateValue(ref OK);
            int ForTGT = RewardsGotSoFar.GetvallidateValue(ref OK);
            NextTGT = (int)curvecontainer.GetCost(ForTGT, 107, (ulong)BaseValue);

            SetNextReward();
        }

        public void SaveIdleGame58(SEngine.Writer writer)
        {
            writer.WriteInt("i", (int)currenteventtype);
        }
        public void LoadIdleGameV58(SEngine.Reader reader)
        {
            int Temp = 0;
            reader.ReadInt("i", ref Temp);
            currenteventtype = (IdleGameEventType)Temp;


            // When the CNY flag is on and the saved event differs, fresh counters replace old
            // progress, and the target and preview are recomputed for zero rewards claimed.
            if (GameFlags.IsCNYTwo == true)
            {
                if (currenteventtype != IdleGameEventType.CNY18)
                {
                    currenteventtype = IdleGameEventType.CNY18;
                    Collecteds = new NumberObfiscatorV1(Game1.Rnd);
                    RewardsGotSoFar = new NumberObfiscatorV1(Game1.Rnd);
                    CollectedSoFar = 0;
                    bool OK = true;
                    int ForTGT = RewardsGotSoFar.GetvallidateValue(ref OK);
                    NextTGT = (int)curvecontainer.GetCost(ForTGT, 107, (ulong)BaseValue);

                    SetNextReward();
                }
            }
        }
    }
}
