/*
 * Shows the relic view after a raid by running a MapViewManager in its returning-from-raid mode.
 * Completion comes straight from that manager's IsComplete output, and its other outputs are
 * discarded.
 */
#region Using Statements
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.MapViewer;
#endregion


namespace FendeMex.TownMenu.ReturnFromRaid.NewRelicView
{
    class NewRelicViewManager
    {
        MapViewManager mapviewmanager;
        public NewRelicViewManager(Player player)
        {
            mapviewmanager = new MapViewManager(player, MapViewMode.ReturningFromRaidView);
        }

        public void UpdateNewRelicViewManager(float DeltaTime, out bool IsComplete, Player player, ref FendeMex.HeroInfo.HSData hsdata)
        {
            mapviewmanager.UpdateMapViewManager(DeltaTime, player, out _, out IsComplete, out _,false, ref hsdata);
        }

        public void DrawNewRelicViewManager(SpriteBatch pointspritebatch, Player player)
        {
            mapviewmanager.DrawMapViewManager(pointspritebatch, player,false);
        }
    }
}//EOF
