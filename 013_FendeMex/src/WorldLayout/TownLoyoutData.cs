/*
 * Supplies the fixed list of structures, each paired with a signed number, that make up one town's
 * layout, chosen by the town's name. One static method builds a new array on every call. It first
 * prepares a three-entry fallback, then a switch over the name replaces it with a hand-written
 * array for England1 through England25, and the result is returned unchanged. Nothing is computed,
 * sorted or cached, and no state is kept between calls, so call order does not matter. The numbers
 * are plain literals from -1300 to 1350, and one town may repeat a structure and even a number.
 */
using FendeMex.Game.World.Data;
using FendeMex.Game.World.Town;



namespace FendeMex.WorldLayout
{
    /// <summary>
    /// Has no fields or instance members, only the static lookup below, so callers never need an
    /// instance. With no access modifier it is internal to its assembly.
    /// </summary>
    class TownLoyoutData
    {
        /// <summary>
        /// Gets its result by plain selection. The fallback array stays in place unless a case
        /// below matches, in which case that case's array replaces it. The array initializers run
        /// again on every call, so each call yields a fresh array with freshly constructed entries,
        /// and a caller may reorder or change its copy without affecting later calls. Entries keep
        /// their written order, which is not sorted by the number. Integer literals sit beside 80f,
        /// so the number parameter takes a floating-point value and the integers convert
        /// implicitly.
        /// </summary>
        internal static BuildingData[] GetBuildingDataForThisTown(TownName townname)
        {
            BuildingData[] buildings = new BuildingData[0];

            // Fallback layout of three entries: Belltower at 0, Castle at 100 and Brickhouse02 at
            // -100. The switch has no default section, so any townname that is not one of the
            // listed England cases returns exactly this array. A town added without its own case
            // therefore gets these three entries, not an empty array or an exception.
            buildings = new BuildingData[]
            { 
                new BuildingData(TownStructure.Belltower, 0),
                new BuildingData(TownStructure.Castle, 100),
                new BuildingData(TownStructure.Brickhouse02, -100),
           };

            // Each matching case overwrites buildings wholesale rather than adding to the
            // fallback, so no fallback entry carries into a town unless that town lists it itself.
            // England4, for example, writes its own Belltower at 510 and Brickhouse02 at 900.
            switch (townname)
            {
                // England1 yields 28 entries: four Silhouette entries, three Tree02 at -500, -400
                // and -350, eleven entries from Hut01 at -1000 to Catapult at -90, and ten more.
                // The last ten end with Well01 at 1100 followed by Tree01 at 180, so the written
                // order does not follow the numbers.
                case TownName.England1:

                    // Structures repeat freely, and nothing removes duplicates. Fence appears
                    // twice (-460, -50), Catapult three times (-90, 230, 330) and Hut01 three
                    // times (-1000, 510, 900). The set Silhouette01 -550, Silhouette02 -100,
                    // Silhouette03 600, Silhouette02 300 recurs unchanged in England4, England6,
                    // England14 and England17.
                    buildings = new BuildingData[]
                    {

                        new BuildingData(TownStructure.Silhouette01, -550),
                        new BuildingData(TownStructure.Silhouette02, -100),
                        new BuildingData(TownStructure.Silhouette03, 600),
                        new BuildingData(TownStructure.Silhouette02, 300),



                        new BuildingData(TownStructure.Tree02, -500),
                        new BuildingData(TownStructure.Tree02, -400),
                        new BuildingData(TownStructure.Tree02, -350),

                        new BuildingData(TownStructure.Hut01, -1000),
                        new BuildingData(TownStructure.Hut02, -780),
                        new BuildingData(TownStructure.Hut03, -580),
                        new BuildingData(TownStructure.Fence, -460),
                        new BuildingData(TownStructure.Well01, -410),
                        new BuildingData(TownStructure.Boat, -420),
                        new BuildingData(TownStructure.Lighthouse, -180),
                        new BuildingData(TownStructure.CowLeft, -250),
                        new BuildingData(TownStructure.CowRight, -165),
                        new BuildingData(TownStructure.Fence, -50),
                        new BuildingData(TownStructure.Catapult, -90),

                        new BuildingData(TownStructure.Hut04, 80f),
                        new BuildingData(TownStructure.Catapult, 230),
                        new BuildingData(TownStructure.Catapult, 330),
                        new BuildingData(TownStructure.Hut01, 510),
                        new BuildingData(TownStructure.Boat, 600),
                        new BuildingData(TownStructure.Hut01, 900),
                        new BuildingData(TownStructure.ClothesRack, 700),
                        new BuildingData(TownStructure.CowRight, 800),
                        new BuildingData(TownStructure.Well01, 1100),
                        new BuildingData(TownStructure.Tree01, 180),
                    };

                    // C# forbids falling from one case section into the next, so each section ends
                    // with break. Control then reaches the single return with the array just
                    // assigned.
                    break;

                // England2 yields 30 entries and is the only case that lists GiantTreehouse, at
                // -600. Its numbers run from -1300 (the first Grasshouse03) to 1000 (the last
                // Fence).
                case TownName.England2:

                    // Boat appears three times (-820, -420, 600) and Tree01 twice (650, -380). The
                    // Grasshouse entries sit at -1300 and -1000 (Grasshouse03), -680 and 510
                    // (Grasshouse02) and 80 (Grasshouse01).
                    buildings = new BuildingData[]
                    {
                        new BuildingData(TownStructure.GiantTreehouse, -600),
                        new BuildingData(TownStructure.Silhouette01, -850),
                        new BuildingData(TownStructure.Silhouette02, -700),
                        new BuildingData(TownStructure.Silhouette03, 600),
                        new BuildingData(TownStructure.Silhouette02, 0),

                        new BuildingData(TownStructure.Tree02, -1100),
                        new BuildingData(TownStructure.Tree02, -1000),
                        new BuildingData(TownStructure.Tree02, -850),
                        new BuildingData(TownStructure.Bush01, -1150),

                        new BuildingData(TownStructure.Grasshouse03, -1300),
                        new BuildingData(TownStructure.Grasshouse03, -1000),
                        new BuildingData(TownStructure.Grasshouse02, -680),
                        new BuildingData(TownStructure.Boat, -820),
                        new BuildingData(TownStructure.Fence, -460),

                        new BuildingData(TownStructure.Well02, -410),
                        new BuildingData(TownStructure.Boat, -420),
                        new BuildingData(TownStructure.HorseLeft, -180),
                        new BuildingData(TownStructure.HorseRight, -250),
                        new BuildingData(TownStructure.CowRight, -165),
                        new BuildingData(TownStructure.Fence, -50),
                        new BuildingData(TownStructure.Grasshouse01, 80f),
                        new BuildingData(TownStructure.Catapult, 230),

                        new BuildingData(TownStructure.WindMill, 330),
                        new BuildingData(TownStructure.Grasshouse02, 510),
                        new BuildingData(TownStructure.Boat, 600),
                        new BuildingData(TownStructure.ClothesRack, 700),
                        new BuildingData(TownStructure.HorseRight, 800),
                        new BuildingData(TownStructure.Fence, 1000),
                        new BuildingData(TownStructure.Tree01, 650),
                        new BuildingData(TownStructure.Tree01, -380),
                    };

                    // Compared with England1, this list keeps Fence at -460, Boat at -420,
                    // Catapult at 230 and ClothesRack at 700, but puts Well02 at -410 where
                    // England1 has Well01. The copies are separate literals, so editing one town
                    // never changes another.
                    break;

                // England3 is the largest list here at 43 entries. Its numbers run from CowLeft at
                // -1250 to Well01 at 1100.
                case TownName.England3:

                    // Torch01 appears six times, all at negative numbers: -300, -350, -410, -450,
                    // -250 and -165. CowLeft and CowRight together appear eleven times, seven at
                    // negative numbers and four at positive ones. Castle and HorseLeft share 800,
                    // so two entries in one town can carry the same number.
                    buildings = new BuildingData[]
                    {

                        new BuildingData(TownStructure.Silhouette01, -850),
                        new BuildingData(TownStructure.Silhouette02, -600),
                        new BuildingData(TownStructure.Silhouette03, 800),
                        new BuildingData(TownStructure.Silhouette02, 300),

                        new BuildingData(TownStructure.Tree02, -500),
                        new BuildingData(TownStructure.Tree02, -400),
                        new BuildingData(TownStructure.Tree02, -350),

                        new BuildingData(TownStructure.StiltHouse01, -1000),
                        new BuildingData(TownStructure.Brickhouse04, -850),
                        new BuildingData(TownStructure.Catapult, -780),
                        new BuildingData(TownStructure.StiltHouse02, -580),
                        new BuildingData(TownStructure.Fence, -460),

                        new BuildingData(TownStructure.CowLeft, -1250),
                        new BuildingData(TownStructure.CowLeft, -1200),
                        new BuildingData(TownStructure.CowRight, -765),
                        new BuildingData(TownStructure.CowLeft, -650),
                        new BuildingData(TownStructure.Torch01, -300),
                        new BuildingData(TownStructure.Torch01, -350),
                        new BuildingData(TownStructure.Torch01, -410),
                        new BuildingData(TownStructure.Torch01, -450),
                        new BuildingData(TownStructure.CowRight, -365),
                        new BuildingData(TownStructure.Vikingboat, -420),
                        new BuildingData(TownStructure.Lighthouse, -180),
                        new BuildingData(TownStructure.Torch01, -250),
                        new BuildingData(TownStructure.Torch01, -165),
                        new BuildingData(TownStructure.CowLeft, -250),
                        new BuildingData(TownStructure.Fence, -50),
                        new BuildingData(TownStructure.Catapult, -90),
                        new BuildingData(TownStructure.CowRight, -105),

                        new BuildingData(TownStructure.StiltHouse02, 80f),
                        new BuildingData(TownStructure.WindMill, 230),
                        new BuildingData(TownStructure.Catapult, 330),
                        new BuildingData(TownStructure.Brickhouse04, 510),
                        new BuildingData(TownStructure.CowLeft, 410),
                        new BuildingData(TownStructure.Vikingboat, 600),
                        new BuildingData(TownStructure.StiltHouse02, 900),
                        new BuildingData(TownStructure.Castle, 800),
                        new BuildingData(TownStructure.CowLeft, 700),
                        new BuildingData(TownStructure.CowRight, 720),
                        new BuildingData(TownStructure.CowLeft, 870),
                        new BuildingData(TownStructure.HorseLeft, 800),
                        new BuildingData(TownStructure.Well01, 1100),
                        new BuildingData(TownStructure.Tree01, 180),
                    };

                    // England3 reuses several England1 numbers: Tree02 at -500, -400 and -350,
                    // Fence at -460 and -50, Lighthouse at -180, Catapult at -90, Well01 at 1100
                    // and Tree01 at 180. It puts Vikingboat at -420 where England1 has Boat.
                    break;

                // England4 yields 29 entries. It repeats England1's Silhouette set and its three
                // Tree02 entries at -500, -400 and -350.
                case TownName.England4:

                    // Catapult appears three times (-90, 230, 330). Brickhouse03 (-780, -50) and
                    // Brickhouse04 (-580, 80) each appear twice, and Vikingboat sits at 600 while
                    // Boat sits at -420.
                    buildings = new BuildingData[]
                    {
                        new BuildingData(TownStructure.Silhouette01, -550),
                        new BuildingData(TownStructure.Silhouette02, -100),
                        new BuildingData(TownStructure.Silhouette03, 600),
                        new BuildingData(TownStructure.Silhouette02, 300),

                        new BuildingData(TownStructure.Tree02, -500),
                        new BuildingData(TownStructure.Tree02, -400),
                        new BuildingData(TownStructure.Tree02, -350),

                        new BuildingData(TownStructure.Brickhouse01, -1000),
                        new BuildingData(TownStructure.Brickhouse03, -780),
                        new BuildingData(TownStructure.Brickhouse04, -580),
                        new BuildingData(TownStructure.Fence, -460),
                        new BuildingData(TownStructure.Well01, -410),
                        new BuildingData(TownStructure.Boat, -420),

                        new BuildingData(TownStructure.Bush01, -280),
                        new BuildingData(TownStructure.Lighthouse, -180),
                        new BuildingData(TownStructure.Brickhouse03, -50),
                        new BuildingData(TownStructure.Catapult, -90),
                        new BuildingData(TownStructure.Brickhouse04, 80f),
                        new BuildingData(TownStructure.Catapult, 230),

                        new BuildingData(TownStructure.Catapult, 330),
                        new BuildingData(TownStructure.Belltower, 510),
                        new BuildingData(TownStructure.CowRight, 450),
                        new BuildingData(TownStructure.CowLeft, 565),
                        new BuildingData(TownStructure.Vikingboat, 600),
                        new BuildingData(TownStructure.Brickhouse02, 900),
                        new BuildingData(TownStructure.ClothesRack, 700),
                        new BuildingData(TownStructure.CowRight, 800),
                        new BuildingData(TownStructure.Well01, 1100),
                        new BuildingData(TownStructure.Tree01, 180)
                    };

                    // Many England4 numbers match England1 exactly: Fence -460, Well01 -410, Boat
                    // -420, Lighthouse -180, ClothesRack 700, CowRight 800, Well01 1100 and Tree01
                    // 180.
                    break;

                // England5 yields 22 entries with no Silhouette or Tree02 and is built from wall
                // pieces. WallFlag appears in two runs of three spaced 200 apart: -880, -680, -480
                // and 180, 380, 580. GreatWall sits at -700 and 300, 1000 apart.
                case TownName.England5:
                    // Castle at -200 sits between the two WallCastle entries at -600 and 150. The
                    // first Catapult also sits at -600, and the second at -520.
                    buildings = new BuildingData[]
                    {

                        new BuildingData(TownStructure.WallCastle, -600),
                        new BuildingData(TownStructure.WallCastle, 150),
                        new BuildingData(TownStructure.Castle, -200),

                        new BuildingData(TownStructure.WallFlag, -880),
                        new BuildingData(TownStructure.WallFlag, -680),
                        new BuildingData(TownStructure.WallFlag, -480),
                        
                        new BuildingData(TownStructure.WallFlag, 180),
                        new BuildingData(TownStructure.WallFlag, 380),
                        new BuildingData(TownStructure.WallFlag, 580),
                     
                        new BuildingData(TownStructure.GreatWall, -700),
                        new BuildingData(TownStructure.GreatWall, 300),

                        new BuildingData(TownStructure.Catapult, -600),
                        new BuildingData(TownStructure.Catapult, -520),
                        new BuildingData(TownStructure.Tree01, -300),
                        new BuildingData(TownStructure.Tree01, 180),
                        new BuildingData(TownStructure.Bush02, -800),
                        new BuildingData(TownStructure.Bush02, -650),
                        new BuildingData(TownStructure.Bush02, 500),
                        new BuildingData(TownStructure.Boat, -420),
                        new BuildingData(TownStructure.Boat, 520),
                        new BuildingData(TownStructure.Boat, -120),
                        new BuildingData(TownStructure.Boat, 720),
                    };

                    // Boat appears four times in England5 (-420, 520, -120, 720), more than in any
                    // other case here.
                    break;

                // England6 yields 35 entries. It repeats England1's Silhouette set but keeps a
                // single Tree02 at -550. Of the rest, 23 are PortugalHouse1/2/3 (nine),
                // Talltree01/02/03 (eight) and Smallbrownhouse (six).
                case TownName.England6:
                    // Smallbrownhouse sits at 200, 350, 400, 430, 620 and 700, so it shares 350
                    // with a PortugalHouse1 and 700 with the Fence. PortugalCastle at 80 is the
                    // only entry of that structure in any case.
                    buildings = new BuildingData[]
                    {
                        new BuildingData(TownStructure.Silhouette01, -550),
                        new BuildingData(TownStructure.Silhouette02, -100),
                        new BuildingData(TownStructure.Silhouette03, 600),
                        new BuildingData(TownStructure.Silhouette02, 300),

                        new BuildingData(TownStructure.Tree02, -550),

                        new BuildingData(TownStructure.Well01, -770),
                        new BuildingData(TownStructure.Talltree02, -700),
                        new BuildingData(TownStructure.Talltree03, -600),
                        new BuildingData(TownStructure.PortugalHouse2, -480),
                        new BuildingData(TownStructure.PortugalHouse1, -350),
                        new BuildingData(TownStructure.Talltree01, -420),
                        new BuildingData(TownStructure.Talltree02, -300),
                     
                        new BuildingData(TownStructure.Boat, -620),                     
                        new BuildingData(TownStructure.Bush01, -280),
                        new BuildingData(TownStructure.PortugalHouse3, -180),
                        new BuildingData(TownStructure.PortugalCastle, 80),
                        new BuildingData(TownStructure.PortugalHouse2, -140),
                        new BuildingData(TownStructure.PortugalHouse1, -80),
                        new BuildingData(TownStructure.PortugalHouse2, 310),
                        new BuildingData(TownStructure.PortugalHouse1, 350),
                        new BuildingData(TownStructure.PortugalHouse3, 650),
                        new BuildingData(TownStructure.Boat04, 600),
                        new BuildingData(TownStructure.PortugalHouse2, 900),


                        new BuildingData(TownStructure.Fence, 700),
                        new BuildingData(TownStructure.Talltree02, 400),
                        new BuildingData(TownStructure.Talltree01, 470),
                        new BuildingData(TownStructure.Talltree02, 800),
                        new BuildingData(TownStructure.Talltree01, 860),
                        new BuildingData(TownStructure.Well02, 520),
                        new BuildingData(TownStructure.Smallbrownhouse, 200),
                        new BuildingData(TownStructure.Smallbrownhouse, 350),
                        new BuildingData(TownStructure.Smallbrownhouse, 400),
                        new BuildingData(TownStructure.Smallbrownhouse, 430),
                        new BuildingData(TownStructure.Smallbrownhouse, 620),
                        new BuildingData(TownStructure.Smallbrownhouse, 700),
                    };

                    break;

                // England7 yields 26 entries. Its Silhouette numbers are its own (-50, -450, 800,
                // 200), and Tree02 sits at -500, 400 and -350.
                case TownName.England7:
                    // Fence appears four times (-950, 150, 500, 750) and BarnHouse04 twice (-50,
                    // -800). That BarnHouse04 at -50 shares its number with Silhouette01, and
                    // ClothesRack at 500 shares its number with a Fence.
                    buildings = new BuildingData[]
                    {
                        new BuildingData(TownStructure.Silhouette01, -50),
                        new BuildingData(TownStructure.Silhouette02, -450),
                        new BuildingData(TownStructure.Silhouette03, 800),
                        new BuildingData(TownStructure.Silhouette02, 200),
                        new BuildingData(TownStructure.Tree02, -500),
                        new BuildingData(TownStructure.Tree02, 400),
                        new BuildingData(TownStructure.Tree02, -350),
                        new BuildingData(TownStructure.Fence, -950),

                        new BuildingData(TownStructure.BarnHouse04, -50),
                        new BuildingData(TownStructure.BarnHouse04, -800),
                        new BuildingData(TownStructure.BarnHouse02, -580),
                        new BuildingData(TownStructure.ClothesRack, -400),
                     
                        new BuildingData(TownStructure.Fence, 500),
                        new BuildingData(TownStructure.BarnHouse03, 320),
                        new BuildingData(TownStructure.Well01, -200),
                        new BuildingData(TownStructure.BarnHouse05, -300),
                        new BuildingData(TownStructure.Fence, 150),
                        new BuildingData(TownStructure.Catapult, 80),
                        new BuildingData(TownStructure.Boat, 100),
                        new BuildingData(TownStructure.BarnTower, 650),
                        new BuildingData(TownStructure.Fence, 750),
                        new BuildingData(TownStructure.BarnHouse01, 900),
                        new BuildingData(TownStructure.ClothesRack, 500),
                        new BuildingData(TownStructure.Boat, -650),
                        new BuildingData(TownStructure.WindMill, 1100),
                        new BuildingData(TownStructure.Tree01, 180),

                    };

                    break;

                // England8 yields 13 entries with no Silhouette, Tree, Fence or animal entries. It
                // uses only PalmTree, SandTower, SandWall and Caravan structures, with numbers
                // from -1000 to 800.
                case TownName.England8:
                    // The four PalmTree entries alternate PalmTree02 and PalmTree01 (150, -450,
                    // -1000, 500). SandTower01/02/03 and SandWall01/02 appear once each, and
                    // Caravan03 appears twice (550, 800).
                    buildings = new BuildingData[]
                    {
                        new BuildingData(TownStructure.PalmTree02, 150),
                        new BuildingData(TownStructure.PalmTree01, -450),
                        new BuildingData(TownStructure.PalmTree02, -1000),
                        new BuildingData(TownStructure.PalmTree01, 500),

                        new BuildingData(TownStructure.SandTower02, 415),
                        new BuildingData(TownStructure.SandWall02, 200),
                        new BuildingData(TownStructure.SandTower01, -100),
                        new BuildingData(TownStructure.SandTower03, -550),
                        new BuildingData(TownStructure.SandWall01, -350),

                        new BuildingData(TownStructure.Caravan02, 10),
                        new BuildingData(TownStructure.Caravan03, 550),
                        new BuildingData(TownStructure.Caravan03, 800),
                        new BuildingData(TownStructure.Caravan01, -770),
                    };

                    break;

                // England9 yields 18 entries with only two Silhouette entries (-550, 350).
                // HillHouse01 appears twice (-250, 800), HillHouse02 to HillHouse06 once each, and
                // MountainHouse sits at 100. Silhouette01 and HillHouse04 both sit at -550.
                case TownName.England9:
                    // Torch01 appears four times (-850, 600, -120, 230). Boat02 appears twice
                    // (-400, 500), and this case uses no entry of the separate Boat structure.
                    buildings = new BuildingData[]
                    {

                        new BuildingData(TownStructure.Silhouette01, -550),
                        new BuildingData(TownStructure.Silhouette02, 350),
                        new BuildingData(TownStructure.HillHouse04, -550),
                        new BuildingData(TownStructure.HillHouse05, 650),
                        new BuildingData(TownStructure.HillHouse01, -250),
                        new BuildingData(TownStructure.Catapult, -750),
                        new BuildingData(TownStructure.HillHouse02, -950),
                        new BuildingData(TownStructure.Torch01, -850),
                        new BuildingData(TownStructure.HillHouse03, 450),
                        new BuildingData(TownStructure.Torch01, 600),
                        new BuildingData(TownStructure.HillHouse06, 1100),
                        new BuildingData(TownStructure.HillHouse01, 800),
                        new BuildingData(TownStructure.Well01, 950),
                        new BuildingData(TownStructure.MountainHouse, 100),
                        new BuildingData(TownStructure.Torch01, -120),
                        new BuildingData(TownStructure.Torch01, 230),
                        new BuildingData(TownStructure.Boat02, -400),
                         new BuildingData(TownStructure.Boat02, 500),
                    };

                    break;

                // England10 yields 21 entries around YurtMain at 10. Yurt01 to Yurt05 fill seven
                // entries: Yurt01 -150, Yurt02 -550 and 350, Yurt03 200, Yurt04 500, Yurt05 -720
                // and 670.
                case TownName.England10:
                    // Fence appears three times (-460, -150, 150), so a Fence and Yurt01 share
                    // -150. YurtWagon sits at -350 and 750, and Boat at -420 and 220.
                    buildings = new BuildingData[]
                    {

                        new BuildingData(TownStructure.Silhouette02, -100),
                        new BuildingData(TownStructure.Silhouette03, 600),
                        new BuildingData(TownStructure.YurtMain, 10),
                        new BuildingData(TownStructure.Fence, -460),
                        new BuildingData(TownStructure.Fence, -150),
                        new BuildingData(TownStructure.YurtWagon, -350),
                        new BuildingData(TownStructure.YurtWagon, 750),
                        new BuildingData(TownStructure.CowRight, -400),
                        new BuildingData(TownStructure.Fence, 150),
                        new BuildingData(TownStructure.Yurt01, -150),
                        new BuildingData(TownStructure.Yurt02, -550),
                        new BuildingData(TownStructure.Yurt05, -720),
                        new BuildingData(TownStructure.Yurt03, 200),
                        new BuildingData(TownStructure.Yurt02, 350),
                        new BuildingData(TownStructure.Yurt04, 500),
                        new BuildingData(TownStructure.Yurt05, 670),
                        new BuildingData(TownStructure.Boat, -420),
                        new BuildingData(TownStructure.Boat, 220),                    
                        new BuildingData(TownStructure.Catapult, -450),
                        new BuildingData(TownStructure.CowLeft, -50),
                        new BuildingData(TownStructure.CowRight, 800),



                    };

                    break;

                // England11 yields 23 entries and is the only case using Silhouette06, which
                // appears twice (-200, 150). SmallTreehouse01/02 fill nine entries, and
                // Treehouse01/02/03 fill five more.
                case TownName.England11:
                    // Bush01 sits at -150 and -400, and Bush02 at 180, 200 and 500. Treehouse01 at
                    // 10 lies between SmallTreehouse01 at -20 and Boat02 at 60, and
                    // SmallTreehouse02 at -200 shares its number with a Silhouette06.
                    buildings = new BuildingData[]
                    {
                        new BuildingData(TownStructure.Silhouette06, -200),
                        new BuildingData(TownStructure.Silhouette06, 150),
                        new BuildingData(TownStructure.Bush01, -150),
                        new BuildingData(TownStructure.Bush02, 180),
                        new BuildingData(TownStructure.Bush01, -400),
                        new BuildingData(TownStructure.Bush02, 200),
                        new BuildingData(TownStructure.Bush02, 500),
                        new BuildingData(TownStructure.Treehouse03, -700),
                        new BuildingData(TownStructure.Treehouse02, -280),
                        new BuildingData(TownStructure.Treehouse02, 650),
                        new BuildingData(TownStructure.Treehouse03, 250),
                        new BuildingData(TownStructure.SmallTreehouse01, -20),
                        new BuildingData(TownStructure.SmallTreehouse02, -550),
                        new BuildingData(TownStructure.SmallTreehouse01, -600),
                        new BuildingData(TownStructure.SmallTreehouse02, -850),
                        new BuildingData(TownStructure.Treehouse01, 10),
                        new BuildingData(TownStructure.SmallTreehouse01, 150),
                        new BuildingData(TownStructure.SmallTreehouse02, -200),
                        new BuildingData(TownStructure.SmallTreehouse01, 560),
                        new BuildingData(TownStructure.SmallTreehouse02, 680),                      
                        new BuildingData(TownStructure.SmallTreehouse02, 410),
                        new BuildingData(TownStructure.Boat02, 60),
                        new BuildingData(TownStructure.Boat02, -450),

                    };

                    break;

                // England12 yields 26 entries around Slantedcastle at 0 and is laid out in
                // mirrored pairs. Fence sits at -950 and 950, Talltree02 at -1050 and 1050, and
                // Talltree03 at -1000 and 1000.
                case TownName.England12:
                    // HorseLeft (-520, 980) and HorseRight (-600, 850) appear twice each, and
                    // Orangehouse01 to Orangehouse04 once each (-425, -700, 750, 500). Jetty sits
                    // at -50 next to Boat04 at -150, and Talltree01 at 1300 has no negative
                    // partner.
                    buildings = new BuildingData[]
                    {
                        new BuildingData(TownStructure.Silhouette01, -500),
                        new BuildingData(TownStructure.Silhouette03, 550),
                        new BuildingData(TownStructure.Silhouette02, -450),
                        new BuildingData(TownStructure.Silhouette02, 500),
                        new BuildingData(TownStructure.Orangehouse01, -425),
                        new BuildingData(TownStructure.Talltree02, 650),
                        new BuildingData(TownStructure.Talltree03, 700),
                        new BuildingData(TownStructure.Slantedcastle, 0),
                        new BuildingData(TownStructure.Fence, 950),
                        new BuildingData(TownStructure.Fence, -950),
                        new BuildingData(TownStructure.Well02, -850),
                        new BuildingData(TownStructure.Orangehouse02, -700),
                        new BuildingData(TownStructure.Orangehouse03, 750),
                        new BuildingData(TownStructure.Orangehouse04, 500),
                        new BuildingData(TownStructure.Catapult, 130),
                        new BuildingData(TownStructure.HorseLeft, -520),
                        new BuildingData(TownStructure.HorseRight, -600),
                        new BuildingData(TownStructure.HorseLeft, 980),
                        new BuildingData(TownStructure.HorseRight, 850),
                        new BuildingData(TownStructure.Talltree02, -1050),
                        new BuildingData(TownStructure.Talltree03, -1000),
                        new BuildingData(TownStructure.Talltree02, 1050),
                        new BuildingData(TownStructure.Talltree03, 1000),
                        new BuildingData(TownStructure.Talltree01, 1300),
                        new BuildingData(TownStructure.Jetty, -50),
                        new BuildingData(TownStructure.Boat04, -150),


                    };

                    break;

                // England13 yields 26 entries around Whitecastle at 0. Its Silhouette set matches
                // England1 except that Silhouette03 sits at 400 instead of 600 and the second
                // Silhouette02 at 200 instead of 300.
                case TownName.England13:
                    // Tallredtree02 and Tallredtree03 come in three pairs 50 apart (450/500,
                    // -850/-900, 950/900), with Tallredtree01 alone at 1200. Tree03 sits at 550
                    // and -950, and Tree04 at 700.
                    buildings = new BuildingData[]
                    {

                        new BuildingData(TownStructure.Silhouette01, -550),
                        new BuildingData(TownStructure.Silhouette02, -100),
                        new BuildingData(TownStructure.Silhouette03, 400),
                        new BuildingData(TownStructure.Silhouette02, 200),
                        new BuildingData(TownStructure.Tree03, 550),
                        new BuildingData(TownStructure.Tree04, 700),
                        new BuildingData(TownStructure.Tree03, -950),
                        new BuildingData(TownStructure.Tallredtree02, 450),
                        new BuildingData(TownStructure.Tallredtree03, 500),
                        new BuildingData(TownStructure.Fence, 650),
                        new BuildingData(TownStructure.WindMill, 600),
                        new BuildingData(TownStructure.Whitecastle, 0),
                        new BuildingData(TownStructure.Whitecastlewall, -510),
                        new BuildingData(TownStructure.Pond01, 300),
                        new BuildingData(TownStructure.Tallredtree02, -850),
                        new BuildingData(TownStructure.Tallredtree03, -900),
                        new BuildingData(TownStructure.Whitesmallhouse, -910),
                        new BuildingData(TownStructure.Catapult, -430),
                        new BuildingData(TownStructure.ClothesRack, 800),

                        new BuildingData(TownStructure.CowRight, -720),
                        new BuildingData(TownStructure.HorseRight, -800),
                        new BuildingData(TownStructure.HorseLeft, 980),
                        new BuildingData(TownStructure.CowLeft, 850),
                        new BuildingData(TownStructure.Tallredtree02, 950),
                        new BuildingData(TownStructure.Tallredtree03, 900),
                        new BuildingData(TownStructure.Tallredtree01, 1200),
                    };

                    break;

                // England14 yields 24 entries around Redmainhouse at 150, with Redwidehouse at 900
                // and Redtallhouse at -680. It repeats England1's Silhouette set.
                case TownName.England14:
                    // Torch01 forms two pairs 60 apart, -480/-420 and 425/485, and the torch at
                    // -480 shares its number with the Fence. Fattree01 sits at 650 and -920, and
                    // Fattree02 at 1300. HorseLeft sits at 1200 and -80, and HorseRight at -150.
                    buildings = new BuildingData[]
                    {

                        new BuildingData(TownStructure.Silhouette01, -550),
                        new BuildingData(TownStructure.Silhouette02, -100),
                        new BuildingData(TownStructure.Silhouette03, 600),
                        new BuildingData(TownStructure.Silhouette02, 300),
                        new BuildingData(TownStructure.Talltree02, 550),
                        new BuildingData(TownStructure.Redmainhouse, 150),
                        new BuildingData(TownStructure.Talltree03, 1150),
                        new BuildingData(TownStructure.Talltree01, 950),
                        new BuildingData(TownStructure.Fattree01, 650),
                        new BuildingData(TownStructure.Fattree02, 1300),
                        new BuildingData(TownStructure.Talltree02, -1100),
                        new BuildingData(TownStructure.Talltree03, -1000),
                        new BuildingData(TownStructure.ClothesRack, 1100),
                        new BuildingData(TownStructure.Redwidehouse, 900),
                        new BuildingData(TownStructure.Fence, -480),
                        new BuildingData(TownStructure.Redtallhouse, -680),
                        new BuildingData(TownStructure.Fattree01, -920),
                        new BuildingData(TownStructure.HorseLeft, 1200),
                        new BuildingData(TownStructure.HorseLeft, -80),
                        new BuildingData(TownStructure.HorseRight, -150),
                        new BuildingData(TownStructure.Torch01, -480),
                        new BuildingData(TownStructure.Torch01, -420),
                        new BuildingData(TownStructure.Torch01, 485),
                        new BuildingData(TownStructure.Torch01, 425),
                    };

                    // No two England14 entries of the same structure share a number. Its repeated
                    // structures are Talltree02, Talltree03, Fattree01, HorseLeft and Torch01.
                    break;

                // England15 yields 36 entries, the second-largest list, around Castlewithriver at
                // 0, with numbers spanning -1300 to 1300. It is the only case whose first entry is
                // ClothesRack, at 1000.
                case TownName.England15:
                    // Hay structures fill seven entries: Hay02 at -950 and 980, Hay01 at 1200,
                    // -1200 and -500, and Hay03 at -560 and 480. CowLeft appears four times and
                    // CowRight once. Blueroofhouse02 and Blueroofhouse03 reappear in England21 at
                    // other numbers.
                    buildings = new BuildingData[]
                    {
                        new BuildingData(TownStructure.ClothesRack, 1000),
                        new BuildingData(TownStructure.Silhouette01, -450),
                        new BuildingData(TownStructure.Silhouette03, 600),
                        new BuildingData(TownStructure.Silhouette02, 300),
                        new BuildingData(TownStructure.Hay02, -950),
                        new BuildingData(TownStructure.Hay02, 980),
                        new BuildingData(TownStructure.Talltree02, 700),
                        new BuildingData(TownStructure.Talltree01, -1300),
                        new BuildingData(TownStructure.Bluewatermill, 600),
                        new BuildingData(TownStructure.Tree02, -700),
                        new BuildingData(TownStructure.Tree02, -550),
                        new BuildingData(TownStructure.Fence, -885),
                        new BuildingData(TownStructure.Blueroofhouse01, -800),
                        new BuildingData(TownStructure.Bluewindmill, -650),
                        new BuildingData(TownStructure.Fence, 960),
                        new BuildingData(TownStructure.Blueroofhouse02, -455),
                        new BuildingData(TownStructure.Blueroofhouse03, 900),
                        new BuildingData(TownStructure.Castlewithriver, 0),
                        new BuildingData(TownStructure.Talltree02, 250),
                        new BuildingData(TownStructure.Talltree03, 300),
                        new BuildingData(TownStructure.Bush02, -55),
                        new BuildingData(TownStructure.Well01, 1100),
                        new BuildingData(TownStructure.Tree01, 750),
                        new BuildingData(TownStructure.Talltree02, -1050),
                        new BuildingData(TownStructure.Talltree03, -1000),
                        new BuildingData(TownStructure.Talltree01, 1300),
                        new BuildingData(TownStructure.Hay01, 1200),
                        new BuildingData(TownStructure.Hay01, -1200),
                        new BuildingData(TownStructure.Hay03, -560),
                        new BuildingData(TownStructure.Hay01, -500),
                        new BuildingData(TownStructure.Hay03, 480),
                        new BuildingData(TownStructure.CowLeft, -1125),
                        new BuildingData(TownStructure.CowLeft, 600),
                        new BuildingData(TownStructure.CowLeft, 650),
                        new BuildingData(TownStructure.CowRight, 920),
                        new BuildingData(TownStructure.CowLeft, 1070),
                    };

                    break;

                // England16 yields 19 entries with no Silhouette. StiltHouse03 to StiltHouse08
                // appear once each, beside the StiltHouse01/02 used by England3, and Tree01
                // appears three times (180, -850, 700).
                case TownName.England16:
                    // Boat appears three times (-620, 400, 870) and Well01 twice (-410, 1100).
                    // StiltHouse05 at -50 shares its number with the second Tree02.
                    buildings = new BuildingData[]
                    {

                        new BuildingData(TownStructure.Tree02, -500),
                        new BuildingData(TownStructure.Tree02, -50),
                        new BuildingData(TownStructure.StiltHouse03, 250),
                        new BuildingData(TownStructure.StiltHouse04, -350),
                        new BuildingData(TownStructure.StiltHouse05, -50),
                        new BuildingData(TownStructure.StiltHouse06, 500),
                        new BuildingData(TownStructure.StiltHouse07, -650),
                        new BuildingData(TownStructure.StiltHouse08, 900),
                        new BuildingData(TownStructure.Well01, -410),
                        new BuildingData(TownStructure.Boat, -620),
                        new BuildingData(TownStructure.CowLeft, -500),
                        new BuildingData(TownStructure.CowRight, -105),
                        new BuildingData(TownStructure.Boat, 400),
                        new BuildingData(TownStructure.Boat, 870),
                        new BuildingData(TownStructure.CowRight, 750),

                        new BuildingData(TownStructure.Well01, 1100),
                        new BuildingData(TownStructure.Tree01, 180),
                        new BuildingData(TownStructure.Tree01, -850),
                        new BuildingData(TownStructure.Tree01, 700),
                    };

                    break;

                // England17 yields 25 entries with England1's Silhouette set. LanternHouse01 to
                // LanternHouse06 appear once each between -750 and 770, and Archway at -300
                // appears in no other case.
                case TownName.England17:
                    // Well01 (-450, 200), Boat (-550, 600), CowRight (-150, 800) and Tree01 (250,
                    // 650) each appear twice. Tree02 sits at -600, -400 and -100.
                    buildings = new BuildingData[]
                    {
                        new BuildingData(TownStructure.Silhouette01, -550),
                        new BuildingData(TownStructure.Silhouette02, -100),
                        new BuildingData(TownStructure.Silhouette03, 600),
                        new BuildingData(TownStructure.Silhouette02, 300),

                        new BuildingData(TownStructure.Tree02, -600),
                        new BuildingData(TownStructure.Tree02, -400),
                        new BuildingData(TownStructure.Tree02, -100),
                        new BuildingData(TownStructure.Archway, -300),
                        new BuildingData(TownStructure.LanternHouse01, 30),
                        new BuildingData(TownStructure.LanternHouse03, 300),
                        new BuildingData(TownStructure.LanternHouse02, 500),
                        new BuildingData(TownStructure.LanternHouse04, -600),
                        new BuildingData(TownStructure.LanternHouse05, -750),
                        new BuildingData(TownStructure.LanternHouse06, 770),

                        new BuildingData(TownStructure.Well01, -450),
                        new BuildingData(TownStructure.Boat, -550),
                        new BuildingData(TownStructure.CowLeft, -350),
                        new BuildingData(TownStructure.CowRight, -150),
                        new BuildingData(TownStructure.Fence, -50),
                        new BuildingData(TownStructure.Well01, 200),
                        new BuildingData(TownStructure.Boat, 600),
                        new BuildingData(TownStructure.CowRight, 800),
                        new BuildingData(TownStructure.Catapult, 900),
                        new BuildingData(TownStructure.Tree01, 250),
                        new BuildingData(TownStructure.Tree01, 650),
                    };

                    break;

                // England18 yields 10 entries, the shortest list here, with no Silhouette, Fence
                // or animal entries. It has CastleWithTrees at 50, TowerWithTrees01 and
                // TowerWithTrees02 twice each, four Tallredtree entries and one Catapult at 800.
                case TownName.England18:
                    // The TowerWithTrees entries split evenly by sign: 550 and 450, then -650 and
                    // -350. Tallredtree01 sits at 700 and 920, Tallredtree03 at 150 and
                    // Tallredtree02 at -800.
                    buildings = new BuildingData[]
                    {

                        new BuildingData(TownStructure.CastleWithTrees, 50),
                        new BuildingData(TownStructure.TowerWithTrees02, 550),
                        new BuildingData(TownStructure.TowerWithTrees01, 450),
                        new BuildingData(TownStructure.TowerWithTrees01, -650),
                        new BuildingData(TownStructure.TowerWithTrees02, -350),
                        new BuildingData(TownStructure.Tallredtree01, 700),
                        new BuildingData(TownStructure.Tallredtree01, 920),
                        new BuildingData(TownStructure.Tallredtree03, 150),
                        new BuildingData(TownStructure.Tallredtree02, -800),

                       new BuildingData(TownStructure.Catapult, 800),
                    };

                    break;

                // England19 yields 24 entries and is the only case with Leftriver at -300,
                // Rightriver at 400 and Brownwatermill at 150. Silhouette04 appears at -450 and
                // 570.
                case TownName.England19:
                    // England20 reuses many of these numbers. Talltree03 sits at 950 and -950,
                    // Talltree01 at 925, -985 and 1250, Talltree02 at 750 and 1350, and
                    // Boat02/03/04 at -650, 530 and -350. The largest number in the file, 1350,
                    // appears only here and in England20.
                    buildings = new BuildingData[]
                    {
                        new BuildingData(TownStructure.Silhouette04, -450),
                        new BuildingData(TownStructure.Silhouette04, 570),
                        new BuildingData(TownStructure.Woodenhouse01, -750),
                        
                        new BuildingData(TownStructure.Leftriver, -300),
                        new BuildingData(TownStructure.Rightriver, 400),
                        new BuildingData(TownStructure.Brownwatermill, 150),
                        new BuildingData(TownStructure.Bush01, 0),
                        new BuildingData(TownStructure.Woodenhouse02, 25),
                        new BuildingData(TownStructure.Woodenhouse03, 860),
                        new BuildingData(TownStructure.Talltree03, 950),
                        new BuildingData(TownStructure.Talltree01, 925),
                        new BuildingData(TownStructure.Talltree03, -950),
                        new BuildingData(TownStructure.Talltree01, -985),
                        new BuildingData(TownStructure.Tree02, -800),
                        new BuildingData(TownStructure.Tree02, 600),
                        new BuildingData(TownStructure.Tree02, -650),
                        new BuildingData(TownStructure.Talltree02, 750),
                        new BuildingData(TownStructure.Talltree02, 1350),
                        new BuildingData(TownStructure.Talltree01, 1250),
                        new BuildingData(TownStructure.Jetty, 725),
                        new BuildingData(TownStructure.Boat, 600),
                         new BuildingData(TownStructure.Boat02, -650),
                        new BuildingData(TownStructure.Boat03, 530),
                        new BuildingData(TownStructure.Boat04, -350),

                    };

                    break;

                // England20 yields 25 entries. Silhouette05 sits at the same two numbers, -450 and
                // 570, that England19 uses for Silhouette04, and Silhouette03 sits at 300.
                case TownName.England20:

                    // Five wreck entries appear: Waterwreck01/02 at -350 and 525, and
                    // Shipwreck01/02/03 at 180, -780 and 900. Castlesandtower01 sits at 0 and
                    // Castlesandtower02 at 300, sharing 300 with Silhouette03, and Waterwreck01
                    // shares -350 with Boat04.
                    buildings = new BuildingData[]
                    {
                        new BuildingData(TownStructure.Silhouette05, -450),
                        new BuildingData(TownStructure.Silhouette05, 570),
                        new BuildingData(TownStructure.Silhouette03, 300),
                        new BuildingData(TownStructure.Talltree03, 950),
                        new BuildingData(TownStructure.Talltree01, 925),
                        new BuildingData(TownStructure.Talltree03, -950),
                        new BuildingData(TownStructure.Talltree01, -985),
                        new BuildingData(TownStructure.Fence, 960),
                        new BuildingData(TownStructure.CowRight, -185),
                        new BuildingData(TownStructure.Waterwreck01, -350),
                        new BuildingData(TownStructure.Waterwreck02, 525),
                        new BuildingData(TownStructure.Shipwreck03, 900),
                        new BuildingData(TownStructure.Castlesandtower02, 300),
                        new BuildingData(TownStructure.Fence, -530),
                        new BuildingData(TownStructure.Castlesandtower01, 0),
                        new BuildingData(TownStructure.Talltree02, 750),
                        new BuildingData(TownStructure.Talltree02, 1350),
                        new BuildingData(TownStructure.Talltree01, 1250),
                        new BuildingData(TownStructure.CowLeft, 1150),
                        new BuildingData(TownStructure.CowRight, 1225),
                        new BuildingData(TownStructure.Shipwreck02, -780),
                        new BuildingData(TownStructure.Shipwreck01, 180),
                        new BuildingData(TownStructure.Boat02, -650),
                        new BuildingData(TownStructure.Boat03, 530),
                        new BuildingData(TownStructure.Boat04, -350),
                    };

                    break;

                // England21 yields 25 entries. Blueroofhouse02 to Blueroofhouse06 fill eight
                // entries, and Flowerbush01/02/03 fill six, with Flowerbush03 mirrored at -700 and
                // 700 and Flowerbush02 reaching 1300.
                case TownName.England21:
                    // Fence appears three times (950, -500, 1200), so one Fence shares 1200 with a
                    // Tree06. Tree05 (-750, 550), Tree06 (1200, -200) and Tree07 (1150, 900)
                    // appear twice each.
                    buildings = new BuildingData[]
                    {

                        new BuildingData(TownStructure.Silhouette02, -50),
                        new BuildingData(TownStructure.Silhouette02, 550),
                        new BuildingData(TownStructure.Flowerbush02, 50),
                        new BuildingData(TownStructure.Flowerbush02, 150),
                        new BuildingData(TownStructure.Flowerbush01, -200),
                        new BuildingData(TownStructure.Flowerbush03, 700),
                        new BuildingData(TownStructure.Flowerbush03, -700),
                        new BuildingData(TownStructure.Blueroofhouse04, -30),
                        new BuildingData(TownStructure.Blueroofhouse02, -400),
                        new BuildingData(TownStructure.Blueroofhouse05, 200),
                        new BuildingData(TownStructure.Blueroofhouse06, 420),
                        new BuildingData(TownStructure.Tree05, -750),
                        new BuildingData(TownStructure.Blueroofhouse05, -650),
                        new BuildingData(TownStructure.Flowerbush02, 1300),
                        new BuildingData(TownStructure.Blueroofhouse03, 850),
                        new BuildingData(TownStructure.Fence, 950),
                        new BuildingData(TownStructure.Blueroofhouse06, 1100),
                        new BuildingData(TownStructure.Tree07, 1150),
                        new BuildingData(TownStructure.Tree06, 1200),
                        new BuildingData(TownStructure.Tree06, -200),
                        new BuildingData(TownStructure.Tree05, 550),
                        new BuildingData(TownStructure.Fence, -500),
                        new BuildingData(TownStructure.Fence, 1200),
                        new BuildingData(TownStructure.Tree07, 900),
                        new BuildingData(TownStructure.Blueroofhouse03, 600),
                    };

                    break;

                // England22 yields 23 entries around TeepeeMain at 10, with no Silhouette.
                // Fourteen more entries, Teepee01 to Teepee07, spread from -600 to 670.
                case TownName.England22:
                    // Teepee03 is the most repeated, three times (120, 500, -550). Fattree01
                    // (-570, 650) and Fattree02 (-350, 420) appear twice each, and CowRight sits
                    // at -750 and -300.
                    buildings = new BuildingData[]
                    {
                        new BuildingData(TownStructure.Fattree02, -350),
                        new BuildingData(TownStructure.Fattree01, -570),
                
                        new BuildingData(TownStructure.Teepee06, 280),
                        new BuildingData(TownStructure.Teepee06, -600),
                        new BuildingData(TownStructure.Teepee07, -250),
                        new BuildingData(TownStructure.Teepee07, 580),
                        new BuildingData(TownStructure.TeepeeMain, 10),
                        new BuildingData(TownStructure.Teepee01, -200),
                        new BuildingData(TownStructure.Teepee04, -500),
                        new BuildingData(TownStructure.Teepee02, -50),
                        new BuildingData(TownStructure.Teepee03, 120),
                        new BuildingData(TownStructure.Teepee04, 250),
                        new BuildingData(TownStructure.Teepee05, 350),
                        new BuildingData(TownStructure.Fattree02, 420),
                        new BuildingData(TownStructure.Teepee03, 500),

                        new BuildingData(TownStructure.Fattree01, 650),
                        new BuildingData(TownStructure.Teepee02, 670),
                        new BuildingData(TownStructure.Teepee05, -400),
                        new BuildingData(TownStructure.Teepee03, -550),
                        new BuildingData(TownStructure.CowLeft, 820),
                        new BuildingData(TownStructure.Catapult, -700),
                        new BuildingData(TownStructure.CowRight, -750),
                        new BuildingData(TownStructure.CowRight, -300),
                    };

                    break;

                // England23 yields 21 entries and is the only case using Silhouette07 (250) and
                // Silhouette08 (-300). HayCave01 to HayCave07 appear once each between -550 and
                // 700.
                case TownName.England23:
                    // HayCave07 comes first at 230, so the HayCave entries follow neither name nor
                    // number order. Talltree01 appears three times (-150, 330, 770), and
                    // Talltree02 twice (80, -650).
                    buildings = new BuildingData[]
                    {

                        new BuildingData(TownStructure.Silhouette07, 250),
                        new BuildingData(TownStructure.Silhouette08, -300),
                        new BuildingData(TownStructure.Talltree01, -150),
                        new BuildingData(TownStructure.Talltree01, 330),
                        new BuildingData(TownStructure.Talltree02, 80),
                        new BuildingData(TownStructure.Talltree03, 550),
                        new BuildingData(TownStructure.HayCave07, 230),
                        new BuildingData(TownStructure.HayCave01, 50),
                        new BuildingData(TownStructure.HayCave02, -70),
                        new BuildingData(TownStructure.HayCave04, 420),
                        new BuildingData(TownStructure.HayCave05, -320),
                        new BuildingData(TownStructure.HayCave06, -550),
                        new BuildingData(TownStructure.HayCave03, 700),
                         new BuildingData(TownStructure.Talltree02, -650),
                        new BuildingData(TownStructure.Boat02, 500),
                        new BuildingData(TownStructure.Boat02, -370),
                        new BuildingData(TownStructure.CowRight, 300),
                        new BuildingData(TownStructure.CowLeft, 790),
                        new BuildingData(TownStructure.CowRight, -190),
                        new BuildingData(TownStructure.Well01, 600),
                        new BuildingData(TownStructure.Talltree01, 770),
                    };

                    break;

                // England24 yields 23 entries with Silhouette01 at -400 and 350, and Silhouette02
                // at -150 and 70. SteepRoof01 to SteepRoof06 fill eight entries, with SteepRoof04
                // and SteepRoof05 appearing twice each.
                case TownName.England24:
                    // SteepRoof01 at -150 shares its number with a Silhouette02. CowRight (-350,
                    // 410), CowLeft (-730, 750) and Boat (500, -550) appear twice each, and Well02
                    // sits at -400.
                    buildings = new BuildingData[]
                    {
                        new BuildingData(TownStructure.Silhouette01, -400),
                        new BuildingData(TownStructure.Silhouette02, -150),
                        new BuildingData(TownStructure.Silhouette01, 350),
                        new BuildingData(TownStructure.Silhouette02, 70),
                        new BuildingData(TownStructure.Talltree03, -330),
                        new BuildingData(TownStructure.Talltree02, 470),
                        new BuildingData(TownStructure.Talltree02, 10),
                        new BuildingData(TownStructure.SteepRoof01, -150),
                        new BuildingData(TownStructure.SteepRoof02, 130),
                        new BuildingData(TownStructure.SteepRoof03, 420),
                        new BuildingData(TownStructure.SteepRoof04, 300),
                        new BuildingData(TownStructure.SteepRoof04, -510),
                        new BuildingData(TownStructure.SteepRoof05, -650),
                        new BuildingData(TownStructure.SteepRoof05, 550),
                        new BuildingData(TownStructure.SteepRoof06, 650),
                        new BuildingData(TownStructure.Talltree01, 700),
                        new BuildingData(TownStructure.Well02, -400),
                        new BuildingData(TownStructure.CowRight, -350),
                        new BuildingData(TownStructure.CowLeft, -730),
                        new BuildingData(TownStructure.CowRight, 410),
                        new BuildingData(TownStructure.CowLeft, 750),
                        new BuildingData(TownStructure.Boat, 500),
                        new BuildingData(TownStructure.Boat, -550),
                    };

                    break;

                // England25 yields 23 entries with a single Silhouette09 at 10, used by no other
                // case. Steeple01 to Steeple06 fill nine entries, with Steeple06 mirrored at -500
                // and 500.
                case TownName.England25:
                    // Steeple01 sits at -100 and -900, and Steeple04 at 750 and -700. Tree02
                    // appears three times (-300, 850, -600), Bush01 twice (-500, -620) and
                    // CowRight twice (440, -640).
                    buildings = new BuildingData[]
                    {
                       new BuildingData(TownStructure.Silhouette09, 10),
                        new BuildingData(TownStructure.Bush02, 400),
                        new BuildingData(TownStructure.Bush01, -500),
                        new BuildingData(TownStructure.Tree01, 100),
                        new BuildingData(TownStructure.Tree02, -300),
                        new BuildingData(TownStructure.Tree02, 850),
                        new BuildingData(TownStructure.Well01, 660),
                        new BuildingData(TownStructure.Steeple01, -100),
                        new BuildingData(TownStructure.Steeple01, -900),
                        new BuildingData(TownStructure.Steeple03, 150),
                        new BuildingData(TownStructure.Steeple02, 270),
                        new BuildingData(TownStructure.Steeple06, 500),
                        new BuildingData(TownStructure.Steeple04, 750),
                        new BuildingData(TownStructure.Steeple05, -250),
                        new BuildingData(TownStructure.Steeple06, -500),
                        new BuildingData(TownStructure.Steeple04, -700),
                        new BuildingData(TownStructure.Tree02, -600),
                        new BuildingData(TownStructure.Bush01, -620),
                        new BuildingData(TownStructure.CowRight, 440),
                        new BuildingData(TownStructure.CowRight, -640),
                        new BuildingData(TownStructure.CowLeft, -1050),
                        new BuildingData(TownStructure.Boat, -400),
                        new BuildingData(TownStructure.Boat, 580),
                    };

                    // Any townname other than England1 through England25 skips every section and
                    // leaves the three-entry fallback in buildings.
                    break;
            }

            // Returns whichever array was assigned last, either the matching case's list or the
            // fallback. It is never null here and always holds at least three entries.
            return buildings;
        }
    }
}
