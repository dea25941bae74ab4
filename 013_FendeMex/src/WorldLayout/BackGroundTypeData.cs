/*
 * Picks a table of terrain segments for a wave, built on the first request and cached in static
 * fields. Each BackgroundTypePair pairs a terrain value with the world X where that segment stops,
 * and BackgroundDataHandler walks such tables as X grows. Wave 2 gets a three-entry table; every
 * other wave shares a single-entry table.
 */
using System;
using FendeMex.Game.World.Data;

namespace FendeMex.WorldLayout
{
    class BackgroundTypeData
    {
        private static BackgroundTypePair[] Route01;
        private static BackgroundTypePair[] Route02;
        private static BackgroundTypePair[] Route03;

        /// <summary>
        /// Wave 0 and any wave other than 2 end up in the same field, so whichever branch runs
        /// first builds Route01 and the other returns that same array.
        /// </summary>
        internal static BackgroundTypePair[] GetRouteData(int Wave)
        {
            switch (Wave)
            {
                case 0:
                    if (Route01 == null)
                    {
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        Route01 = new BackgroundTypePair[] { new BackgroundTypePair(terrainlevel0isA01, 58000) };
                    }
                    return Route01;

                case 2:
                    if (Route02 == null)
                    {
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        var terrainlevel3A02 = (int)Constants.TerrainMode.PathLevel3_A02;
                        // The first and last stops come from WorldLayoutData.GetTownLocation,
                        // called once when this table is first built and kept with it afterwards.
                        Route02 = new BackgroundTypePair[]
                            {
                                new BackgroundTypePair(terrainlevel0isA01, WorldLayoutData.GetTownLocation(15)),
                                new BackgroundTypePair(terrainlevel3A02, 223000),
                                new BackgroundTypePair(terrainlevel0isA01, WorldLayoutData.GetTownLocation(24))
                            };
                    }
                    return Route02;


                default:
                    if (Route01 == null)
                    {
                        var terrainlevel0isA01 = (int)Constants.TerrainMode.PathLevel0_A01;
                        Route01 = new BackgroundTypePair[] { new BackgroundTypePair(terrainlevel0isA01, 58000) };
                    }
                    return Route01;

            }
        }
    }

    /// <summary>
    /// Its fields are public and the cached tables hand out these same instances, so changing one
    /// changes it for every later use of that route.
    /// </summary>
    class BackgroundTypePair
    {
        public BackgroundTypePair(int Type, float XLocationToStop)
        {
            TypeOfEnvironmentAsInt = Type;
            StopingXpositionInWorld = XLocationToStop;
        }

        public float StopingXpositionInWorld;
        public int TypeOfEnvironmentAsInt;
    }
}
