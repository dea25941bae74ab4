/*
 * Supplies, per wave, the village-line table of path levels, each a PathLevel terrain value paired
 * with the X where it stops. Arrays are built on the first request and cached in static fields.
 * Wave 2 adds a PathLevel6_A01 stretch near the end and finishes at a town location; every other
 * wave shares Route01.
 */
using FendeMex.Game.World.Data;

namespace FendeMex.WorldLayout.BackgroundData
{
    class BackgroundVillageLineTypeType
    {
        private static BackgroundTypePair[] Route01;
        private static BackgroundTypePair[] Route02;
        private static BackgroundTypePair[] Route03;

        /// <summary>
        /// Only a Wave of 2 reaches Route02. A Wave of 0, 1 or any other value shares Route01,
        /// which the case 0 and default branches fill with the same ten entries.
        /// </summary>
        internal static BackgroundTypePair[] GetRouteData(int Wave)
        {
            switch (Wave)
            {
                case 0:
                    if (Route01 == null)
                    {
                        // The int casts turn Constants.TerrainMode values into the plain ints that
                        // the pairs store.
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        var terrainlevel1A01 = (int)Constants.TerrainMode.PathLevel1_A01;
                        var terrainlevel2A01 = (int)Constants.TerrainMode.PathLevel2_A01;
                        var terrainlevel3A01 = (int)Constants.TerrainMode.PathLevel3_A01;
                        var terrainlevel3A02 = (int)Constants.TerrainMode.PathLevel3_A02;
                        var terrainlevel4A01 = (int)Constants.TerrainMode.PathLevel4_A01;
                        var terrainlevel5A01 = (int)Constants.TerrainMode.PathLevel5_A01;
                        // Stops rise through all ten entries. In a handler trace, PathLevel0_A01
                        // runs from the start to 1500 and PathLevel1_A01 to 5500. PathLevel2_A01
                        // then runs to 30000, PathLevel1_A01 again to 56000 and PathLevel5_A01 to
                        // 87500. The last entry, PathLevel1_A01, ends at 228000.
                        Route01 = new BackgroundTypePair[]{new BackgroundTypePair(terrainlevel0isA01, 1500),
                    new BackgroundTypePair(terrainlevel1A01, 5500),
                    new BackgroundTypePair(terrainlevel2A01, 30000), 
                    new BackgroundTypePair(terrainlevel1A01, 56000), 
                    new BackgroundTypePair(terrainlevel5A01, 87500),
                    new BackgroundTypePair(terrainlevel3A02, 118000), 
                    new BackgroundTypePair(terrainlevel4A01, 141000),
                    new BackgroundTypePair(terrainlevel1A01, 170000), 
                    new BackgroundTypePair(terrainlevel3A01, 201000),
                    new BackgroundTypePair(terrainlevel1A01, 228000)};
                    }
                    // The shared cached array is returned, not a copy.
                    return Route01;

                case 2:
                    if (Route02 == null)
                    {
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        var terrainlevel1A01 = (int)Constants.TerrainMode.PathLevel1_A01;
                        var terrainlevel2A01 = (int)Constants.TerrainMode.PathLevel2_A01;
                        var terrainlevel3A01 = (int)Constants.TerrainMode.PathLevel3_A01;
                        var terrainlevel3A02 = (int)Constants.TerrainMode.PathLevel3_A02;
                        var terrainlevel4A01 = (int)Constants.TerrainMode.PathLevel4_A01;
                        var terrainlevel5A01 = (int)Constants.TerrainMode.PathLevel5_A01;
                        var terrainlevel6A01 = (int)Constants.TerrainMode.PathLevel6_A01;

                        // Route02 has eleven entries and is identical to Route01 through 170000.
                        // After that, PathLevel3_A01 stops at 205000 instead of 201000 and
                        // PathLevel6_A01 runs to 221000. PathLevel1_A01 then ends at
                        // WorldLayoutData.GetTownLocation(24), which is fetched once when this
                        // array is built.
                        Route02 = new BackgroundTypePair[]{new BackgroundTypePair(terrainlevel0isA01, 1500),
                    new BackgroundTypePair(terrainlevel1A01, 5500),
                    new BackgroundTypePair(terrainlevel2A01, 30000), 
                    new BackgroundTypePair(terrainlevel1A01, 56000), 
                    new BackgroundTypePair(terrainlevel5A01, 87500),
                    new BackgroundTypePair(terrainlevel3A02, 118000), 
                    new BackgroundTypePair(terrainlevel4A01, 141000),
                    new BackgroundTypePair(terrainlevel1A01, 170000), 
                    new BackgroundTypePair(terrainlevel3A01, 205000),
                    new BackgroundTypePair(terrainlevel6A01, 221000),
                    new BackgroundTypePair(terrainlevel1A01, WorldLayoutData.GetTownLocation(24))};
                    }
                    return Route02;

                default:
                    // Route01 is rebuilt here only when neither branch has built it yet. Its
                    // entries must stay identical to case 0, or waves 0 and 1 would get whichever
                    // version was built first.
                    if (Route01 == null)
                    {
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        var terrainlevel1A01 = (int)Constants.TerrainMode.PathLevel1_A01;
                        var terrainlevel2A01 = (int)Constants.TerrainMode.PathLevel2_A01;
                        var terrainlevel3A01 = (int)Constants.TerrainMode.PathLevel3_A01;
                        var terrainlevel3A02 = (int)Constants.TerrainMode.PathLevel3_A02;
                        var terrainlevel4A01 = (int)Constants.TerrainMode.PathLevel4_A01;
                        var terrainlevel5A01 = (int)Constants.TerrainMode.PathLevel5_A01;
                        Route01 = new BackgroundTypePair[]{new BackgroundTypePair(terrainlevel0isA01, 1500),
                    new BackgroundTypePair(terrainlevel1A01, 5500),
                    new BackgroundTypePair(terrainlevel2A01, 30000), 
                    new BackgroundTypePair(terrainlevel1A01, 56000), 
                    new BackgroundTypePair(terrainlevel5A01, 87500),
                    new BackgroundTypePair(terrainlevel3A02, 118000), 
                    new BackgroundTypePair(terrainlevel4A01, 141000),
                    new BackgroundTypePair(terrainlevel1A01, 170000), 
                    new BackgroundTypePair(terrainlevel3A01, 201000),
                    new BackgroundTypePair(terrainlevel1A01, 228000)};
                    }
                    return Route01;

            }
        }
    }
}
