/*
 * Lists the object kinds that can be placed in a beach battle's first layer, closed by Count. The
 * blank lines only group the members: values run from 0 to 93 without gaps, so every member's
 * value is its position in the list.
 */
namespace FendeMex.BeachBattle.EnvironmentData
{
    enum BeachLayerOneObjecttype
    {
        /// <summary>
        /// Tree01 is 0 and therefore the default value; no None member exists in this enum.
        /// </summary>
        Tree01,        
        Tree02,
        Crates,
        Plants,
        Mountains,

        RockyMountains,

        TallGrass,
        Ruins01,
        Ruins02,        
        Statue,

        Barrel,
        BarrelwithSack,
        Deadtree,
        Rock01,
        Rock02,

        Hay01,
        Hay02,
        BigCowLeft,
        BigCowRight,
        BabyCowLeft,

        BabyCowRight,
        WheatGrass,
        SkullOnStick,
        FernsInBackground,
        RockyRocks,

        SpikeyBarrier,
        CastleGate,
        CastleWall,
        Plateau,
        Catapult,

        GiantTree,
        FurtherPlateau,
        LittleHill,
        Orangebuilding,
        Boats,

        BrokenShip,       
        SpruceTree01,
        SpruceTree02,
        BrokenWood,
        BrickRuins,

        BrownTreesHill,
        StrawHuts,
        SandHills,

        CoconutTree01,
        CoconutTree02,
        DesertBuilding,
        DesertMountain,

        Logfence,
        Windmill,
        Camel,
        BigPot,
        SmallPot,

        Cactus,
        FarCactus01,
        FarCactus02,
        CarpetRack,
        ChinaMountains,

        ChinaMountainsFront,
        Redtree01,
        Redtree02,
        YellowSpruceTree01,
        YellowSpruceTree02,

        Grapevine,
        BlueRoofBrickHouse,
        MistyTreeCliff,
        MistyMountains,
        PurpleFlowers,

        EuropeanStiltHouse,
        Woodenplanks,
        ChineseStructurewithLanterns,
        SmallMonsterStatue,
        GrassBridge,

        LavenderBush,
      
        YellowFlowerTree,       
        Tent,       
        StrawYurt,       
        WoodenHouse,

        TallRoofHousesOnGrass,  
       
       
        NightTallGrass,
        HauntedHouse,
        HauntedShrine,
        HeavyFog,
        SpookyTreeline,
      
        RuinBuilding01,
        RuinBuilding02,
      
        GhibliCloud01,
        GhibliCloud02,
        GhibliCloud03,
        SpookyCloud, 
      
        NightTree01,
        NightTree02,
        NightMountain,
      
        /// <summary>
        /// TreasurePile02 is the last object, at 93; a member placed below Count would fall outside
        /// the range Count covers.
        /// </summary>
        TreasurePile01,
        TreasurePile02,

        /// <summary>
        /// Count is 94, the number of object kinds above it.
        /// </summary>
        Count
    }
}
