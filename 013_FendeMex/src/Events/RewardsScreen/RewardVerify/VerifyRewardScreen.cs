/*
 * Runs the claim of an event's rewards. It requests the event leaderboard, waits for it, claims
 * the reward on the player's world-boss status, and then plays one gacha reveal per earned reward
 * before returning to a waiting display with a back button. Update moves through three phases: it
 * slides in while waiting, runs reveals while ShowingGacha is set, and then handles the time-out
 * and exit. The slide lerper feeds two offsets: PublicOffset, which the owning screen adds to its
 * own drawing to push itself aside, and the raw lerper value, which slides this screen's elements
 * in. Update returns true once the exit slide has finished.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Gashapon.GachaRevealScreen;
using FendeMex.Events.CurrentEvent;
using FendeMex.GenericUI;
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.Network;
using FendeMex.Network.Events;

namespace FendeMex.Events.RewardsScreen.RewardVerify
{
    class VerifyRewardScreen
    {
        public Vector2 PublicOffset;
        LerpHandler_Float lerper;
        WaitingForServerDisplay waitingforserver;
        UITextButton uitextbutton;
        TimeOutManager timeoutmanager;
        bool Exiting;
        bool localwait;


       
        /// <summary>
        /// Update does not move on to the claim until this reads false; this class only ever sets
        /// it true.
        /// </summary>
        internal static bool WaitingForLeaderboard;

        /// <summary>
        /// Compared with each rank reward's Rank_Or_TokenCount when rank rewards are chosen. Below
        /// zero, no rank reward is given at all.
        /// </summary>
        internal static int Rankz;

        internal static bool LeaderboardEntries_WereZero_PlayerIsNotRankedOnThisBoard = false;

        EventReward reward;
        WaitingText waitingtext;
        bool HasPressedTimeOutBack;
        internal static ServerRequestErrorType errorresponse = ServerRequestErrorType.Unnasigned_None;
        int ExpectedRank;

        bool Claimed = false;


        public VerifyRewardScreen(Player player,int EventID)
        {

            SpecialCLaimForDebug = false;

            HackTimer = 0;
            screenfade = new ScreenFade(Game1.WHitePixelRect);
            EvID = EventID;

            // Starts the leaderboard request at once through EventLeaderboardManager's static
            // fields, passing the event ID as a string.
            EventLeaderboardManager.RequestLeaderBoardNow = true;
            localwait = true;
            EventLeaderboardManager.IDToGet = EventID.ToString();
            WaitingForLeaderboard = true;


            timeoutmanager = new TimeOutManager();
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1024, 0, 3, false);

            waitingforserver = new WaitingForServerDisplay();
            Exiting = false;
            WaitingForLeaderboard = true;
            reward = new EventReward(CurrentEventStaticHolder.GetEventRewardData(EventID), player);

            this.waitingtext = new WaitingText();
            HasPressedTimeOutBack = false;

            
            
                // Read from the player's status. If the reward is already claimed, Update skips
                // the claim and no reveal runs, leaving only the waiting display and, after the
                // time-out, the back button.
                Claimed = player.worldbossstatus.HasClaimedReward(EventID);
            
 
            bool e;
            ExpectedRank = player.worldbossstatus.GetFinalRank(EventID,out e);

            RewardsGiven = 0;
        }

        int EvID;
        int RewardsGiven;

        public bool ShowingGacha;
        GachaRevealManager gachareveal;

        List<BlackHandGachaGenerator.GachaPair> gachasToReveal;

        ScreenFade screenfade;

        bool EnableCB;
        float HackTimer;
        bool SpecialCLaimForDebug;

        public bool UpdateVerifyRewardScreen(float DeltaTime, Player player)
        {
            bool QuickCheck = false;


            if (!ShowingGacha)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                // While the lerper runs from 1024 to 0, PublicOffset runs from 0 to -1024. On exit
                // (0 to 1124) it climbs back and is clamped at 0 once the value passes 1024.
                this.PublicOffset = new Vector2(lerper.Value - 1024, 0);
                if (PublicOffset.X > 0)
                {
                    PublicOffset.X = 0;
                }
                if (localwait)
                {
                    if (!WaitingForLeaderboard)
                    {
                        if (!Claimed)
                        {
                            Claimed = true;
                            player.worldbossstatus.ClaimReward(EvID);
                            // Tokens are read after the claim and are checked against the first
                            // token reward only.
                            int tokenamount = player.worldbossstatus.GetTokens(EvID);

                            ShowingGacha = true;
                            this.gachasToReveal = new List<BlackHandGachaGenerator.GachaPair>();
                            if (this.reward.TokenRewards.Count > 0)
                            {
                                if (tokenamount >= reward.TokenRewards[0].Rank_Or_TokenCount)
                                {

                                    gachasToReveal.Add(reward.TokenRewards[0].gachapair);
                                }
                            }

                            bool foundtop = false;
                            int LastItemInt = -10000;


                            // Walks rank rewards from the last index down. It takes the last entry
                            // whose threshold is at least Rankz, plus any earlier entries with
                            // exactly that threshold. Example with thresholds [100, 10, 10, 1] and
                            // Rankz 7: index 3 (1) fails, index 2 (10) becomes the top, index 1
                            // (10) matches it, and index 0 (100) differs, so two rewards are
                            // queued.
                            if (Rankz > -1)
                            {
                                for (int n = reward.Rankrewards.Count - 1; n > -1; n--)
                                {
                                    if (Rankz <= reward.Rankrewards[n].Rank_Or_TokenCount)
                                    {
                                        if (foundtop)
                                        {

                                            if (LastItemInt == reward.Rankrewards[n].Rank_Or_TokenCount)
                                            {
                                                gachasToReveal.Add(reward.Rankrewards[n].gachapair);
                                            }
                                        }
                                        else
                                        {
                                            LastItemInt = reward.Rankrewards[n].Rank_Or_TokenCount;
                                            foundtop = true;
                                            gachasToReveal.Add(reward.Rankrewards[n].gachapair);
                                        }
                                    }
                                }

                                // If no threshold is at or above the rank, every entry whose
                                // threshold is -1 is queued instead.
                                if (!foundtop)
                                {
                                    for (int n = reward.Rankrewards.Count - 1; n > -1; n--)
                                    {
                                        if (reward.Rankrewards[n].Rank_Or_TokenCount == -1)
                                        {
                                            foundtop = true;
                                            gachasToReveal.Add(reward.Rankrewards[n].gachapair);
                                        }
                                    }
                                }
                            }

                            // With nothing earned, no reveal is created and the claim completes at
                            // once.
                            if (gachasToReveal.Count > 0)
                            {
                                // Fades to black first; the first reveal is created only once the
                                // fade reaches black.
                                this.screenfade.BeginFade(true);
                            }
                            else
                            {
                                ShowingGacha = false;
                                this.waitingforserver.ClaimComplete();
                                timeoutmanager.SetCompletedRewards();
                            }
                        }
                    }
                }
            }

            this.screenfade.UpdateScreenFade(DeltaTime);

            if (ShowingGacha)
            {
                // Reveals are always taken from the front of the queue: the first one after the
                // fade, and each later one when the previous reveal reports done.
                if (this.screenfade.FadeToBlackComplete)
                {
                    this.screenfade.InstantFade(false);
                    this.gachareveal = new GachaRevealManager(gachasToReveal[0], player, false, 0, GachaLocation.EventReward);
                    gachasToReveal.RemoveAt(0);
                }

                if (this.gachareveal != null)
                {
                    bool e = gachareveal.UpdateGachaRevealManager(DeltaTime, player);
                    if (e)
                    {
                        if (gachasToReveal.Count > 0)
                        {
                            this.gachareveal = new GachaRevealManager(gachasToReveal[0], player, false, 0, GachaLocation.EventReward);
                            gachasToReveal.RemoveAt(0);
                        }
                        else
                        {
                            // When the last reveal ends, the claim is marked complete and the back
                            // button comes in without a time-out message.
                            ShowingGacha = false;
                            this.waitingforserver.ClaimComplete();
                            timeoutmanager.SetCompletedRewards();
                        }
                    }

                }
            }
            // This also runs on the same frame the last reveal finishes, because ShowingGacha is
            // checked again here.
            if (!ShowingGacha)
            {

                bool TimeOut = false;
                bool ReturnIsClicked = timeoutmanager.UpdateTimeOutManager(DeltaTime, out TimeOut, player);


                // The device back input counts as a click even before the on-screen button has
                // slid in, and it is consumed here.
                if (player.inputmap.BackTapped)
                {
                    ReturnIsClicked = true;
                    player.inputmap.BackTapped = false;
                }

                if (ReturnIsClicked)
                {
                    // Only the first press flies the waiting display off; later presses do
                    // nothing.
                    if (!HasPressedTimeOutBack)
                    {
                        HasPressedTimeOutBack = true;
                        this.waitingforserver.FlyOff();
                    }
                }

                if (TimeOut)
                {
                    this.waitingforserver.TimeOut();
                }

                bool FlownOff = waitingforserver.UpdateWaitingForServerDisplay(DeltaTime);
                // Once the display has flown off, the exit slide starts a single time. The screen
                // reports done when PublicOffset is back at 0.
                if (!Exiting & FlownOff)
                {
                    Exiting = true;
                    this.lerper.SetLerp(false, 0, 1024 + 100, 3, false);
                }
                if (Exiting && PublicOffset.X == 0)
                {
                    QuickCheck = true;
                }

                this.waitingtext.UpdateWaitingText(DeltaTime);

            }

            return QuickCheck;

        }

        public void DrawVerifyRewardScreen(SpriteBatch pointspritebatch, Vector2 VerifyOffset)
        {
            // This screen's elements use the raw lerper value as their offset, so they enter from
            // the right while the owner moves left.
            Vector2 SlideOffset = new Vector2(this.lerper.Value, 0);

            waitingforserver.DrawWaitingForServerDisplay(pointspritebatch);

            this.timeoutmanager.DrawTimeOutManager(pointspritebatch, SlideOffset);

            this.waitingtext.DrawWaitingText(pointspritebatch, SlideOffset+VerifyOffset);

            if(ShowingGacha)
            {
                if(this.gachareveal != null)
                {
                    gachareveal.DrawGachaRevealManager(pointspritebatch);

                }
            }

            // Drawn last so that the fade covers everything, including the reveal.
            this.screenfade.DrawFade(pointspritebatch, AssetContainer.SpriteSheet);
        }









    }
}
