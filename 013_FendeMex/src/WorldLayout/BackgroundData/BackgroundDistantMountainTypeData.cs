/*
 * Supplies, per wave, the ordered distant-mountain background segments, each a terrain value
 * paired with the X where it stops. Arrays are built on the first request for their wave and kept
 * in static fields, so every later caller shares them. OpenOcean stretches separate each mountain,
 * path and CastleArea segment. Wave 2 swaps in a longer ending; all other waves share Route01.
 */
using FendeMex.Game.World.Data;

namespace FendeMex.WorldLayout.BackgroundData
{
    class BackgroundDistantMountainTypeData
    {
        private static BackgroundTypePair[] Route01;
        private static BackgroundTypePair[] Route02;
        private static BackgroundTypePair[] Route03;

        /// <summary>
        /// Only 2 selects Route02. A wave of 0 or any other value lands on Route01, which the case
        /// 0 and default branches build identically, so whichever runs first fills it.
        /// </summary>
        internal static BackgroundTypePair[] GetRouteData(int Wave)
        {
            switch (Wave)
            {
                case 0:
                    if (Route01 == null)
                    {
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        var distantMountainA = (int)Constants.TerrainMode.DistantMountainA;
                        var distantMountainB = (int)Constants.TerrainMode.DistantMountainB;
                        var distantMountainC = (int)Constants.TerrainMode.DistantMountainC;
                        var distantMountainD = (int)Constants.TerrainMode.DistantMountainD;
                        var distantMountainE = (int)Constants.TerrainMode.DistantMountainE;
                        var ocean = (int)Constants.TerrainMode.OpenOcean;
                        var pirateOutpost = (int)Constants.TerrainMode.CastleArea;

                        // Route01 has 17 entries with rising stops, and its OpenOcean gaps range
                        // from 2500 to 9000 units wide. In a handler trace, X 0 gives
                        // PathLevel0_A01 until 1000, OpenOcean until 3500 and DistantMountainA
                        // until 24000, then OpenOcean again until 28000.
                        Route01 = new BackgroundTypePair[]{
                    new BackgroundTypePair(terrainlevel0isA01, 1000),
                    new BackgroundTypePair(ocean, 3500),  
                    new BackgroundTypePair(distantMountainA, 24000),
                    new BackgroundTypePair(ocean, 28000),  
                    new BackgroundTypePair(distantMountainB, 50000),
                    new BackgroundTypePair(ocean, 54000), 
                    new BackgroundTypePair(distantMountainC, 79000),
                    new BackgroundTypePair(ocean, 88000),
                    new BackgroundTypePair(distantMountainD, 108000),
                    new BackgroundTypePair(ocean, 112000),
                    new BackgroundTypePair(distantMountainE, 136000),
                    new BackgroundTypePair(ocean, 142000),
                    new BackgroundTypePair(terrainlevel0isA01, 164000),
                    new BackgroundTypePair(ocean, 170000),
                    new BackgroundTypePair(pirateOutpost, 192000),
                    new BackgroundTypePair(ocean, 200000),
                    new BackgroundTypePair(terrainlevel0isA01, 220000)};
                    }
                    // The shared cached array is returned, so edits a caller makes to its entries
                    // carry over to every later request.
                    return Route01;

                case 2:
                    if (Route02 == null)
                    {
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        var distantMountainA = (int)Constants.TerrainMode.DistantMountainA;
                        var distantMountainB = (int)Constants.TerrainMode.DistantMountainB;
                        var distantMountainC = (int)Constants.TerrainMode.DistantMountainC;
                        var distantMountainD = (int)Constants.TerrainMode.DistantMountainD;
                        var distantMountainE = (int)Constants.TerrainMode.DistantMountainE;
                        var ocean = (int)Constants.TerrainMode.OpenOcean;
                        var pirateOutpost = (int)Constants.TerrainMode.CastleArea;
                        // IslandClosest07 appears in this layer only in the wave 2 table.
                        var island = (int)Constants.TerrainMode.IslandClosest07;


                        // Route02 is the same as Route01 up to 170000. After that, CastleArea
                        // stops at 197000 instead of 192000, then OpenOcean runs to 204000,
                        // IslandClosest07 to 217000 and OpenOcean to 225000. The final path
                        // segment ends at WorldLayoutData.GetTownLocation(24), which is read once
                        // when the array is built.
                        Route02 = new BackgroundTypePair[]{
                    new BackgroundTypePair(terrainlevel0isA01, 1000),
                    new BackgroundTypePair(ocean, 3500),  
                    new BackgroundTypePair(distantMountainA, 24000),
                    new BackgroundTypePair(ocean, 28000),  
                    new BackgroundTypePair(distantMountainB, 50000),
                    new BackgroundTypePair(ocean, 54000), 
                    new BackgroundTypePair(distantMountainC, 79000),
                    new BackgroundTypePair(ocean, 88000),
                    new BackgroundTypePair(distantMountainD, 108000),
                    new BackgroundTypePair(ocean, 112000),
                    new BackgroundTypePair(distantMountainE, 136000),
                    new BackgroundTypePair(ocean, 142000),
                    new BackgroundTypePair(terrainlevel0isA01, 164000),
                    new BackgroundTypePair(ocean, 170000),
                    new BackgroundTypePair(pirateOutpost, 197000),
                    new BackgroundTypePair(ocean, 204000),
                    new BackgroundTypePair(island, 217000),
                    new BackgroundTypePair(ocean, 225000),
                    new BackgroundTypePair(terrainlevel0isA01, WorldLayoutData.GetTownLocation(24))};
                    }
                    return Route02;

                // Route01 is built here only if no branch has built it yet. If the stops here were
                // changed without matching case 0, waves 0 and 1 would both get whichever version
                // was requested first.
                default:
                    if (Route01 == null)
                    {
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        var distantMountainA = (int)Constants.TerrainMode.DistantMountainA;
                        var distantMountainB = (int)Constants.TerrainMode.DistantMountainB;
                        var distantMountainC = (int)Constants.TerrainMode.DistantMountainC;
                        var distantMountainD = (int)Constants.TerrainMode.DistantMountainD;
                        var distantMountainE = (int)Constants.TerrainMode.DistantMountainE;
                        var ocean = (int)Constants.TerrainMode.OpenOcean;
                        var pirateOutpost = (int)Constants.TerrainMode.CastleArea;

                        // The final stop, 220000, is where the handler sets WorldIsComplete for
                        // these waves.
                        Route01 = new BackgroundTypePair[]{
                    new BackgroundTypePair(terrainlevel0isA01, 1000),
                    new BackgroundTypePair(ocean, 3500),  
                    new BackgroundTypePair(distantMountainA, 24000),
                    new BackgroundTypePair(ocean, 28000),  
                    new BackgroundTypePair(distantMountainB, 50000),
                    new BackgroundTypePair(ocean, 54000), 
                    new BackgroundTypePair(distantMountainC, 79000),
                    new BackgroundTypePair(ocean, 88000),
                    new BackgroundTypePair(distantMountainD, 108000),
                    new BackgroundTypePair(ocean, 112000),
                    new BackgroundTypePair(distantMountainE, 136000),
                    new BackgroundTypePair(ocean, 142000),
                    new BackgroundTypePair(terrainlevel0isA01, 164000),
                    new BackgroundTypePair(ocean, 170000),
                    new BackgroundTypePair(pirateOutpost, 192000),
                    new BackgroundTypePair(ocean, 200000),
                    new BackgroundTypePair(terrainlevel0isA01, 220000)};
                    }
                    return Route01;

            }
        }
    }
}
