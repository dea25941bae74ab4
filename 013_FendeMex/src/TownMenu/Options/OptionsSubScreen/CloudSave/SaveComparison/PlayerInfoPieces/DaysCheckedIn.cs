/*
 * Builds a heading and three stat lines once in the constructor, from the player's unique check-in
 * days, raids attempted and land battles won. It then draws them stacked, moving the caller's
 * Offset so that later pieces start below.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.SaveComparison.PlayerInfoPieces
{
    class DaysCheckedIn :GameObject
    {
        string Text;
        string TextTwo;
        string TextThree;
        string Heading;

        public DaysCheckedIn(Player player,bool IsLeft_LocalSave)
        {
            Heading =  SEngine.Localization.Localization.GetText(1737);

            // The left panel gets a different heading. All text is fixed here, so later stat
            // changes show only when a new panel is built.
            if (IsLeft_LocalSave)
            {
                Heading = SEngine.Localization.Localization.GetText(1738);
            }

            Text = SEngine.Localization.Localization.GetText(1739) + player.checkInSystem.TotalUniqueDaysCheckedIn.ToString();

            TextTwo = SEngine.Localization.Localization.GetText(1740)+ player.stats.TotalRaidsAttempted.ToString();


            TextThree = SEngine.Localization.Localization.GetText(1741) + player.stats.LandBattlesWon.ToString();
            SetAllColours(ColourData.GoldTextColour);
            scale = AssetContainer.TextBoxTextSize;
            // X of 45 is added to Offset's X, so the text sits 45 units right of the panel origin.
            vLocation.X = 45f;
        }
        /// <summary>
        /// Moves Offset.Y down 15 before the heading, 45 after it and 30 after each stat line, 150
        /// in all; an incoming Y of 80 leaves as 230.
        /// </summary>
        public void DrawDaysCheckedIn(ref Vector2 Offset, SpriteBatch pointspritebatch)
        {
            float YScroll = 30;
            Offset.Y += 15f;

            TextFunctions.DrawTextWithDropShadow(Heading, AssetContainer.TextScaleFour, vLocation + Offset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);

            Offset.Y += 45f;
            TextFunctions.DrawTextWithDropShadow(Text, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
            Offset.Y += YScroll;
            TextFunctions.DrawTextWithDropShadow(TextTwo, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
            Offset.Y += YScroll;
            TextFunctions.DrawTextWithDropShadow(TextThree, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
            Offset.Y += YScroll;
        }
    }
}
