/*
 * Slides an upgrade button and a back button in and out horizontally and turns their clicks into
 * view changes. A float lerp between -512 and 0 becomes BTNOffset, which shifts both buttons, and
 * clicks are read only while they are fully slid in. A back click is reported at once through
 * ClickedBack. An upgrade click first slides the buttons off and is reported by the update's
 * return value once they pass -500. The owner calls ResetAfterViewingSUbPage when its sub-page
 * closes to slide the buttons back.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.LandBattles.LandBattleTutorials;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower
{
    class SiregeTowerButtonManager
    {
        UITextButton UpgradeButton;
        UITextButton BackButton;
        LerpHandler_Float lerper;
        Vector2 BTNOffset;
        bool SwitchingToUpradeView;
        bool Active;
        bool BlockBackButton;

        public SiregeTowerButtonManager(Player player)
        {
            BlockBackButton = false;
            // The back button stays hidden and ignored until the siege tower manage tutorial has
            // been shown, or while that tutorial is the current one.
            if (!player.stats.IsNewTutorialShown(NEWTUTORIALS.LandBattleShowSiegeTowerManageInfo ))
            {
                BlockBackButton = true;
            }

            if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleShowSiegeTowerManageInfo)
            {
                BlockBackButton = true;
            }

            Active = true;
            UpgradeButton = new UITextButton(Localization.GetText(738), 0.66666f);
            UpgradeButton.vLocation = new Vector2(330, 310 *Sengine.ScreenRatioUpwardsMultiplier.Y);
            lerper = new LerpHandler_Float();
            // Starts the slide-in from -512 and sets BTNOffset before the first update.
            ResetAfterViewingSUbPage();
            BackButton = ButtonGetter.GetBackButton();


        }

        public void StartRaid()
        {
            LerpOff();
            // With Active false no further clicks are read and the update always returns false.
            Active = false;
        }

        private void LerpOff()
        {
            lerper.SetLerp(false, 0, -512, 3, false);
        }

        public void ResetAfterViewingSUbPage()
        {
            lerper.SetLerp(true, -512, 0, 3, false);
            BTNOffset = new Vector2(lerper.Value, 0);
            SwitchingToUpradeView = false;
        }

        public bool UpdateSiregeTowerButtonManager(float DeltaTime, Player player, bool ShowingUpgradeView, out bool ClickedBack)
        {
            ClickedBack = false;

            bool SwitchingDownToMainPage = false;
            lerper.UpdateLerpHandler(DeltaTime);
            BTNOffset = new Vector2(lerper.Value, 0);

            if (Active)
            {
                if (lerper.Value == 0 && !ShowingUpgradeView)
                {
                    bool FN_ClickUpgrade = UpgradeButton.IsClicked(player.player.touchinput, BTNOffset, 5, 20, false);
                    ClickedBack = BackButton.IsClicked(player.player.touchinput, BTNOffset, 5, 20, false);

                    if (player.inputmap.BackTapped)
                    {
                        // The back tap is consumed even when BlockBackButton then discards it.
                        player.inputmap.ConsumBackButton();
                        ClickedBack = true;
                    }

                    if (BlockBackButton)
                    {
                        ClickedBack = false;
                    }

                    if (FN_ClickUpgrade | ClickedBack)
                    {
                        // Upgrade wins when both are clicked in the same frame.
                        if (FN_ClickUpgrade && ClickedBack)
                        {
                            ClickedBack = false;
                        }

                        if (FN_ClickUpgrade)
                        {
                            SwitchingToUpradeView = true;
                        }

                        LerpOff();
                    }
                }
              
                if (SwitchingToUpradeView)
                {
                    // Example: after an upgrade click the lerp runs from 0 toward -512, and on the
                    // first update where it is below -500 this returns true once and clears the
                    // switch.
                    if (lerper.Value < -500)
                    {
                        SwitchingToUpradeView = false;
                        SwitchingDownToMainPage = true;
                    }
                }
            }

            return SwitchingDownToMainPage;
        }

        public void DrawSiregeTowerButtonManager(SpriteBatch pointspritebatch)
        {
            // Draws nothing once the buttons are nearly off screen, using the same -500 threshold
            // as the update.
            if (lerper.Value > -500)
            {
                UpgradeButton.DrawButton(pointspritebatch, BTNOffset, 1);

                if (!BlockBackButton)
                {
                    BackButton.DrawButton(pointspritebatch, BTNOffset, 1f);
                }
               
            }
        }
       
    }
}
