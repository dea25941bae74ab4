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
        internal enum TerrainMode
        {
            PathLevel0_A01 = 0,
            PathLevel0_A02 = (int)GameSkyType.OrangeSky,
            PathLevel1_A01 = (int)VillageLineType.GrassyLine,
            PathLevel2_A01 = (int)VillageLineType.YellowGrassLine,
            PathLevel3_A01 = (int)VillageLineType.WitheringLine,
            PathLevel3_A02 = (int)VillageLineType.FoggyLine,
            PathLevel4_A01 = (int)VillageLineType.FoggyForest,
            PathLevel5_A01 = (int)VillageLineType.OrangeDullGrassLine,
            PathLevel6_A01 = (int)VillageLineType.SaturatedGreenGrassLine,
            OceanCalm = (int)OceanType.Orange,
            SkyEnd = (int)GameSkyType.RedSky,
            CloudIsland01 = (int)GameCloudType.OrangeGhibli,
            Nothingness = (int)GameCloudType.None,
            OpenOcean = (int)DistantMountainType.None,
            DistantMountainA = (int)DistantMountainType.BrownMountains,
            DistantMountainB = (int)DistantMountainType.Plateau,
            DistantMountainC = (int)DistantMountainType.SnowyMountains,
            DistantMountainD = (int)DistantMountainType.ChinaMountains,
            DistantMountainE = (int)DistantMountainType.FoggyMountains,
            CastleArea = (int)ClosestIslandType.SharpRuinsFront,
            Drop = (int)ClosestIslandType.None,
            IslandClosest01 = (int)ClosestIslandType.BrownCliffs,
            IslandClosest02 = (int)ClosestIslandType.MossyRocks,
            IslandClosest03 = (int)ClosestIslandType.WitheringHills,
            IslandClosest04 = (int)ClosestIslandType.ChinaHills,
            IslandClosest05 = (int)ClosestIslandType.FoggyRocks,
            IslandClosest06 = (int)ClosestIslandType.OrangeBrownCliffs,
            IslandClosest07 = (int)ClosestIslandType.GreenHills,
            IslandClosest08 = (int)ClosestIslandType.OrangeChinaHills
        }

        internal enum Weather
        {
            Sunny = (int)WEATHERTYPE.None,
            Cloudy = (int)WEATHERTYPE.Fog
        }
    }
}
