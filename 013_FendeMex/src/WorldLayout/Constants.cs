/*
 * Gathers the numbers that the world background tables hand out. Each TerrainMode member copies
 * the value of a sky, village line, ocean, cloud, distant mountain or closest-island enum member,
 * and each Weather member copies a WEATHERTYPE member. The number alone keeps no record of which
 * enum it came from, so the reader has to know the layer before casting it back.
 */
using FendeMex.Game.World.Data;
using FendeMex.Game.World.Ocean;
using FendeMex.Game.World.Weather;

namespace FendeMex.WorldLayout
{
    /// <summary>
    /// Values the background tables hand out; TownData.UpdateWorldState casts each to its layer's enum.
    /// </summary>
    static class Constants
    {
        /// <summary>
        /// Each value follows its source enum. Renumbering a member there changes the number here,
        /// while renaming a member here leaves its number alone.
        /// </summary>
        internal enum TerrainMode
        {
            /// <summary>
            /// The only member given a plain literal rather than a layer enum's value.
            /// </summary>
            PathLevel0_A01 = 0,
            PathLevel0_A02 = GameSkyType.OrangeSky,
            PathLevel1_A01 = VillageLineType.GrassyLine,
            PathLevel2_A01 = VillageLineType.YellowGrassLine,
            PathLevel3_A01 = VillageLineType.WitheringLine,
            PathLevel3_A02 = VillageLineType.FoggyLine,
            PathLevel4_A01 = VillageLineType.FoggyForest,
            PathLevel5_A01 = VillageLineType.OrangeDullGrassLine,
            PathLevel6_A01 = VillageLineType.SaturatedGreenGrassLine,
            OceanCalm = OceanType.Orange,
            SkyEnd = GameSkyType.RedSky,
            CloudIsland01 = GameCloudType.OrangeGhibli,
            Nothingness = GameCloudType.None,
            OpenOcean = DistantMountainType.None,
            DistantMountainA = DistantMountainType.BrownMountains,
            DistantMountainB = DistantMountainType.Plateau,
            DistantMountainC = DistantMountainType.SnowyMountains,
            DistantMountainD = DistantMountainType.ChinaMountains,
            DistantMountainE = DistantMountainType.FoggyMountains,
            CastleArea = ClosestIslandType.SharpRuinsFront,
            Drop = ClosestIslandType.None,
            IslandClosest01 = ClosestIslandType.BrownCliffs,
            IslandClosest02 = ClosestIslandType.MossyRocks,
            IslandClosest03 = ClosestIslandType.WitheringHills,
            IslandClosest04 = ClosestIslandType.ChinaHills,
            IslandClosest05 = ClosestIslandType.FoggyRocks,
            IslandClosest06 = ClosestIslandType.OrangeBrownCliffs,
            IslandClosest07 = ClosestIslandType.GreenHills,
            IslandClosest08 = ClosestIslandType.OrangeChinaHills
        }

        internal enum Weather
        {
            Sunny = WEATHERTYPE.None,
            Cloudy = WEATHERTYPE.Fog
        }
    }
}
