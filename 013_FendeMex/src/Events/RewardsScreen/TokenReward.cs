/*
 * Builds the list of token reward rows centred at X 259, updates and draws them, and joins
 * adjacent rows that share a threshold. The rewards screen passes Middle and FullHeight, the
 * bottom edge of the last row, to the info panel.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Events.CurrentEvent;
using FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet;
using FendeMex.Network;
using FendeMex.Network.Events;
using FendeMex.Game.Tutorial;
using FendeMex.Gashapon;
using SEngine.Localization;
using FendeMex.GenericUI;

namespace FendeMex.Events.RewardsScreen
{
    class TokenReward
    {
        List<RewardEntry> tokenrewards;

        public float Middle;
        public float FullHeight;

        public TokenReward(int EventID,Player player,int CurrentPage, EventReward reward)
        {
            Middle = 259;
            tokenrewards = new List<RewardEntry>();
            for (int n = 0; n < reward.TokenRewards.Count; n++)
            {
                RewardEntry newit = new RewardEntry(reward.TokenRewards[n], n,Middle, false);
                tokenrewards.Add(newit);
            }
            SortListOfRewardEntries(ref tokenrewards, reward.TokenRewards);

            // With no token rewards, FullHeight stays at its default of 0.
            if(tokenrewards.Count > 0)
                this.FullHeight = tokenrewards[tokenrewards.Count-1].Position.Y+tokenrewards[tokenrewards.Count-1].BGScale.Y;
        }

       /// <summary>
       /// Does not reorder anything. It walks the rows in order, raises each one by 50 per
       /// duplicate found so far, and merges a row into the row before it when their thresholds are
       /// equal. Example at ratio 1 with thresholds [5, 5, 10]: row 1 hides its bar and rises 50 to
       /// 120, row 0's bar grows to 240, and row 2 rises 50 to 270. It needs at least as many rows
       /// as rewards, in the same order.
       /// </summary>
       internal static void SortListOfRewardEntries(ref List<RewardEntry> rewardlist, List<EventReard_GachaContainer> Rankrewards)
        {

            int LastInt = -100;
            int NumberOfDuplicatesSoFar = 0;
            for(int n =0;n<Rankrewards.Count;n++)
            {
                rewardlist[n].ModifyPos(NumberOfDuplicatesSoFar);
                if(LastInt == Rankrewards[n].Rank_Or_TokenCount)
                {
                    if (n > 0)
                    {
                        rewardlist[n - 1].Merge(true);
                    }
                    rewardlist[n].Merge(false);
                    NumberOfDuplicatesSoFar++;
                }
                LastInt = Rankrewards[n].Rank_Or_TokenCount;
            }
        }

        public void UpdateTokenReward(float DeltaTime)
        {
            for(int n =0;n<tokenrewards.Count;n++)
            {
                tokenrewards[n].UpdateRewardEntry(DeltaTime);
            }
        }

        public void DrawTokenReward(SpriteBatch pointspritebach, Vector2 Offset)
        {
            for (int n = 0; n < tokenrewards.Count; n++)
            {
                tokenrewards[n].DrawRewardEntry(pointspritebach, Offset);
            }
        }

    }
}
