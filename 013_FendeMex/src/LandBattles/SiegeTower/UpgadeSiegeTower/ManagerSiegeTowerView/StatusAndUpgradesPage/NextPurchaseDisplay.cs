/*
 * Builds a two-piece sprite panel from the UI sheet, with three lines of gold text, that shows
 * what the next siege tower purchase on one page will grant. All text is worked out once in the
 * constructor from the player's siege tower status and the SiegeTowerCosts tables. Drawing only
 * renders the two sprite pieces and the strings at fixed offsets from vLocation. When the page's
 * purchase count has reached its maximum, TextGains holds the max text, IsAtMax is set, and
 * TextOne and LastString stay a single space. TextObj is static, so every instance shares its
 * colour, alpha and Y offset.
 */
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.Economy;
using FendeMex.GenericUI;
using FendeMex.LandBattles.SiegeTower;
using Localization = SEngine.Localization;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusAndUpgradesPage
{
    class NextPurchaseDisplay : GameObject
    {
        /// <summary>
        /// Upper line, set by MakeTextOne to the sub-level progress text.
        /// </summary>
        string TextOne;
        /// <summary>
        /// Middle line in the larger font: the amount gained, or the max text when nothing more can
        /// be bought.
        /// </summary>
        string TextGains;
        /// <summary>
        /// Lower line naming what the gain applies to.
        /// </summary>
        string LastString;

        /// <summary>
        /// Created and coloured only by the first instance constructed, but every constructor
        /// resets its Y offset, so the last constructor to run decides it for all instances.
        /// </summary>
        static GameObject TextObj;

        /// <summary>
        /// Ends as TextScaleSix, because the constructor overwrites the TextScaleFour it assigns
        /// first.
        /// </summary>
        float SecondScale;
        Vector2 SecondLocation;

        Vector2 LastLoc;

        /// <summary>
        /// Lower sprite piece, drawn at the same vLocation as this object so the two pieces meet
        /// there.
        /// </summary>
        GameObject OtherBit;

        public bool IsAtMax;

        public NextPurchaseDisplay(float Height, SiegeTowerPage towerpage, Player player, int CurrentSubLevel, int TotalSubLevels)
        {

            // Splits the sprite into two pieces 19 pixels tall (64 - 45): this object draws rows
            // 650 to 668 and OtherBit rows 695 to 713, so the rows in between are never drawn.
            int LowerYvalue = 45;

            DrawRect = new Rectangle(78, 650, 64, 64 - LowerYvalue);
            scale = 3;

            SetDrawOriginToCentre();

            
            // The default position. It is replaced in the new layout, where Y grows with the
            // screen ratio; for example, a ratio of 1 gives (400, 310).
            vLocation = new Vector2(830, 200);

            if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
            {
                vLocation = new Vector2(400, 160 + 150 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            }


            // Must be built after vLocation is final for the default layout, because it copies
            // vLocation by value. The Strategists and Training cases copy it again after they
            // shift X.
            OtherBit = new GameObject();
            OtherBit.DrawRect = new Rectangle(78, 650 + LowerYvalue, 64, 64 - LowerYvalue);
            OtherBit.scale = 3;
            OtherBit.SetDrawOriginToCentre();
            OtherBit.DrawOrigin.Y = 1f;
            OtherBit.vLocation = vLocation;
            

            // The origin is set to the last row of the upper piece and OtherBit's origin to row 1,
            // so the upper piece hangs above vLocation and the lower piece sits below it.
            DrawOrigin.Y = DrawRect.Height - 1;

            // The three lines are stacked relative to vLocation: TextOne at -30, TextGains at +5
            // and LastString at +39, with the outer two scaled by the screen ratio.
            LastLoc.Y = 39 * Sengine.ScreenRatioUpwardsMultiplier.Y;

            if (TextObj == null)
            {
                TextObj = new GameObject();
                TextObj.SetAllColours(ColourData.GoldTextColour);
                TextObj.scale = AssetContainer.TextScaleFour;
            }
            TextObj.vLocation.Y = -30 * Sengine.ScreenRatioUpwardsMultiplier.Y;

            SecondScale = AssetContainer.TextScaleFour;
            // Set to a single space so that every draw call gets a string, including the max case,
            // which never assigns TextOne or LastString.
            LastString = " ";
            TextOne = " ";
            TextGains = " ";

            SecondLocation.Y = 5;
            SecondScale = AssetContainer.TextScaleSix;

            IsAtMax = false;
            // Each case compares the purchased count with the cap for the matching button type. A
            // page not listed here leaves the defaults and IsAtMax false.
            switch (towerpage)
            {
                case SiegeTowerPage.Heroes:
                    int HeroQMax = SiegeTowerCosts.GetMaxUpgradesOfThisType(LevlledButtons.LevellButtonType.SiegeTower_MoreHeroes);
                    if (player.siegetowerstatus.GetHeroQuartersUpgradePurchased() >= HeroQMax)
                    {
                        TextGains = Localization.Localization.GetText(1572);
                        IsAtMax = true;
                        // This break leaves the Heroes case early, so the page draws only the max
                        // text.
                        break;
                    }

                    MakeTextOne(CurrentSubLevel, TotalSubLevels);
                    TextGains = "1";
                    LastString = Localization.Localization.GetText(813);
                    break;
                case SiegeTowerPage.Strategists:
                    int Bar_Max = SiegeTowerCosts.GetMaxUpgradesOfThisType(LevlledButtons.LevellButtonType.SiegeTower_MoreBarSpeed);

                    if (player.siegetowerstatus.GetAttackStratgists_BarSpeedUpgradePurchased() >= Bar_Max)
                    {
                        TextGains = Localization.Localization.GetText(1572);
                        IsAtMax = true;
                    }
                    else
                    {
                        // The second argument chooses between the current multiplier (false) and
                        // the multiplier after one more purchase (true).
                        float CurrentSpeed = SiegeTowerCosts.getCurrentBarOfChanceSpeedMultiplier(player, false);
                        float FutureSpeed = SiegeTowerCosts.getCurrentBarOfChanceSpeedMultiplier(player, true);

                        MakeTextOne(CurrentSubLevel, TotalSubLevels);

                        // The difference is cut down to a whole number; for example, 112.7 - 100
                        // shows "12%".
                        TextGains = ((int)(FutureSpeed - CurrentSpeed)).ToString() + "%";

                        // A gain that is above 0 but below 1 would show as "0%", so any such gain
                        // (0.2 or 0.9 alike) is shown as "0.5%" instead.
                        if (FutureSpeed - CurrentSpeed > 0 &&  FutureSpeed - CurrentSpeed < 1)
                        {
                            TextGains = "0.5%";
                        }

                        LastString = Localization.Localization.GetText(814);
                    }

                    // In the new layout this page's panel moves 160 to the right, including at
                    // max. OtherBit gets the new position too, or the two pieces would separate.
                    if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
                    {
                        vLocation.X += 160;
                        OtherBit.vLocation = vLocation;
                    }

                    break;
                case SiegeTowerPage.Training:
                    int Training_Max = SiegeTowerCosts.GetMaxUpgradesOfThisType(LevlledButtons.LevellButtonType.SiegeTower_TrainTroops);
                    if (player.siegetowerstatus.getTrainingRoomUpgradePurchased() >= Training_Max)
                    {
                        TextGains = Localization.Localization.GetText(1572);
                        IsAtMax = true;
                    }
                    else
                    {
                        MakeTextOne(CurrentSubLevel, TotalSubLevels);



                        // The gain shown is the same static per-upgrade value for every training
                        // purchase.
                        TextGains = SirgeTowerStatus.TroopStatsUpgrade.ToString();

                        LastString = "";

                        // The label rotates with the purchased count: counts 0, 3 and 6 use text
                        // 428, counts 1 and 4 use text 429, and counts 2 and 5 use text 1565.
                        switch (player.siegetowerstatus.getTrainingRoomUpgradePurchased() % 3)
                        {

                            case 0: LastString += Localization.Localization.GetText(428); break;
                            case 1: LastString += Localization.Localization.GetText(429); break;
                            case 2: LastString += Localization.Localization.GetText(1565); break;
                        }
                    }

                    if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
                    {
                        vLocation.X += 160;
                        OtherBit.vLocation = vLocation;
                    }

                    break;
                case SiegeTowerPage.Troops:
                    int Troop_Max = SiegeTowerCosts.GetMaxUpgradesOfThisType(LevlledButtons.LevellButtonType.SiegeTower_MoreRecruits);

                    if (player.siegetowerstatus.GetTroopCapacityUpgradePurchased() >= Troop_Max)
                    {
                        TextGains = Localization.Localization.GetText(1572);
                        IsAtMax = true;
                        break;
                    }

                    MakeTextOne(CurrentSubLevel, TotalSubLevels);

                    TextGains = "1";
                    LastString = Localization.Localization.GetText(816);
                    break;
            }
        }

        /// <summary>
        /// When more than one sub-level remains, the text becomes "+" plus the remaining count plus
        /// text 818. For example, 5 total and 2 done gives "+3". When one or no sub-level remains,
        /// or the counts are inverted, text 817 is used.
        /// </summary>
        private void MakeTextOne(int CurrentSubLevel, int TotalSubLevels)
        {
            

            TextOne = Localization.Localization.GetText(817);

            if (TotalSubLevels - CurrentSubLevel > 1)
            {
                int count = TotalSubLevels - CurrentSubLevel;
                TextOne = "+" + count.ToString() + Localization.Localization.GetText(818);
            }
        }

        /// <summary>
        /// Does nothing; the display does not change after it is built.
        /// </summary>
        public void UpdateNextPurchaseDisplay()
        {
        }

        /// <summary>
        /// The pieces are drawn first so the text lands on top, and every element is shifted by the
        /// same Offset. All three lines take their colour and alpha from the shared TextObj.
        /// </summary>
        public void DrawNextPurchaseDisplay(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            this.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            OtherBit.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            TextFunctions.DrawJustifiedText(TextOne, AssetContainer.TextBoxTextSize, TextObj.vLocation + vLocation + Offset, TextObj.GetColour(), TextObj.fAlpha, AssetContainer.PixelFont, pointspritebatch);
            TextFunctions.DrawJustifiedText(TextGains, SecondScale, vLocation + Offset + SecondLocation, TextObj.GetColour(), TextObj.fAlpha, AssetContainer.PixelFont, pointspritebatch);
            TextFunctions.DrawJustifiedText(LastString, AssetContainer.TextBoxTextSize, vLocation + Offset + LastLoc, TextObj.GetColour(), TextObj.fAlpha, AssetContainer.PixelFont, pointspritebatch);
        }




    }
}
