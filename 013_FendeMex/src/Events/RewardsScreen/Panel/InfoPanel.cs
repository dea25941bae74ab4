/*
 * Builds one event page's info panel for the rewards screen: a translucent gold background, a
 * title and two status lines, the player's rank, a token count and, for a finished event whose
 * reward is still unclaimed, a claim button. Page -1 reads the past event, 0 the currently active
 * one and 1 the future one. InfoPanel gathers rank, score and claim status and hands them to
 * PanelText, which chooses the wording and decides CanClaim; WaveTokens and WaveToken draw the
 * token line. CheckHasClaimed refreshes the status so the button disappears and the text stops
 * flashing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Objects;
using FendeMex.Network;

using FendeMex.GenericUI;
using FendeMex.Events.CurrentEvent;

namespace FendeMex.Events.RewardsScreen.Panel
{
    class InfoPanel
    {
        bool IsFuture;
        PanelText paneltext;

        /// <summary>
        /// Defaults to true so that only a past event with a positive score and an unclaimed reward
        /// can ever offer a claim.
        /// </summary>
        bool HasClaimed;

        int Score;
        Vector2 Position;
        GameObject BG;
        Vector2 BGScale;
        WaveTokens wavetokens;
        UITextButton claimbutton;

        public InfoPanel(int Page, Player player, float CentreX, float StartHeight, int EventID, int Tkn)
        {
            BG = new GameObject();
            BG.SetAllColours(ColourData.GoldTextColour);
            BG.SetAlpha(0.3f);
            BG.DrawOrigin.X = 0.5f;
            BG.DrawRect = Game1.WHitePixelRect;
            BG.vLocation.X = CentreX;
            // Width is the reward entry width plus 20; height grows with the screen ratio, e.g. a
            // multiplier of 1.0 gives 200 + 200 = 400.
            BGScale = new Vector2(RewardEntry.Width + 20.0f, 200.0f+200*Sengine.ScreenRatioUpwardsMultiplier.Y);
            Position = new Vector2(CentreX, StartHeight + 20.0f);

            HasClaimed = true;

            // -1 stands for no rank; PanelText hides the rank line in that case.
            int Rank = -1;

            if (Page == -1)
            {
                if (CurrentEventStaticHolder.HasEventInThePast)
                {
                    Boolean successful;
                     Rank = player.worldbossstatus.GetFinalRank(CurrentEventStaticHolder.QuickGetEventFrom_PAST_CheckFirst(true).Event_ID, out successful);

                    Score = player.worldbossstatus.getScore(CurrentEventStaticHolder.QuickGetEventFrom_PAST_CheckFirst(true).Event_ID);
                    // Claim status is only looked up when the player scored; with a score of 0,
                    // HasClaimed stays true and nothing is claimable.
                    if (Score > 0)
                    {
                        HasClaimed = player.worldbossstatus.HasClaimedReward(CurrentEventStaticHolder.QuickGetEventFrom_PAST_CheckFirst(true).Event_ID);
                    }
                }
            }
            else if (Page == 0)
            {
                // The current event's claim status is never read, so HasClaimed stays true for
                // this page.
                if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
                {
                    Boolean successful;
                    Rank = player.worldbossstatus.GetFinalRank(CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID, out successful);
                    Score = player.worldbossstatus.getScore(CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID);
                }
            }
            wavetokens = new WaveTokens(player, EventID, Tkn);
            paneltext = new PanelText(player, Page, HasClaimed, Score, Rank);

            if (Page == 1) { IsFuture = true; }

            // CanClaim is only set by PanelText for a past event passed HasClaimed false, so the
            // button is only made on the past page.
            if (!HasClaimed && paneltext.CanClaim == true)
            {
                claimbutton = new UITextButton(Localization.GetText(246), 0.66666f);
                claimbutton.vLocation = new Vector2(CentreX, 200 + 150 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            }
        }

        /// <summary>
        /// Re-reads the past event's claim flag; PanelText.Reset only acts on true, switching to
        /// the claimed text and stopping the flash.
        /// </summary>
        public void CheckHasClaimed(Player player) {
            if (CurrentEventStaticHolder.HasEventInThePast)
            {
                HasClaimed = player.worldbossstatus.HasClaimedReward(CurrentEventStaticHolder.QuickGetEventFrom_PAST_CheckFirst(true).Event_ID);
                paneltext.Reset(HasClaimed);
            }
        }

        public bool UpdateInfoPanel(float DeltaTime, Vector2 Offset,Player player, ref bool ShowingClaim)
        {
            bool Return = false;
            wavetokens.UpdateWaveTokens();
            if (claimbutton != null)
            {
                if (paneltext.CanClaim == true && !HasClaimed)
                {
                    if (claimbutton.IsClicked(player.player.touchinput,Offset, 10, 10, false))
                    {
                        // A click is ignored while ShowingClaim is true, so true is returned only
                        // for a click on a live claim button with no claim display already open.
                        if (!ShowingClaim)
                        {
                            Return = true;
                        }
                    }
                }
            }
            paneltext.UpdatePanelText();
            return Return;
        }

        public void DrawInfoPanel(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            BG.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, BGScale);
            paneltext.DrawPanelText(Position + Offset, pointspritebatch);
            wavetokens.DrawWaveTokens(pointspritebatch, Position + Offset);
            // CanClaim is only true when the constructor also saw HasClaimed false, so claimbutton
            // exists whenever this branch draws it.
            if (paneltext.CanClaim == true && !HasClaimed)
            {
                claimbutton.DrawButton(pointspritebatch, Offset, 1f);
            }
        }
    }

    /// <summary>
    /// Chooses and draws the panel's text relative to the panel position: the title at (-200, 20),
    /// the two status lines at (-200, 60) and (-200, 90), and the rank line further down.
    /// </summary>
    class PanelText
    {
        GameObject Title;
        String TitleText;
        GameObject Claim;
        String ClaimText;
        String ClaimTextStringB;
        bool Future;
        bool Past;

        Boolean FLASHYSTRINGS;
        Vector2 LineBPosExtra;

        String RankText;
        bool DrawRank;
        public bool CanClaim;

        public PanelText(Player player, int Page, bool HasClaimed, int Score, int Rank)
        {
            RankText = "RANK: " + Rank;
            // The rank line is shown only with a positive score and a real rank.
            if (Score > 0 && Rank != -1)
            {
                DrawRank = true;
            }
            CanClaim = false;
            float Height = 20;
            float Start = -200;

            Title = new GameObject();
            Title.scale = AssetContainer.TextScaleFour;
            Title.vLocation = new Vector2(Start, Height);
            Title.SetAllColours(ColourData.GoldTextColour);
            Height += 40;

            Future = false;
            Past = false;
            TitleText = " "; 
            if (Page == -1)
            {
                Past = true;
                if (CurrentEventStaticHolder.HasEventInThePast)
                {
                    TitleText = CurrentEventStaticHolder.QuickGetEventFrom_PAST_CheckFirst(true).EventDisplayName;
                }
            }
            else if (Page == 0)
            {
                // This branch checks HasCurrentlyActiveEvent and reads the currently active event.
                if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
                {
                    TitleText = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).EventDisplayName;
                }
            }
            else if(Page == 1)
            {
                Future = true;
                if (CurrentEventStaticHolder.HasEventInTheFuture)
                {
                    TitleText = CurrentEventStaticHolder.QuickGetEventFrom_FUTURE_CheckFirst(true).EventDisplayName;
                    Future = true;
                }
            }

            FLASHYSTRINGS = false;

            Claim = new GameObject();
            Claim.scale = AssetContainer.TextBoxTextSize;
            Claim.vLocation = new Vector2(Start, Height);
            LineBPosExtra = new Vector2(0, 30);
            Height += 60;
            Claim.SetAllColours(ColourData.GoldTextColour);
            // Text choice, traced: page 1 gives 238 and 239; page 0, or any page other than -1 and
            // 1, gives 240 and 241; page -1 gives 242 plus 243 when unclaimed (green, flashing,
            // claimable), 244 when the score is 0, otherwise 245.
            if (Future)
            {
                ClaimText = Localization.GetText(238);
                ClaimTextStringB = Localization.GetText(239);
            }
            else if (!Past)
            {
                ClaimText = Localization.GetText(240);
                ClaimTextStringB = Localization.GetText(241);
            }
            else
            {
                ClaimText = Localization.GetText(242);
                if (!HasClaimed)
                {
                    ClaimTextStringB = Localization.GetText(243);
                    FLASHYSTRINGS = true;
                    CanClaim = true;
                    Claim.SetAllColours(ColourData.MainGreen);
                }
                else if (Score == 0)
                {
                    ClaimTextStringB = Localization.GetText(244);
                }
                else { ClaimTextStringB = Localization.GetText(245); }
            }
        }

        public void UpdatePanelText()
        {
            if (FLASHYSTRINGS)
            {
                // Maps the shared flashing alpha onto the upper half, e.g. 0 becomes 0.5 and 1
                // stays 1.0, so the text pulses without fully fading.
                Claim.fAlpha = (FlashingAlpha.Medium.fAlpha * 0.5f + 0.5f);
            }
        }
        public void Reset(bool HasClaimed)
        {
            // Only a claimed status changes anything; a false value leaves the flashing unclaimed
            // text as it is.
            if (HasClaimed)
            {
                ClaimTextStringB = Localization.GetText(245);
                FLASHYSTRINGS = false;
                Claim.SetAllColours(ColourData.GoldTextColour);
            }
        }

        public void DrawPanelText(Vector2 Offset, SpriteBatch pointspritebatch)
        {
            TextFunctions.DrawTextWithDropShadow(this.TitleText, this.Title.scale, this.Title.vLocation + Offset, this.Title.GetColour(), this.Title.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
            TextFunctions.DrawTextWithDropShadow(this.ClaimText, this.Claim.scale, this.Claim.vLocation + Offset, this.Claim.GetColour(), this.Claim.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
            TextFunctions.DrawTextWithDropShadow(this.ClaimTextStringB, this.Claim.scale, this.Claim.vLocation + Offset + LineBPosExtra, this.Claim.GetColour(), this.Claim.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);

            if (DrawRank)
            {
            // The rank sits below the second status line: title Y 20, plus 30, plus 200 times the
            // screen ratio, e.g. 250 for a ratio of 1.0.
            TextFunctions.DrawTextWithDropShadow(this.RankText, this.Title.scale, this.Title.vLocation + Offset + this.LineBPosExtra + new Vector2(0,200*Sengine.ScreenRatioUpwardsMultiplier.Y), this.Title.GetColour(), this.Title.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
            }
        }
    }

    /// <summary>
    /// The token icon: an 8x10 sprite from the UI sheet, drawn centred at three times size.
    /// </summary>
    class WaveToken : GameObject
    {
        public WaveToken()
        {
            DrawRect = new Rectangle(213,78, 8, 10);
            SetDrawOriginToCentre();
            scale = 3;
        }
        public void UpdateWaveToken()
        { }


        public void DrawWaveToken(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            this.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }
    }

    class WaveTokens
    {
        WaveToken wavetoken;
        String TokenCount;
        GameObject textGameObject;
        public WaveTokens(Player player, int EventID, int Tkn)
        {
            wavetoken = new WaveToken();
            // The icon is moved 180 left and 5 up, and the text is placed at (-20, 0), both
            // relative to the offset passed to DrawWaveTokens.
            wavetoken.vLocation.X -= 180;
            wavetoken.vLocation.Y -= 5;

            // The count is formatted once here, e.g. 3 held tokens with Tkn 10 appends "3/10"; it
            // is not refreshed while the panel exists.
            TokenCount = Localization.GetText(236) + player.worldbossstatus.GetTokens(EventID) + "/" + Tkn;
            textGameObject = new GameObject();
            textGameObject.vLocation = new Vector2(-20, 0);
            textGameObject.scale = AssetContainer.TextScaleFour;
            textGameObject.SetAllColours(ColourData.GoldTextColour);
        }

        public void UpdateWaveTokens()
        {
        }

        public void DrawWaveTokens(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            this.wavetoken.DrawWaveToken(pointspritebatch, Offset);
            TextFunctions.DrawJustifiedText(TokenCount, textGameObject.scale, textGameObject.vLocation + Offset, textGameObject.GetColour(), textGameObject.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
        }
    }
}
