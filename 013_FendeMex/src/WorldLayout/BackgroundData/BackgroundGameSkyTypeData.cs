/*
 * Supplies the sky-layer segment table for a wave, built once and cached in static fields. Wave 2
 * has its own three-entry table, and every other wave shares Route01.
 */
using FendeMex.Game.World.Data;

namespace FendeMex.WorldLayout.BackgroundData
{
    class BackgroundGameSkyTypeData
    {
        private static BackgroundTypePair[] Route01;
        private static BackgroundTypePair[] Route02;
        private static BackgroundTypePair[] Route03;

        internal static BackgroundTypePair[] GetRouteData(int Wave)
        {
            switch (Wave)
            {
                case 0:
                    if (Route01 == null)
                    {
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        var skyEnd = (int)Constants.TerrainMode.SkyEnd;

                        // In a handler trace, PathLevel0_A01 runs until 58000 and SkyEnd until
                        // 90000. PathLevel0_A01 then runs until 205000, after which the handler
                        // reports completion.
                        Route01 = new BackgroundTypePair[]{
                        new BackgroundTypePair(terrainlevel0isA01, 58000), 
                        new BackgroundTypePair(skyEnd, 90000),
                        new BackgroundTypePair(terrainlevel0isA01, 205000)};
                    }
                    return Route01;

                case 2:
                    if (Route02 == null)
                    {
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        var terrainlevel0isA02 = (int)Constants.TerrainMode.PathLevel0_A02;

                        // Wave 2 has no SkyEnd stretch. PathLevel0_A01 runs to 207000 and
                        // PathLevel0_A02 to 223000. PathLevel0_A01 then runs to the stop from
                        // WorldLayoutData.GetTownLocation(24), which is read when the array is
                        // first built.
                        Route02 = new BackgroundTypePair[]{
                        new BackgroundTypePair(terrainlevel0isA01, 207000),
                        new BackgroundTypePair(terrainlevel0isA02, 223000),
                        new BackgroundTypePair(terrainlevel0isA01, WorldLayoutData.GetTownLocation(24))};
                    }
                    return Route02;

                default:
                    // This uses the same table and field as case 0, and whichever branch runs
                    // first builds it.
                    if (Route01 == null)
                    {
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        var skyEnd = (int)Constants.TerrainMode.SkyEnd;

                        Route01 = new BackgroundTypePair[]{
                        new BackgroundTypePair(terrainlevel0isA01, 58000), 
                        new BackgroundTypePair(skyEnd, 90000),
                        new BackgroundTypePair(terrainlevel0isA01, 205000)};
                    }
                    return Route01;

            }
        }
    }
}
