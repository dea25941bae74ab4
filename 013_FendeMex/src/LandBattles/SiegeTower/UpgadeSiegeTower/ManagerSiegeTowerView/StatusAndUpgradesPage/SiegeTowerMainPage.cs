/*
 * Runs the siege tower main page, which holds the upgrade buttons, the army summary and a back
 * button. Each frame, update returns the page to switch to: an activated upgrade button maps to
 * its setup page; otherwise, when Offset.X is 0, the back button or the back input gives FullExit.
 * A tap in the army summary is checked last and overrides either result with HeroAssignSetUp. None
 * means stay on this page.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.LandBattles.LevlledButtons;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusAndUpgradesPage.ArmySummary;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusAndUpgradesPage
{
    class SiegeTowerMainPage
    {
        SiegeTowerUpgrades upgrades;

        UITextButton backbutton;

        ArmySummaryManager summary;

        public SiegeTowerMainPage(Player player) 
        {
            upgrades = new SiegeTowerUpgrades(player);

            backbutton = ButtonGetter.GetBackButton();

            summary = new ArmySummaryManager(player);
        }

        public SiegeTowerPage UpdateSiegeTowerMainPage(float DeltaTime, Player player, Vector2 Offset)
        {
            SiegeTowerPage ReturnValue = SiegeTowerPage.None;

            #region upgrades

            // Gives the type of the last upgrade button that reported true this frame, or None.
            LevellButtonType levelbuttontype = upgrades.UpdateSiegeTowerUpgrades(player, Offset, DeltaTime);

            // The back button is only checked in frames when no upgrade button was activated.
            if (levelbuttontype != LevellButtonType.None)
            {
                #region what button
                // Maps each of the four upgrade types to its setup page; any other non-None type
                // leaves None.
                if (levelbuttontype == LevellButtonType.SiegeTower_MoreHeroes)
                {
                    ReturnValue = SiegeTowerPage.HeroesSetUp;
                }
                else if (levelbuttontype == LevellButtonType.SiegeTower_MoreRecruits)
                {
                    ReturnValue = SiegeTowerPage.TroopsSetUp;
                }
                else  if (levelbuttontype == LevellButtonType.SiegeTower_MoreBarSpeed)
                {
                    ReturnValue = SiegeTowerPage.StrategistsSetUp;
                }
                else  if (levelbuttontype == LevellButtonType.SiegeTower_TrainTroops)
                {
                    ReturnValue = SiegeTowerPage.TrainingSetUp;
                }
                #endregion
            }
            else
            {
                // Back input is only acted on when the page sits at horizontal offset 0.
                if (Offset.X == 0)
                {
                    bool Tapped = backbutton.IsClicked(player.player.touchinput, Offset, 0, 0);

                    // Either a tap on the back button or the back input leads to FullExit, and the
                    // back input is handed to ConsumBackButton first.
                    if (Tapped || player.inputmap.BackTapped)
                    {
                        Tapped = true;
                        player.inputmap.ConsumBackButton();
                        ReturnValue = SiegeTowerPage.FullExit;
                    }
                }
                
            }
            #endregion

            // Runs on every frame regardless of the result above, so a tap in the summary bar
            // replaces a setup page or FullExit.
            bool IgnoreTap = summary.UpdateArmySummaryManager(DeltaTime, Offset, player);

            if (IgnoreTap)
            {
                ReturnValue = SiegeTowerPage.HeroAssignSetUp;
            }
            return ReturnValue;
        }

        public void DrawSiegeTowerMainPage(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Draw order is upgrades, then summary, then back button, so later items appear on
            // top.
            upgrades.DrawSiegeTowerUpgrades(pointspritebatch, Offset);

            summary.DrawArmySummaryManager(pointspritebatch, Offset);

            backbutton.DrawButton(pointspritebatch, Offset, 1);
        }
    }
}
