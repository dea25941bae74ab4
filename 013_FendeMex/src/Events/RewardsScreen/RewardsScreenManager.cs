/*
 * Runs the event rewards screen. It picks the past, current or future event for the given page and
 * builds an EntryHolder, the token rewards and an info panel from that event's reward data, or an
 * error display if no event is found. Update slides the screen in, lets the info panel start a
 * reward claim handled by VerifyRewardScreen, and slides the screen out on back. It returns true
 * once the exit slide has finished. While a claim is being verified, only the verify screen
 * updates, and its PublicOffset is added to the draw offsets of the lists, info panel and back
 * button here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet;
using FendeMex.Network;
using FendeMex.Network.Events;
using SEngine.Buttons;
using FendeMex.GenericUI;
using FendeMex.Events.RewardsScreen.RewardVerify;
using FendeMex.Events.RewardsScreen.Panel;
using FendeMex.Events.CurrentEvent;
namespace FendeMex.Events.RewardsScreen
{
    class RewardsScreenManager
    {
        public float XOffset;
        LerpHandler_Float lerper;
        bool ScreenIsActive;
        TokenReward tokenrewards;
        EntryHolder entryholder;
        UITextButton backbutton;
        int EventID;
        bool UsingError;
        RewardErrorDisplay rewarderror;
        bool Exiting;
        bool ErrorExiting;
        EventReward reward;

        bool IsRanked;

        bool DoingRewardVerify;

        Vector2 VerifyOffset;
        LerpHandler_Float verifylerper;
        InfoPanel infopannel;
        public VerifyRewardScreen verifyrewardscreen;

        Vector2 SlideInOffset;

        public bool Verifying; 
        

        public RewardsScreenManager(Player player,EventHolder eventholder,int CurrentPage)
        {
            Exiting = false;
            EventID = -1;
            DoingRewardVerify = false;
            verifylerper = new LerpHandler_Float();
            EventInfo eventinfo = null;
            Verifying = false;
            // Page -1 selects the past event, 0 the currently active one, and 1 the future one.
            // Any other page, or a page with no such event, leaves EventID at -1 and shows the
            // error display.
            if (CurrentPage == -1)
            {
                if (CurrentEventStaticHolder.HasEventInThePast)
                {
                    eventinfo = CurrentEventStaticHolder.QuickGetEventFrom_PAST_CheckFirst(true);
                    EventID = eventinfo.Event_ID;
                }
            }
            else if (CurrentPage == 0)
            {
                if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
                {
                    eventinfo = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true);
                    EventID = eventinfo.Event_ID;
                }
            }
            else if (CurrentPage == 1)
            {
                if (CurrentEventStaticHolder.HasEventInTheFuture)
                {
                    eventinfo = CurrentEventStaticHolder.QuickGetEventFrom_FUTURE_CheckFirst(true);
                    EventID = eventinfo.Event_ID;
                }
            }

            if(EventID > -1)
            {
                // The info is fetched again by ID, and a null result also leads to the error
                // display.
                eventinfo = CurrentEventStaticHolder.GetEventInfo(EventID);
                IsRanked = ( player.worldbossstatus.getScore(EventID)> 0);
            }


            if(EventID == -1 || eventinfo == null)
            {
                UsingError = true;
                this.rewarderror = new RewardErrorDisplay();
            }
            else
            {
                this.reward = new EventReward(eventinfo.EventRewardData,player);
                this.entryholder = new EntryHolder(player,reward);
                this.tokenrewards = new TokenReward(EventID, player,CurrentPage, reward);
                // The info panel receives the first token reward's threshold, or -1 when there are
                // no token rewards.
                int MainHeroRank = -1;
                if (reward.TokenRewards.Count > 0)
                {
                    MainHeroRank = reward.TokenRewards[0].Rank_Or_TokenCount;
                }
                infopannel = new InfoPanel(CurrentPage,player, tokenrewards.Middle, tokenrewards.FullHeight,EventID,MainHeroRank);
            }

            XOffset = 0;
            this.lerper = new LerpHandler_Float();
            // This is replaced straight away by LerpOnThisScreen(true), which slides from 1024 to
            // 0.
            this.lerper.SetLerp(true, -1024, -1024, 3, false);
            this.LerpOnThisScreen(true);
            this.ErrorExiting = false;
            this.backbutton = ButtonGetter.GetBackButton();
        }

        /// <summary>
        /// Slides in from 1024 to 0, or out from 0 to 1124. Update treats a value of 0 as fully
        /// shown and 1024 or more as fully gone.
        /// </summary>
        public void LerpOnThisScreen(bool LerpOn)
        {
            if(LerpOn)
            {
                lerper.SetLerp(true, 1024, 0, 3, false);
            }
            else
            {
                lerper.SetLerp(false, 0, 1024+100, 3, false);
            }
        }

        public bool UpdateRewardsScreenManager(float DeltaTime, Player player)
        {
            bool QuickCheck = false;
            bool SetCheckVerify = false;
            if (!Verifying)
            {
                //SLIDEIN ANIMATION
                SlideInOffset = new Vector2(lerper.Value, 0);
                lerper.UpdateLerpHandler(DeltaTime);
                this.XOffset = lerper.Value - 1024;
                if (XOffset > 0)
                {
                    XOffset = 0;
                }

                if (UsingError)
                {
                    // The error display flies off on its own; when it reports done, the screen
                    // slides off a single time.
                    if( this.rewarderror.UpdateRewardErrorDisplay(DeltaTime))
                    {
                        if(!ErrorExiting)
                        {
                            ErrorExiting = true;
                            LerpOnThisScreen(false);
                        }
                    }
                }
                else
                {
                    if (!DoingRewardVerify)
                    {
                        entryholder.UpdateEntryHolder(DeltaTime, player);
                        tokenrewards.UpdateTokenReward(DeltaTime);

                        // A true result asks for a claim. Verifying is passed by reference, so the
                        // panel may already have set it, and in that case no new verify screen is
                        // made.
                        if (infopannel.UpdateInfoPanel(DeltaTime,VerifyOffset+SlideInOffset, player,ref Verifying))
                        {
                            if (!Verifying)
                            {
                                Verifying = true;
                                // The claim always uses the past event, whatever page is shown.
                                // With no past event, the request is handled like a back press and
                                // the screen exits.
                                if (CurrentEventStaticHolder.HasEventInThePast)
                                {
                                    this.verifyrewardscreen = new VerifyRewardScreen(player, CurrentEventStaticHolder.QuickGetEventFrom_PAST_CheckFirst(true).Event_ID);
                                }
                                else
                                {
                                    Verifying = false;
                                    SetCheckVerify = true;
                                }
                            }
                        }
                    }
                }
            }


            if(Verifying)
            {
               bool e = this.verifyrewardscreen.UpdateVerifyRewardScreen(DeltaTime,player);
               // Verification has finished, so the info panel rechecks the claim state. The verify
               // screen object is kept, so its final PublicOffset of 0 is still added when
               // drawing.
               if(e)//REVERTING BACK
               {
                   Verifying = false;
                   infopannel.CheckHasClaimed(player);
               }
            }
            else
            {
                // Back input is read only once the screen has fully slid in.
                if(this.lerper.Value == 0)
                {
                    if (!SetCheckVerify)
                    {
                        SetCheckVerify = this.backbutton.IsClicked(player.player.touchinput, Vector2.Zero, 10, 10, false);
                        if (player.inputmap.BackTapped)
                        {
                            player.inputmap.BackTapped = false;
                            SetCheckVerify = true;
                        }
                    }

                    if (SetCheckVerify && !DoingRewardVerify)
                    {
                        if(SetCheckVerify)
                        {
                            // With the error display, exiting first flies it off, and the
                            // slide-out starts only when its update reports done. Otherwise the
                            // slide-out starts at once.
                            if (!this.Exiting)
                            {
                                Exiting = true;
                                if (UsingError)
                                {
                                    rewarderror.FlyOff();
                                }
                                else
                                {
                                    this.LerpOnThisScreen(false);
                                }

                            }
                        }
                    }
                }

                this.verifylerper.UpdateLerpHandler(DeltaTime);
                this.VerifyOffset = new Vector2(this.verifylerper.Value, 0);

                if(Exiting)
                {
                    // Returns true from the frame the exit slide passes 1024.
                    if(lerper.Value >= 1024)
                    {
                        QuickCheck = true;
                    }
                }
            }

            return QuickCheck;

        }

        public void DrawRewardsScreenManager(SpriteBatch pointspritebatch)
        {
            Vector2 VaV3 = Vector2.Zero;
            // During and after a claim, the verify screen's PublicOffset shifts this screen's
            // lists, panel and back button.
            if (this.verifyrewardscreen != null)
            {
                VaV3 = this.verifyrewardscreen.PublicOffset;
            }

            if(this.UsingError)
            {
                this.rewarderror.DrawRewardErrorDisplay(pointspritebatch);
            }
            else
            {
                this.entryholder.DrawEntryHolder(pointspritebatch, this.SlideInOffset + this.VerifyOffset+ VaV3);
                this.infopannel.DrawInfoPanel(pointspritebatch, this.SlideInOffset + this.VerifyOffset+ VaV3);
                this.tokenrewards.DrawTokenReward(pointspritebatch, this.SlideInOffset + this.VerifyOffset+ VaV3);
            }


            if(this.Verifying)
            {
                // The verify screen draws on top of the lists, using VerifyOffset and PublicOffset
                // but not SlideInOffset.
                this.verifyrewardscreen.DrawVerifyRewardScreen(pointspritebatch, VerifyOffset + VaV3);
            }

            this.backbutton.DrawButton(pointspritebatch, SlideInOffset + VerifyOffset+ VaV3, 1f);

        }



    }
}
