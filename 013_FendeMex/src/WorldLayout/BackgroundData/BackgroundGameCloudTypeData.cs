/*
 * Supplies the cloud-layer segment table for a wave, built on first use and cached in static
 * fields. Each entry pairs a terrain value with its stop X, and Nothingness entries bracket the
 * single CloudIsland01 stretch.
 */
using FendeMex.Game.World.Data;

namespace FendeMex.WorldLayout.BackgroundData
{
    class BackgroundGameCloudTypeData
    {
        private static BackgroundTypePair[] Route01;
        private static BackgroundTypePair[] Route02;
        private static BackgroundTypePair[] Route03;

        /// <summary>
        /// Wave 2 gets Route02; every other value gets the shared Route01 built by case 0 or
        /// default.
        /// </summary>
        internal static BackgroundTypePair[] GetRouteData(int Wave)
        {
            switch (Wave)
            {
                case 0:
                    if (Route01 == null)
                    {
                        var cloudIsland01SmallThin = (int)Constants.TerrainMode.CloudIsland01;
                        var nothingGone = (int)Constants.TerrainMode.Nothingness;
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;

                        // In a handler trace, PathLevel0_A01 runs from the start to 47000, then
                        // Nothingness to 50000, CloudIsland01 to 85000 and Nothingness to 87000.
                        // PathLevel0_A01 then runs to 200000, where the world is marked complete.
                        Route01 = new BackgroundTypePair[]{
                        new BackgroundTypePair(terrainlevel0isA01, 47000), 
                        new BackgroundTypePair(nothingGone, 50000),
                        new BackgroundTypePair(cloudIsland01SmallThin, 85000),
                        new BackgroundTypePair(nothingGone, 87000),
                        new BackgroundTypePair(terrainlevel0isA01, 200000)};
                    }
                    return Route01;

                case 2:
                    if (Route02 == null)
                    {
                        var cloudIsland01SmallThin = (int)Constants.TerrainMode.CloudIsland01;
                        var nothingGone = (int)Constants.TerrainMode.Nothingness;
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;

                        // Route02 matches Route01 through 87000, but its path segment stops at
                        // 195000. A Nothingness stretch follows to 224000, and the last path
                        // segment ends at WorldLayoutData.GetTownLocation(24), which is fixed when
                        // this array is first built.
                        Route02 = new BackgroundTypePair[]{
                        new BackgroundTypePair(terrainlevel0isA01, 47000), 
                        new BackgroundTypePair(nothingGone, 50000),
                        new BackgroundTypePair(cloudIsland01SmallThin, 85000),
                        new BackgroundTypePair(nothingGone, 87000),

                        new BackgroundTypePair(terrainlevel0isA01, 195000),
                        new BackgroundTypePair(nothingGone, 224000),
                        new BackgroundTypePair(terrainlevel0isA01, WorldLayoutData.GetTownLocation(24))};

                    }
                    return Route02;

                default:
                    // This branch is identical to case 0 and shares its field, so any edit has to
                    // be made in both branches.
                    if (Route01 == null)
                    {
                        var cloudIsland01SmallThin = (int)Constants.TerrainMode.CloudIsland01;
                        var nothingGone = (int)Constants.TerrainMode.Nothingness;
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;

                        Route01 = new BackgroundTypePair[]{
                        new BackgroundTypePair(terrainlevel0isA01, 47000), 
                        new BackgroundTypePair(nothingGone, 50000),
                        new BackgroundTypePair(cloudIsland01SmallThin, 85000),
                        new BackgroundTypePair(nothingGone, 87000),
                        new BackgroundTypePair(terrainlevel0isA01, 200000)};
                    }
                    return Route01;

            }
        }
    }
}
