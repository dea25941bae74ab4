/*
 * Middle layer choices for a land battle scene: 34 members valued 0 to 33 by position, with None
 * at 34.
 */
namespace FendeMex.LandBattles.LandBattleEnvironmentData.MiddleLayer
{
    /// <summary>
    /// LushPlateau is 0 and so is the value of an unset field.
    /// </summary>
    enum LandBattleMiddleLayer
    {

        LushPlateau,
        GrassFieldBack,
        DarkScaryForest,
        DarkForestWithTreeHouses,
        CloseChinaMountains,
        TallThinTreesWithSunRay,
        DesertSands,
        OrangeTintedForestHillsWithCastle,
        WheatFieldBack,
        BambooTreesMiddle,
        NightSereneLake,
        CastleArchesFront,
        /// <summary>
        /// SandHills is 12 here but 15 in LandBattleFrontLayer, and GhostMountainsBack is 31 here
        /// but 20 in LandBattleBackLayer, so converting between these enums by number picks a
        /// different member.
        /// </summary>
        SandHills,
        Plateau,
        WitheringHills,
        OrangeBrownMountains,
        TentsOnPlateau,
        OrangeRuins,
        SunkenShipDebrisAndCastleAndTrees,
        LakeWithGrassAndIsland,
        GreenShireHills,
        RockyRocks,
        TilableWoodenFence,
        DarkBlueWhiteWallCastle,
        BlueWhiteCastleWithWallsAndHouses,
        GroupOfTrees,
        FarawayRedBrickBlueRoofHouses,
        GrassyHills,
        LushPlateauWithTrees,
        HazyTreesBack,
        GhostTown,
        GhostMountainsBack,
        SnowTrees,
        SunsetCloudsFront,
        None

     }
}
