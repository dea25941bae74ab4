/*
 * Supplies, per wave, the ordered closest-island background segments, each a terrain value paired
 * with the X at which it stops. Tables are built on the first request and cached in static fields,
 * so later calls return the same array. Short Drop segments sit between every island or path
 * segment, so a handler walking the table emits Drop, then the next segment, then Drop again. Wave
 * 2 has a longer ending of its own; every other wave uses Route01.
 */
using FendeMex.Game.World.Data;

namespace FendeMex.WorldLayout.BackgroundData
{
    class BackgroundClosestIslandTypeData
    {
        private static BackgroundTypePair[] Route01;
        private static BackgroundTypePair[] Route02;
        private static BackgroundTypePair[] Route03;

        /// <summary>
        /// Only 2 selects Route02. A wave of 0, 1 or any other value gets Route01 through either
        /// the case 0 or the default branch, and both build identical arrays into the same field.
        /// </summary>
        internal static BackgroundTypePair[] GetRouteData(int Wave)
        {
            switch (Wave)
            {
                case 0:
                    if (Route01 == null)
                    {
                        var islandclosest1 = (int)Constants.TerrainMode.IslandClosest01;
                        var islandclosest2 = (int)Constants.TerrainMode.IslandClosest02;
                        var islandclosest3 = (int)Constants.TerrainMode.IslandClosest03;
                        var islandclosest4 = (int)Constants.TerrainMode.IslandClosest04;
                        var islandclosest5 = (int)Constants.TerrainMode.IslandClosest05;
                        var islandclosest6 = (int)Constants.TerrainMode.IslandClosest06;
                        var drop = (int)Constants.TerrainMode.Drop;
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        // Stops rise through all 18 entries, and the handler depends on that
                        // because it moves one entry on each time X reaches the current stop. In a
                        // handler trace, the first update returns Drop and waits for 1000. At 1000
                        // it returns PathLevel0_A01 and waits for 3000, then gives Drop until 7000
                        // and IslandClosest01 until 26000.
                        Route01 = new BackgroundTypePair[]{
                    new BackgroundTypePair(drop, 1000),
                    new BackgroundTypePair(terrainlevel0isA01, 3000),
                    new BackgroundTypePair(drop, 7000),
                    new BackgroundTypePair(islandclosest1, 26000),  
                    new BackgroundTypePair(drop, 30000),
                    new BackgroundTypePair(islandclosest2, 51500),
                    new BackgroundTypePair(drop, 57500),
                    new BackgroundTypePair(islandclosest3, 85000),
                    new BackgroundTypePair(drop, 90000),
                    new BackgroundTypePair(islandclosest4, 113000),
                    new BackgroundTypePair(drop, 117000),
                    new BackgroundTypePair(islandclosest5, 140000),
                    new BackgroundTypePair(drop, 144000),
                    new BackgroundTypePair(terrainlevel0isA01, 167000),
                    new BackgroundTypePair(drop, 171000),
                    new BackgroundTypePair(islandclosest6, 198000),
                    new BackgroundTypePair(drop, 203000),
                    new BackgroundTypePair(terrainlevel0isA01, 221000)};
                    }
                    // The cached array itself is returned, so any change a caller makes to its
                    // entries persists for every later request.
                    return Route01;

                // Wave 2 repeats Route01 up to 171000. After that the ending changes to CastleArea
                // (held as pirateOutpost) until 201000 and IslandClosest08 until 219000, each
                // framed by Drop. The last path segment ends at
                // WorldLayoutData.GetTownLocation(24).
                case 2:
                    if (Route02 == null)
                    {
                        var islandclosest1 = (int)Constants.TerrainMode.IslandClosest01;
                        var islandclosest2 = (int)Constants.TerrainMode.IslandClosest02;
                        var islandclosest3 = (int)Constants.TerrainMode.IslandClosest03;
                        var islandclosest4 = (int)Constants.TerrainMode.IslandClosest04;
                        var islandclosest5 = (int)Constants.TerrainMode.IslandClosest05;
                        var islandclosest8 = (int)Constants.TerrainMode.IslandClosest08;
                        var drop = (int)Constants.TerrainMode.Drop;
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        var pirateOutpost = (int)Constants.TerrainMode.CastleArea;
                        // This table has 20 entries. The final stop is computed once, when the
                        // array is first built, and is cached with it.
                        Route02 = new BackgroundTypePair[]{
                    new BackgroundTypePair(drop, 1000),
                    new BackgroundTypePair(terrainlevel0isA01, 3000),
                    new BackgroundTypePair(drop, 7000),
                    new BackgroundTypePair(islandclosest1, 26000),  
                    new BackgroundTypePair(drop, 30000),
                    new BackgroundTypePair(islandclosest2, 51500),
                    new BackgroundTypePair(drop, 57500),
                    new BackgroundTypePair(islandclosest3, 85000),
                    new BackgroundTypePair(drop, 90000),
                    new BackgroundTypePair(islandclosest4, 113000),
                    new BackgroundTypePair(drop, 117000),
                    new BackgroundTypePair(islandclosest5, 140000),
                    new BackgroundTypePair(drop, 144000),
                    new BackgroundTypePair(terrainlevel0isA01, 167000),
                    new BackgroundTypePair(drop, 171000),
                    new BackgroundTypePair(pirateOutpost, 201000),
                    new BackgroundTypePair(drop, 206000),
                    new BackgroundTypePair(islandclosest8, 219000),
                    new BackgroundTypePair(drop, 224000),
                    new BackgroundTypePair(terrainlevel0isA01, WorldLayoutData.GetTownLocation(24))};
                    }
                    return Route02;

                // This builds the same table as case 0. If that branch has already run, the cached
                // array is returned without rebuilding.
                default:
                    if (Route01 == null)
                    {
                        var islandclosest1 = (int)Constants.TerrainMode.IslandClosest01;
                        var islandclosest2 = (int)Constants.TerrainMode.IslandClosest02;
                        var islandclosest3 = (int)Constants.TerrainMode.IslandClosest03;
                        var islandclosest4 = (int)Constants.TerrainMode.IslandClosest04;
                        var islandclosest5 = (int)Constants.TerrainMode.IslandClosest05;
                        var islandclosest6 = (int)Constants.TerrainMode.IslandClosest06;
                        var drop = (int)Constants.TerrainMode.Drop;
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        // After the handler passes the last stop, 221000, it marks the world
                        // complete and returns -1 from then on.
                        Route01 = new BackgroundTypePair[]{
                    new BackgroundTypePair(drop, 1000),
                    new BackgroundTypePair(terrainlevel0isA01, 3000),
                    new BackgroundTypePair(drop, 7000),
                    new BackgroundTypePair(islandclosest1, 26000),  
                    new BackgroundTypePair(drop, 30000),
                    new BackgroundTypePair(islandclosest2, 51500),
                    new BackgroundTypePair(drop, 57500),
                    new BackgroundTypePair(islandclosest3, 85000),
                    new BackgroundTypePair(drop, 90000),
                    new BackgroundTypePair(islandclosest4, 113000),
                    new BackgroundTypePair(drop, 117000),
                    new BackgroundTypePair(islandclosest5, 140000),
                    new BackgroundTypePair(drop, 144000),
                    new BackgroundTypePair(terrainlevel0isA01, 167000),
                    new BackgroundTypePair(drop, 171000),
                    new BackgroundTypePair(islandclosest6, 198000),
                    new BackgroundTypePair(drop, 203000),
                    new BackgroundTypePair(terrainlevel0isA01, 221000)};
                    }
                    return Route01;

            }
        }
    }
}
