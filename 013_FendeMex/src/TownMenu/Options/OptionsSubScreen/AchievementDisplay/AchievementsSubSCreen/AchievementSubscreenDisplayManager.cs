/*
 * Runs the detail page for one achievement inside the options menu. It slides the page in against
 * a 1024-unit shift, shows the achievement's icon and a character speaking its description, and
 * offers a claim button when the reward is earned but not yet claimed. Pressing that button marks
 * the status claimed and plays a gacha reveal of the reward. ActivateSubSCreen must run before the
 * update and draw methods, which do nothing while inactive. SubScreenOffset, which the draw method
 * reads, is refreshed only by the update method.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using Localization = SEngine.Localization;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.AchievementDisplay.AchievementsSubSCreen
{
    class AchievementSubscreenDisplayManager
    {

        /// <summary>
        /// Horizontal slide position, copied from the lerper's value on each update; the update and
        /// draw methods add it to the caller's offset for every element except the gacha reveal.
        /// </summary>
        public Vector2 SubScreenOffset;
        LerpHandler_Float lerper;
        bool Active;
        bool Exiting;
        CheevValkyrie cheevemessage;
        CheeveconDisplay cheeveicon;
        FendeMex.GenericUI.UITextButton backbutton;
        AchievmentRewards achievementrewards;
        FendeMex.GenericUI.UITextButton ClaimRewardButton;

        FendeMex.Gashapon.GachaRevealScreen.GachaRevealManager gachadisplay;

        bool ShowingGacha;

        int ID;

        /// <summary>
        /// Set when the claim button is pressed and reset on each activation; it is public and
        /// nothing in this class reads it.
        /// </summary>
        public bool ClaimedSomething;

        bool CanClaimReward=false;
        public AchievementSubscreenDisplayManager()
        {
            SubScreenOffset = Vector2.Zero;
            lerper = new LerpHandler_Float();
            CanClaimReward = false; 
            ClaimedSomething=false;
        }
    
        public void ActivateSubSCreen(int IndexOfAchievement, Player player)
        {
            ClaimedSomething = false;
            ID = IndexOfAchievement;
            // The rewards table is created once and reused across activations.
            if (achievementrewards == null)
            {
                achievementrewards = new AchievmentRewards();
            }
            // A reward is claimable only when earned and not yet claimed. The claim button exists
            // only in that case, which is why every use of ClaimRewardButton is guarded by
            // CanClaimReward.
            CanClaimReward = false;
            if (player.achievements.achievemnts_Statuses[IndexOfAchievement].HasBeenEarned == true &&
                player.achievements.achievemnts_Statuses[IndexOfAchievement].rewardclaimed == false)
            {
                CanClaimReward = true;
                ClaimRewardButton = new FendeMex.GenericUI.UITextButton(Localization.Localization.GetText(1828), 1);
                ClaimRewardButton.vLocation = new Vector2(800, 675);
            }
            Active = true;
            // Restarts the slide animation on every activation.
            lerper.SetLerp(false, 0, -1024, 3, false);
            backbutton = FendeMex.GenericUI.ButtonGetter.GetBackButton();
            // The speech text is built now from the current CanClaimReward, so the claim prompt
            // appears only for claimable rewards.
            cheevemessage = new CheevValkyrie(IndexOfAchievement, player,CanClaimReward);
            cheeveicon=new CheeveconDisplay(IndexOfAchievement,player);
            Exiting = false;
        }
    
        public void UpdateAchievementSubscreenDisplayManager(float DeltaTime, Player player,Vector2 Offset)
        {
            if (Active == true)
            {
                // The page is placed 1024 units right of the caller's offset; when the lerper
                // value nears -1024 the two cancel, e.g. a caller X of 0 gives 0 + 1024 - 1024 =
                // 0.
                Offset.X += 1024;
                lerper.UpdateLerpHandler(DeltaTime);
                SubScreenOffset = new Vector2(lerper.Value, 0);


                // Back input is ignored while the gacha reveal plays.
                if (ShowingGacha == false)
                {
                    bool Clicked = backbutton.IsClicked(player.player.touchinput, Offset + SubScreenOffset);
                    if (player.inputmap.BackTapped == true)
                    {
                        Clicked = true;
                    }
                    // Back starts the exit only once the value is below -1000, so a tap early in
                    // the slide-in does nothing; Exiting makes it start only once.
                    if (Clicked == true && lerper.Value < -1000 && Exiting == false)
                    {
                        Exiting = true;
                        lerper.SetLerp(false, 0, 0, 3, false);

                    }

                    // The page deactivates once the exit slide brings the value back to 0 or
                    // above.
                    if (Exiting == true && lerper.Value >= 0)
                    {
                        Active = false;
                        Offset.X = 0;
                    }
                }

                cheevemessage.UpdateCheevValkyrie(DeltaTime);

                if (CanClaimReward)
                {
                    bool Clicked = ClaimRewardButton.IsClicked(player.player.touchinput, Offset + SubScreenOffset);
                    if (Clicked == true)
                    {
                        ClaimedSomething = true;
                        CanClaimReward = false;
                        // The status is checked again before writing, so rewardclaimed is set and
                        // the reveal started only for an earned, unclaimed entry.
                        if (player.achievements.achievemnts_Statuses[ID].rewardclaimed == false &&
                            player.achievements.achievemnts_Statuses[ID].HasBeenEarned == true)
                        {
                            player.achievements.achievemnts_Statuses[ID].rewardclaimed = true;

                            ShowingGacha = true;

                            // The achievement index is cast straight to ACHIEVEMENT_TYPE, so the
                            // status list order must match the enum order for the matching reward
                            // to be paid.
                            gachadisplay = new Gashapon.GachaRevealScreen.GachaRevealManager(achievementrewards.getGachaReward((ACHIEVEMENT_TYPE)ID), player, true, 0,Gashapon.GachaRevealScreen.GachaLocation.Achievement);

                        }
                    }
                }

                if (ShowingGacha == true)
                {
                    // The reveal keeps updating until its update method returns true.
                    bool Done = gachadisplay.UpdateGachaRevealManager(DeltaTime, player);

                    if (Done == true)
                    {
                        ShowingGacha = false;
                        // The message is rebuilt with CanClaimReward now false, which drops the
                        // claim prompt, and the icon's flashing marker is switched off.
                        cheevemessage = new CheevValkyrie(ID, player, CanClaimReward);
                        cheeveicon.DisableClaim();

                    }
                }

                // The back input is consumed on every active frame, including while the reveal
                // plays.
                player.inputmap.ConsumBackButton();


            }
        }
    
        public void DrawAchievementSubscreenDisplayManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (Active == true)
            {
                Offset.X += 1024;
                backbutton.DrawButton(pointspritebatch, SubScreenOffset + Offset,1);

                cheeveicon.DrawCheeveconDisplay(pointspritebatch,SubScreenOffset+Offset);

                cheevemessage.DrawCheevValkyrie(pointspritebatch,SubScreenOffset+Offset);

                if (CanClaimReward)
                {
                    ClaimRewardButton.DrawButton(pointspritebatch,SubScreenOffset+Offset,1);
                }

                // Drawn last so the reveal sits over the page; unlike the other elements it gets
                // no offset.
                if (ShowingGacha == true)
                {
                    gachadisplay.DrawGachaRevealManager(pointspritebatch);

                }
            }
        }
    }
}
