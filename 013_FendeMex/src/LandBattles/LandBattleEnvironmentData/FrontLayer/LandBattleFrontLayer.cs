/*
 * Front layer choices for a land battle scene: 40 members valued 0 to 39 by position, then None at
 * 40.
 */
namespace FendeMex.LandBattles.LandBattleEnvironmentData.FrontLayer
{
    /// <summary>
    /// SpruceTree is 0, so a front layer field never assigned reads as SpruceTree, not None; no
    /// layer requires setting None explicitly.
    /// </summary>
    enum LandBattleFrontLayer
    {

        SpruceTree,
        GrassField,
        TreeHouse,
        BrightTreeTrunks,
        DarkTallTrees,
        KnightStatue,
        DesertRocksAndDebris,
        OrangeTintedLake,
        WheatField,
        CastleWithWindowFront,
        CastleWithLamps,
        GiantRottingTree,
        BambooWithShrine,
        BambooWithMonsterStatueAndLamp,
        SpruceTreeWithWindmillAndHouse,
        SandHills,
        HeavyFog,
        Statue,
        CactusAndSkulls,
        TentTreeAndFence,
        HousesOnWater,
        BlueCastle,
        RedCastle,
        CastleWaterFrontAndPinkFlowerTrees,
        BushesAndPinkFlowerTrees,
        RedBrickHousesAndTreesAndLavender,
        ShireHouses,
        GiantTreeHouse,
        GrassHouse,
        SkullsAndRocksAndDeadTree,
        CatapultAndBarriersAndCratesAndWindMill,
        RockHouses,
        DesertMerchandise,
        PinkandYellowTrees,
        TreesMid,
        HousesOnStilts,
        BeeHivesAndBeeTrees,
        HazyTrees,
        HiraganaTreesNight,
        SnowTents,
        /// <summary>
        /// None is 40; adding a member above it moves None's value, which matters wherever the
        /// number rather than the name is stored or compared.
        /// </summary>
        None

     }

}
