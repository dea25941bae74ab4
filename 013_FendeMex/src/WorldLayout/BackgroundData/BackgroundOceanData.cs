using FendeMex.Game.World.Data;
using FendeMex.TownMenu.RoutePicker;

namespace FendeMex.WorldLayout.BackgroundData
{
    class BackGroundOceanData
    {
        private static BackgroundTypePair[] Route01;

        /// <summary>
        /// Chooses by the currently selected route rather than by wave.
        /// </summary>
        internal static BackgroundTypePair[] GetRouteData()
        {
            switch (RouteSelectionManager.currentlyselectedRoute)
            {
                // One table for every route; this ocean layer runs calm from 58000 to 90000.
                case Route.SinglePlayerGame:
                    if (Route01 == null)
                    {
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        var ocean = (int)Constants.TerrainMode.OceanCalm;
                        Route01 = new BackgroundTypePair[]{
                        new BackgroundTypePair(terrainlevel0isA01, 58000), 
                        new BackgroundTypePair(ocean, 90000),
                        new BackgroundTypePair(terrainlevel0isA01, 205000)};
                    }
                    return Route01;

                // Every other route takes the same table, built here if no route has built it yet.
                default:
                    goto case Route.SinglePlayerGame;
            }
        }
    }
}
