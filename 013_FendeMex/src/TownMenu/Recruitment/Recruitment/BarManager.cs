/*
 * Shows a bar comparing the last recorded army size with a capacity. The capacity is the seats
 * built on the most recently selected boat, raised to the deployable troop count once a land
 * battle has been won and that count is larger. The update recalculates the bar only when it
 * receives a size different from the recorded one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using VikingCharacters = FendeMex.VikingCharacters;
using CharacterManager = FendeMex.VikingCharacters.CharacterManager;

namespace FendeMex.TownMenu.Recruitment.Recruitment
{
    class BarManager
    {
        GenericUI.UI_Bar UIbar;
        float LastArmySize;

        public BarManager(Player player, Vector2 FramePositionY, float CenterOfMainPanel)
        {
            UIbar = new GenericUI.UI_Bar(SceneData.PixelScale, new Vector2(100, 8), Game1.WHitePixelRect,
                new Vector2(CenterOfMainPanel, FramePositionY.Y + 142 * Sengine.ScreenRatioUpwardsMultiplier.Y), false, false);

            GenericUI.UIBarColourSetUp.SetColoursForBar(ref UIbar);

            float TEMP = -50;
            // Moves the bar by -50 scaled by the ultra-wide multiplier, minus the unscaled -50. A
            // multiplier of 1 leaves it in place; 1.2 lowers Y by 10.
            UIbar.vLocation.Y += (Sengine.UltraWideSreenUpwardsMultiplier * TEMP) - TEMP;

            // LastArmySize must be recorded before SetNewFullness, which reads it.
            LastArmySize = player.playerarmy.getCurrentTotalUnitsInBaseCamp();
            SetNewFullness(player);
        }

        public void SetNewFullness(Player player)
        {
            float ArmySize = player.boatdatamanager.GetMostRecentlySelectedBoatData().SeatsBuilt;

            if (player.stats.LandBattlesWon > 0)
            {
                int NumberOfTroopsPossibleForExpedition = player.siegetowerstatus.GetNumberOfTroopsThatCanBeDeployed();
                if (NumberOfTroopsPossibleForExpedition > ArmySize)
                {
                    ArmySize = NumberOfTroopsPossibleForExpedition;
                }
            }

            // Below capacity the bar shows the ratio with the standard colours; 6 of 8 gives 0.75.
            // At or above capacity it is full and green.
            if (LastArmySize < ArmySize)
            {
                UIbar.SetFullness(LastArmySize / ArmySize, true);
                GenericUI.UIBarColourSetUp.SetColoursForBar(ref UIbar);
            }
            else
            {
                UIbar.SetFullness(1, true);
                GenericUI.ColourData.SetGreenBar(UIbar);
            }

        }

        public void UpdateBarManager(float DeltaTime, float AarmySize, Player player)
        {
            if (AarmySize != LastArmySize)
            {
                LastArmySize = AarmySize;
                SetNewFullness(player);
            }
        }

        public void DrawBarManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            UIbar.DrawUI_Bar(pointspritebatch, Offset, AssetContainer.SpriteSheet);
        }

    }
}
