/*
 * Builds the status lines for one siege tower page from the player's siege tower status and
 * SiegeTowerCosts: a current value or level count, purchased-out-of-max upgrades, and sub-level
 * progress. Troops and Heroes use three lines. Training and Strategists put sub-level progress on
 * the second line, and SubLevelString records which line that is, so SetMax can replace it with
 * the max text. Training also draws a brown backing box with HeroStatBarsMain bars for a basic
 * troop. Strategists also draws a large white speed percentage, prefixed with one to three
 * chevrons. Everything is computed once in the constructor; the update method does nothing.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView;
using FendeMex.Economy;
using FendeMex.GenericUI;
using Localization = SEngine.Localization;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusFrame
{
    class StatusText : GameObject
    {
        private string TextOne;
        private string TextTwo;
        private string TextThree;
        /// <summary>
        /// Line spacing of 25 units (scaled by the screen ratio); the second, third and fourth
        /// lines sit at one, two and three steps below vLocation.
        /// </summary>
        private Vector2 Extra;
        private bool DrawThree;

        private bool DrawSpeedForBar;
        private string ExtraSTring;
        private HeroStatBarsMain powerUiBars;
        private bool DrawUIBars;
        /// <summary>
        /// Static, so all instances share one box; each Training constructor replaces it.
        /// </summary>
        private static GameObject BarBG;
        private Vector2 BarBGVscale;

        private Vector2 BarSpeedPosition;

        public int CurrentSubLevel;
        public int TotalSubLevels;
        /// <summary>
        /// Holds 2 or 3: the line that carries the sub-level text, which SetMax overwrites.
        /// </summary>
        private int SubLevelString;

        public StatusText(SiegeTowerPage towerpage, Player player)
        {
            // The top-left of the text block, relative to the position passed to DrawStatusText.
            vLocation = new Vector2(-140, -40 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            Extra = new Vector2(0, 25 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            scale = AssetContainer.TextScaleFour;
            this.SetAllColours(ColourData.GoldTextColour);
            DrawThree = true;
            DrawSpeedForBar = false;
            DrawUIBars = false;

            switch (towerpage)
            {
                case SiegeTowerPage.Troops:
                    TextOne = Localization.Localization.GetText(803) + player.siegetowerstatus.GetNumberOfTroopsThatCanBeDeployed().ToString();
                    TextTwo = Localization.Localization.GetText(804) + player.siegetowerstatus.GetTroopCapacityUpgradePurchased().ToString() + "/" + SiegeTowerCosts.GetMaxUpgradesOfThisType(LevlledButtons.LevellButtonType.SiegeTower_MoreRecruits).ToString();

                     CurrentSubLevel = player.siegetowerstatus.TroopCapacity_SubUpgradesPurchased;
                    // The sub-level total comes from the button type mapped from this page, and
                    // can depend on the player.
                    TotalSubLevels = SiegeTowerCosts.GetNumberOfLevelsForThisPurchase(ManageSiegeTowerViewManager.GetSiegeTowerPageToLevellButtonType(towerpage) , player);

                    TextThree = Localization.Localization.GetText(805) + player.siegetowerstatus.TroopCapacity_SubUpgradesPurchased.ToString() + "/" + TotalSubLevels.ToString();
                    // The third line carries the sub-level progress, so SetMax replaces TextThree
                    // for this page.
                    SubLevelString = 3;
                    break;

                case SiegeTowerPage.Heroes:
                    
                    TextOne = Localization.Localization.GetText(806)  + player.siegetowerstatus.GetNumberOfHeroesThatCanBeDeployed().ToString();
                    TextTwo = Localization.Localization.GetText(804) + player.siegetowerstatus.GetHeroQuartersUpgradePurchased().ToString() + "/" + SiegeTowerCosts.GetMaxUpgradesOfThisType(LevlledButtons.LevellButtonType.SiegeTower_MoreHeroes).ToString();
                    CurrentSubLevel = player.siegetowerstatus.HeroQuarters_SubUpgradesPurchased;
                    TotalSubLevels = SiegeTowerCosts.GetNumberOfLevelsForThisPurchase(ManageSiegeTowerViewManager.GetSiegeTowerPageToLevellButtonType(towerpage) , player);

                    TextThree = Localization.Localization.GetText(805) + player.siegetowerstatus.HeroQuarters_SubUpgradesPurchased.ToString() + "/" + TotalSubLevels.ToString();
                    SubLevelString = 3;
                    break;
                case SiegeTowerPage.Training:
                     TextOne = Localization.Localization.GetText(804) + player.siegetowerstatus.getTrainingRoomUpgradePurchased().ToString() + "/" + SiegeTowerCosts.GetMaxUpgradesOfThisType(LevlledButtons.LevellButtonType.SiegeTower_TrainTroops).ToString();
                    CurrentSubLevel = player.siegetowerstatus.TrainingRoom_SubUpgradesPurchased;
                    TotalSubLevels = SiegeTowerCosts.GetNumberOfLevelsForThisPurchase(ManageSiegeTowerViewManager.GetSiegeTowerPageToLevellButtonType(towerpage) , player);

                    TextTwo = Localization.Localization.GetText(805) + player.siegetowerstatus.TrainingRoom_SubUpgradesPurchased.ToString() + "/" + TotalSubLevels.ToString();
                    SubLevelString = 2;

                    DrawUIBars = true;
                    // This page has no third line; the stat bars take its place.
                    DrawThree = false;
                    powerUiBars = new HeroStatBarsMain();
                    powerUiBars.SetValuesForBasicTroop(player);

                    BarBG = new GameObject();
                    BarBG.SetAllColours(ColourData.BrownTextColour);
                    BarBG.DrawRect = Game1.WHitePixelRect;
                    BarBG.SetDrawOriginToCentre();
                    BarBG.vLocation.Y += 20 * Sengine.ScreenRatioUpwardsMultiplier.Y;
                    BarBGVscale = new Vector2(150, 70 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;
                case SiegeTowerPage.Strategists:
                    // Despite its name, this holds the purchased count, shown as the count before
                    // "/max".
                    int speedMax = player.siegetowerstatus.GetAttackStratgists_BarSpeedUpgradePurchased();
                    TextOne = Localization.Localization.GetText(804) + speedMax.ToString() + "/" + SiegeTowerCosts.GetMaxUpgradesOfThisType(LevlledButtons.LevellButtonType.SiegeTower_MoreBarSpeed).ToString();
                    CurrentSubLevel = player.siegetowerstatus.AttackStratgists_SubUpgradesPurchased;
                    TotalSubLevels = SiegeTowerCosts.GetNumberOfLevelsForThisPurchase(ManageSiegeTowerViewManager.GetSiegeTowerPageToLevellButtonType(towerpage) , player);
                    TextTwo = Localization.Localization.GetText(805) + player.siegetowerstatus.AttackStratgists_SubUpgradesPurchased.ToString() + "/" + TotalSubLevels.ToString();
                    SubLevelString = 2;

                    // Text 807 is only a prefix here; the speed value and "%" are appended below.
                    TextThree = Localization.Localization.GetText(807);

                    DrawSpeedForBar = true;
                    string SpeedString = SiegeTowerCosts.getCurrentBarOfChanceSpeedMultiplierAsString(player);
                    float BoxASpeed = SiegeTowerCosts.getCurrentBarOfChanceSpeedMultiplier(player);
                    ExtraSTring = "";
                    // The checks run in order and each one overwrites the last, so the highest
                    // threshold reached wins. For example, 250 gives ">>", and exactly 100 gives
                    // no chevron.
                    if (BoxASpeed > 100)
                    {
                        ExtraSTring = ">";
                    }
                    if (BoxASpeed >= 200)
                    {
                        ExtraSTring = ">>";
                    }
                    if (BoxASpeed >= 300)
                    {
                        ExtraSTring = ">>>";
                    }
                    // ExtraSTring gets the chevrons and TextThree does not. For example, with a
                    // speed of 150 that formats as "150", the results are ">150%" and text 807
                    // followed by "150%".
                    ExtraSTring = ExtraSTring + SpeedString + "%";
                    TextThree = TextThree + SpeedString + "%";

                    if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
                    {
                        // Used only in the new layout; otherwise the speed text sits three line
                        // steps down.
                        BarSpeedPosition = new Vector2(250, 15);
                    }
                    break;
            }

        }

        /// <summary>
        /// Replaces whichever line carries sub-level progress with the max text.
        /// </summary>
        public void SetMax()
        {
            if (SubLevelString == 2)
            {
                TextTwo = Localization.Localization.GetText(1572); // maxstring
            }
            else
            {
                TextThree = Localization.Localization.GetText(1572); // max string
            }
        }

        public void UpdateStatusText(float DeltaTime)
        {
        }

     

        /// <summary>
        /// TextOne is always drawn. TextTwo is hidden at max: that hides the sub-level line (which
        /// SetMax also overwrote) on Training and Strategists, and the upgrades count on Troops and
        /// Heroes.
        /// </summary>
        public void DrawStatusText(SpriteBatch pointspritebatch, Vector2 Position, bool IsAtMax)
        {
            TextFunctions.DrawTextWithDropShadow(TextOne, AssetContainer.TextBoxTextSize, vLocation + Position, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch);

            if (!IsAtMax)
            {
                TextFunctions.DrawTextWithDropShadow(TextTwo, AssetContainer.TextBoxTextSize, vLocation + Position + Extra, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch);
            }

            if (DrawThree)
            {
                // Training clears DrawThree, so its TextThree is never drawn.
                TextFunctions.DrawTextWithDropShadow(TextThree, AssetContainer.TextBoxTextSize, vLocation + Position + Extra + Extra, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch);
            }

            if (DrawSpeedForBar)
            {
                if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
                {
                    TextFunctions.DrawTextWithDropShadow(ExtraSTring, AssetContainer.TextScaleSix, vLocation + Position + BarSpeedPosition, Color.White, fAlpha, AssetContainer.PixelFont, pointspritebatch);

                }
                else
                {
                    TextFunctions.DrawTextWithDropShadow(ExtraSTring, AssetContainer.TextScaleSix, vLocation + Position + Extra + Extra + Extra, Color.White, fAlpha, AssetContainer.PixelFont, pointspritebatch);
                }
            }

            // Position is a copy, so these shifts move only the box and bars drawn after them, not
            // the text already drawn.
            if (DrawUIBars)
            {
                if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
                {
                    Position.Y -= 25;
                    Position.X += 180;
                }
                else
                {
                    Position.Y += 30;
                }

                // The box is drawn before the bars so the bars appear on top of it.
                BarBG.Draw(pointspritebatch, AssetContainer.SpriteSheet, Position, BarBGVscale);
                powerUiBars.DrawHeroStatBarsMain(pointspritebatch, Position);
            }

     
        }
    }
}
