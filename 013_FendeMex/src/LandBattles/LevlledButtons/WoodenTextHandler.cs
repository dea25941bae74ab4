/*
 * Builds two lines of text for a siege-tower upgrade button: a localized label and a value read
 * once from the player's siege tower status. Both are drawn at fixed offsets from the position
 * given at draw time.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;

namespace FendeMex.LandBattles.LevlledButtons
{
    /// <summary>
    /// Text shown on a levelled button: a gold heading above and a drop-shadowed count or upgrade
    /// level below.
    /// </summary>
    class WoodenTextHandler
    {
        string TopString;
        SEngine.GameObject Top_StringGO;
        string BottomString;
        SEngine.GameObject Bottom_StringGO;

        /// <summary>
        /// The strings are fixed here from the player's status at construction, so later changes to
        /// the status are not shown. Offsets scale with _Scale.
        /// </summary>
        public WoodenTextHandler(LevellButtonType levelbuttontype, float _Scale, Player player)
        {
            Top_StringGO = new SEngine.GameObject();
            Top_StringGO.scale = AssetContainer.TextBoxTextSize;
            Top_StringGO.SetAllColours(ColourData.GoldTextColour);
            // The heading sits 15 scaled units above the button position, with vertical offsets
            // also multiplied by the screen's upward ratio.
            Top_StringGO.vLocation = new Vector2(0, -15 * _Scale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);


            // No colour is set for the bottom line, so it keeps the GameObject's default colour.
            Bottom_StringGO = new SEngine.GameObject();
            Bottom_StringGO.scale = AssetContainer.TextBoxTextSize;
            // The value line sits 15 scaled units right of and 12 below the button position.
            Bottom_StringGO.vLocation = new Vector2(15 * _Scale, 12 * _Scale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);

            // Button types without a case leave both strings unassigned.
            switch (levelbuttontype)
            {
                case LevellButtonType.SiegeTower_MoreHeroes:
                    TopString = SEngine.Localization.Localization.GetText(880);
                    // The count is prefixed with "x", so three deployable heroes shows "x3".
                    BottomString = "x" + player.siegetowerstatus.GetNumberOfHeroesThatCanBeDeployed().ToString();
                    break;


                case LevellButtonType.SiegeTower_MoreRecruits:
                    BottomString = "x" + player.siegetowerstatus.GetNumberOfTroopsThatCanBeDeployed().ToString();
                    TopString = SEngine.Localization.Localization.GetText(881);
                    break;

                case LevellButtonType.SiegeTower_MoreBarSpeed:
                    TopString = SEngine.Localization.Localization.GetText(882);
                    // Shows a localized prefix followed by the purchased level out of 99, for
                    // example the prefix plus "5/99".
                    BottomString = SEngine.Localization.Localization.GetText(883) + player.siegetowerstatus.GetAttackStratgists_BarSpeedUpgradePurchased().ToString() + "/99";
                    break;

                case LevellButtonType.SiegeTower_TrainTroops:
                    TopString = SEngine.Localization.Localization.GetText(884);
                    BottomString = SEngine.Localization.Localization.GetText(883) + player.siegetowerstatus.getTrainingRoomUpgradePurchased().ToString() + "/99";
                    break;
            }
        }

        /// <summary>
        /// Has no body; the text does not change after construction.
        /// </summary>
        public void UpdateWoodenTextHandler()
        {

        }

        /// <summary>
        /// Position is added to each stored offset, so the same handler can be drawn wherever the
        /// button currently is.
        /// </summary>
        public void DrawWoodenTextHandler(SpriteBatch pointspritebatch, Vector2 Position)
        {
            SEngine.TextFunctions.DrawJustifiedText(TopString, Top_StringGO.scale, Top_StringGO.vLocation + Position, Top_StringGO.GetColour(), Top_StringGO.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);
            // Only the bottom line uses the drop-shadow text routine.
            SEngine.TextFunctions.DrawTextWithDropShadow(BottomString, Bottom_StringGO.scale, Bottom_StringGO.vLocation + Position, Bottom_StringGO.GetColour(), Bottom_StringGO.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, true);
        }
    }
}
