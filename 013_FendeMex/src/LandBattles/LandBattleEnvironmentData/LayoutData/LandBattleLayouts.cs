using FendeMex.Game.World.Data;
using FendeMex.LandBattles.LandBattleEnvironmentData.Sky;
using FendeMex.LandBattles.LandBattleEnvironmentData.BackLayer;
using FendeMex.LandBattles.LandBattleEnvironmentData.MiddleLayer;
using FendeMex.LandBattles.LandBattleEnvironmentData.FrontLayer;
using FendeMex.LandBattles.LandBattleEnvironmentData.Ground;
using FendeMex.LandBattles.LandBattleEnvironmentData.Grass;

namespace FendeMex.LandBattles.LandBattleEnvironmentData.LayoutData
{
    /// <summary>
    /// Depth range of each land battle layer: 0 is at the camera, values towards 1 are farther
    /// away and scroll slower. Max must stay below 1.
    /// </summary>
    static class LandBattleZDepths
    {
        internal const float LandBattleSkyMin = 0.99f, LandBattleSkyMax = 0.99f;
        internal const float LandBattleBackLayerMin = 0.85f, LandBattleBackLayerMax = 0.9f;
        internal const float LandBattleMiddleLayerMin = 0.65f, LandBattleMiddleLayerMax = 0.75f;
        internal const float LandBattleFrontLayerMin = 0.3f, LandBattleFrontLayerMax = 0.5f;
        internal const float LandBattleGroundMin = 0f, LandBattleGroundMax = 0f;
        internal const float LandBattleGrassMin = 0f, LandBattleGrassMax = 0.1f;
    }

    /// <summary>
    /// The scenery of each land battle zone. Every five towns share a scene, and each new zone of a
    /// battle moves on to the next scene, so the march goes from fields to forest, desert,
    /// castles and the ghost lands.
    /// </summary>
    class LandBattleLayouts
    {
        internal static LandBattleEnvironmentList GetThisEnvironment(TownName town, int Stage)
        {
            switch (((int)town / 5 + Stage) % 5)
            {
                case 0:
                    return new LandBattleEnvironmentList(LandBattleSky.BlueSky, LandBattleClouds.Ghibli, 50, 300, LandBattleBackLayer.BigBlueMountains, 0, 50,
                        LandBattleMiddleLayer.LushPlateau, 20, 200, LandBattleFrontLayer.SpruceTree, 100, 400, LandBattleGround.LushGrassGround, LandBattleGrass.BushGrass, 10, 60);
                case 1:
                    return new LandBattleEnvironmentList(LandBattleSky.DarkForestSky, LandBattleClouds.DarkBlue, 50, 300, LandBattleBackLayer.DarkTreeSilhouette, 0, 50,
                        LandBattleMiddleLayer.DarkScaryForest, 20, 200, LandBattleFrontLayer.DarkTallTrees, 100, 400, LandBattleGround.DarkForestGround, LandBattleGrass.DarkTallGrass, 10, 60);
                case 2:
                    return new LandBattleEnvironmentList(LandBattleSky.BrightYellowDesertSky, LandBattleClouds.OrangeDesert, 50, 300, LandBattleBackLayer.Pyramids, 0, 50,
                        LandBattleMiddleLayer.DesertSands, 20, 200, LandBattleFrontLayer.CactusAndSkulls, 100, 400, LandBattleGround.SandyGround, LandBattleGrass.DryBrownGrass, 10, 60);
                case 3:
                    return new LandBattleEnvironmentList(LandBattleSky.OrangeSunsetSky, LandBattleClouds.OrangeSunset, 50, 300, LandBattleBackLayer.CastleWallBack, 0, 50,
                        LandBattleMiddleLayer.OrangeTintedForestHillsWithCastle, 20, 200, LandBattleFrontLayer.CastleWithLamps, 100, 400, LandBattleGround.CastleBrickGround, LandBattleGrass.CastleLedge, 10, 60);
                default:
                    return new LandBattleEnvironmentList(LandBattleSky.GhostlySky, LandBattleClouds.GhostClouds, 50, 300, LandBattleBackLayer.GhostMountainsBack, 0, 50,
                        LandBattleMiddleLayer.GhostTown, 20, 200, LandBattleFrontLayer.HazyTrees, 100, 400, LandBattleGround.GhostSandGround, LandBattleGrass.DarkTallGrass, 10, 60);
            }
        }
    }
}
