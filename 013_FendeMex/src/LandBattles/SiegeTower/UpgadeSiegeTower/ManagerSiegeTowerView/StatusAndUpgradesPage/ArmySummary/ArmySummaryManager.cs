/*
 * Builds the army summary strip: a translucent black bar with troop and hero columns placed
 * relative to the bar's Y. Each frame, update reports whether the first tap fell inside the bar,
 * and only tests this when the page's Offset.X is exactly 0. Drawing puts the bar first and then
 * the two columns on top of it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using FendeMex.HeroInfo;
using FendeMex.TownMenu;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusAndUpgradesPage.ArmySummary
{
    class ArmySummaryManager
    {
        BlackBar blackbar;

        ArmyUnitSummary VIkingUnits;
        ArmyUnitSummary HeroUnits;

        public ArmySummaryManager(Player player)
        {
            blackbar = new BlackBar();

            // Both columns are given the bar's Y (530) so they sit at a fixed height relative to
            // it.
            VIkingUnits = new ArmyUnitSummary(player, false, blackbar.vLocation.Y);

            HeroUnits = new ArmyUnitSummary(player, true, blackbar.vLocation.Y);
        }

        public bool UpdateArmySummaryManager(float DeltaTime, Vector2 Offset, Player player)
        {
            bool ReturnValue = false;

             // Taps are only tested when the page is at horizontal offset 0.
             if (Offset.X == 0)
             {
                 // Only a first tap slot with X at or above 0 is hit-tested.
                 if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                 {
                     // Test area starts at Offset plus (0, 530), is 1024 wide and vScale.Y - 25 =
                     // 135 high.
                     ReturnValue = SEngine.MathStuff.CheckPointCollision(true, Offset + new Vector2(0, blackbar.vLocation.Y), 1, 1024, blackbar.vScale.Y - 25, player.player.touchinput.MultiTouchTapArray[0]);
                 }
             }

            return ReturnValue;
        }

        public void DrawArmySummaryManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            blackbar.DrawBlackBar(pointspritebatch, Offset);
            // Only the hero column draws the shared heading, so it appears once.
            HeroUnits.DrawArmyUnitSummary(pointspritebatch, Offset, true);
            VIkingUnits.DrawArmyUnitSummary(pointspritebatch, Offset);
        }
    }
}
