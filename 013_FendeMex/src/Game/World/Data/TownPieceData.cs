/*
 * Maps each TownStructure value to the pixel region of its image on a sprite sheet, given as an
 * XNA Rectangle of X, Y, Width and Height. The whole lookup is one static method built on one
 * switch, so it keeps no state: calls may come in any order and the same input always gives the
 * same rectangle. Only coordinates come back, so the texture these regions are cut from is chosen
 * by the caller.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game;
using FendeMex.Game.World.Data;
using FendeMex.BeachBattle;
using FendeMex.Game.World;

namespace FendeMex.Game.World.Data
{
    /// <summary>
    /// Holds only a static method and no fields, so no instance is needed before calling
    /// GetDrawRectforTownPiece.
    /// </summary>
    class TownPieceData
    {
        #region SPRITE LOCATION Data

        /// <summary>
        /// returns the Rectangle to be pulled off of the sprite sheet.
        /// </summary>
        internal static Rectangle GetDrawRectforTownPiece(TownStructure townstruct)
        {
            // Fallback for a TownStructure value that has no case below: a 1000 by 1000 region
            // from the sheet's top-left corner. Such a value does not throw. It yields this large
            // region instead, so a new enum member added without a matching case here is drawn
            // with this region and not its own sprite.
            Rectangle rectangletouse = new Rectangle(0, 0, 1000, 1000);
            // Each case overwrites the fallback with Rectangle(X, Y, Width, Height) in sheet
            // pixels. Right and Bottom are X+Width and Y+Height and lie just outside the region.
            // Every case ends in break because C# does not let a non-empty case fall through into
            // the next one.
            switch (townstruct) {

                case TownStructure.Castle:
                  // Castle covers columns 963 to 1007 and rows 16 to 42, since 963+45=1008 is its
                  // Right and 16+27=43 is its Bottom. Editing a number here moves or resizes the
                  // cut. A region that reaches past its sprite picks up pixels from whatever sits
                  // next to it on the sheet.
                  rectangletouse = new Rectangle(963, 16, 45, 27);
                    break;
                case TownStructure.Hut01:
                    // Hut01 starts at column 996 with width 28, so its Right is 1024. Many other
                    // entries here also end at 1024, among them Lighthouse, Catapult, Tree01,
                    // Orangehouse01, PortugalCastle and Whitecastle, and no entry reaches further
                    // right.
                    rectangletouse = new Rectangle(996, 0, 28, 15);
                    break;
                case TownStructure.Hut02:
                    // Hut02, Hut03 and Hut04 share the size 21 by 15 on row 0 and step left by 22
                    // columns each (974, 952, 930). That step is one more than the width, so Hut04
                    // ends at Right 951 and Hut03 begins at 952, leaving column 951 outside both
                    // regions.
                    rectangletouse = new Rectangle(974, 0, 21, 15);
                    break;
                case TownStructure.Hut03:
                    rectangletouse = new Rectangle(952, 0, 21, 15);
                    break;
                case TownStructure.Hut04:
                    rectangletouse = new Rectangle(930, 0, 21, 15);
                    break;
                case TownStructure.Lighthouse:
                    rectangletouse = new Rectangle(1009, 16, 15, 33);
                    break;
                case TownStructure.Belltower:
                    rectangletouse = new Rectangle(903, 28, 12, 37);
                    break;
                case TownStructure.CowLeft:
                    // CowLeft and CowRight have the same 6 by 5 size, seven columns apart at 978
                    // and 985. HorseLeft and HorseRight repeat that pattern at 964 and 971, so
                    // within each Left and Right pair only X differs.
                    rectangletouse = new Rectangle(978, 44, 6, 5);
                    break;
                case TownStructure.CowRight:
                    rectangletouse = new Rectangle(985, 44, 6, 5);
                    break;
                case TownStructure.HorseLeft:
                    rectangletouse = new Rectangle(964, 44, 6, 5);
                    break;
                case TownStructure.HorseRight:
                    rectangletouse = new Rectangle(971, 44, 6, 5);
                    break;
                case TownStructure.Fence:
                    rectangletouse = new Rectangle(993, 44, 15, 5);
                    break;
                case TownStructure.Boat:
                    // Boat and Vikingboat both return a 13 by 10 region but at different sheet
                    // positions (998,50 and 975,56), so the two results differ only in X and Y.
                    rectangletouse = new Rectangle(998, 50, 13, 10);
                    break;
                case TownStructure.ClothesRack:
                    rectangletouse = new Rectangle(969, 50, 19, 6);
                    break;
                case TownStructure.Well01:
                    // Well01 and Well02 share column 989 and width 8. Well01 ends at Bottom 58 and
                    // Well02 starts at row 59, one row lower, with a height of 10 instead of 8.
                    rectangletouse = new Rectangle(989, 50, 8, 8);
                    break;
                case TownStructure.Well02:
                    rectangletouse = new Rectangle(989, 59, 8, 10);
                    break;
                case TownStructure.WindMill:
                    rectangletouse = new Rectangle(949, 16, 13, 20);
                    break;
                case TownStructure.Catapult:
                    rectangletouse = new Rectangle(1011, 51, 13, 13);
                    break;
                case TownStructure.Brickhouse01:
                    rectangletouse = new Rectangle(923, 16, 26, 20);
                    break;
                case TownStructure.Brickhouse02:
                    rectangletouse = new Rectangle(917, 37, 27, 20);
                    break;
                case TownStructure.Brickhouse03:
                    rectangletouse = new Rectangle(946, 37, 16, 17);
                    break;
                case TownStructure.Brickhouse04:
                    rectangletouse = new Rectangle(886, 28, 16, 18);
                    break;
                case TownStructure.Grasshouse01:
                    rectangletouse = new Rectangle(898, 0, 31, 11);
                    break;
                case TownStructure.Grasshouse02:
                    rectangletouse = new Rectangle(891, 12, 31, 15);
                    break;
                case TownStructure.Grasshouse03:
                    rectangletouse = new Rectangle(873, 0, 24, 11);
                    break;
                case TownStructure.StiltHouse01:
                    rectangletouse = new Rectangle(939, 57, 17, 14);
                    break;
                case TownStructure.StiltHouse02:
                    rectangletouse = new Rectangle(957, 56, 17, 14);
                    break;
                case TownStructure.Tree01:
                    rectangletouse = new Rectangle(1008, 70, 16, 12);
                    break;
                case TownStructure.Tree02:
                    rectangletouse = new Rectangle(993, 70, 14, 14);
                    break;
                case TownStructure.Bush01:
                    rectangletouse = new Rectangle(976, 67, 13, 5);
                    break;
                case TownStructure.Bush02:
                    rectangletouse = new Rectangle(874, 47, 28, 6);
                    break;
                case TownStructure.Torch01:
                    rectangletouse = new Rectangle(998, 61, 7, 8);
                    break;
                case TownStructure.Vikingboat:
                    rectangletouse = new Rectangle(975, 56, 13, 10);
                    break;
                case TownStructure.Tower01:
                    rectangletouse = new Rectangle(874, 12, 11, 22);
                    break;
                case TownStructure.GiantTreehouse:
                    // At 106 by 74, which is 7844 pixels, GiantTreehouse is the largest region in
                    // this table apart from the fallback. For comparison, Slantedcastle is 92 by
                    // 57, or 5244 pixels.
                    rectangletouse = new Rectangle(766, 0, 106, 74);
                    break;
                case TownStructure.GreatWall:
                    rectangletouse = new Rectangle(935, 118, 89, 14);
                    break;
                case TownStructure.WallFlag:
                    rectangletouse = new Rectangle(982, 73, 10, 11);
                    break;
                case TownStructure.WallCastle:
                    rectangletouse = new Rectangle(849, 75, 74, 44);
                    break;
                case TownStructure.PortugalHouse1:
                    // The three PortugalHouse entries and PortugalCastle sit in a row starting at
                    // row 133, and each begins one column after the previous one's Right. Worked
                    // through: 931+9=940 then 941, 941+9=950 then 951, 951+13=964 then 965, and
                    // 965+59=1024.
                    rectangletouse = new Rectangle(931, 133, 9, 24);
                    break;
                case TownStructure.PortugalHouse2:
                    rectangletouse = new Rectangle(941, 133, 9, 22);
                    break;
                case TownStructure.PortugalHouse3:
                    rectangletouse = new Rectangle(951, 133, 13, 25);
                    break;
                case TownStructure.PortugalCastle:
                    rectangletouse = new Rectangle(965, 133, 59, 30);
                    break;
                case TownStructure.Boat02:
                    rectangletouse = new Rectangle(912, 66, 12, 7);
                    break;
                case TownStructure.Boat03:
                    rectangletouse = new Rectangle(890, 64, 13, 9);
                    break;
                case TownStructure.Boat04:
                    rectangletouse = new Rectangle(883, 54, 20, 9);
                    break;
                case TownStructure.Hay01:
                    rectangletouse = new Rectangle(939, 72, 8, 6);
                    break;
                case TownStructure.Hay02:
                    rectangletouse = new Rectangle(948, 72, 10, 6);
                    break;
                case TownStructure.Hay03:
                    rectangletouse = new Rectangle(959, 73, 15, 5);
                    break;
                case TownStructure.Bush03:
                    // Bush03 has the same 28 by 6 size as Bush02 but sits at 855,201 instead of
                    // 874,47, so the two return regions of equal size from different parts of the
                    // sheet.
                    rectangletouse = new Rectangle(855, 201, 28, 6);
                    break;
                case TownStructure.Tree03:
                    rectangletouse = new Rectangle(871, 187, 12, 13);
                    break;
                case TownStructure.Tree04:
                    rectangletouse = new Rectangle(857, 187, 13, 12);
                    break;
                case TownStructure.Bigtree01:
                    // Bigtree01 and Bigtree02 are both 23 by 27 on row 184. Bigtree01 ends at
                    // Right 907 (884+23) and Bigtree02 begins at 908.
                    rectangletouse = new Rectangle(884, 184, 23, 27);
                    break;
                case TownStructure.Bigtree02:
                    rectangletouse = new Rectangle(908, 184, 23, 27);
                    break;
                case TownStructure.Talltree01:
                    // Each Talltree entry has a Tallredtree twin of the same size: 5 by 17, 7 by
                    // 22 and 6 by 18. For example, Talltree01 and Tallredtree01 share column 826,
                    // with Tallredtree01 starting at row 145, two rows below Talltree01's Bottom
                    // of 144 (127+17).
                    rectangletouse = new Rectangle(826, 127, 5, 17);
                    break;
                case TownStructure.Talltree02:
                    rectangletouse = new Rectangle(818, 127, 7, 22);
                    break;
                case TownStructure.Talltree03:
                    rectangletouse = new Rectangle(811, 127, 6, 18);
                    break;
                case TownStructure.Tallredtree01:
                    rectangletouse = new Rectangle(826, 145, 5, 17);
                    break;
                case TownStructure.Tallredtree02:
                    rectangletouse = new Rectangle(811, 146, 7, 22);
                    break;
                case TownStructure.Tallredtree03:
                    rectangletouse = new Rectangle(819, 150, 6, 18);
                    break;
                case TownStructure.Fattree01:
                    rectangletouse = new Rectangle(868, 153, 19, 16);
                    break;
                case TownStructure.Fattree02:
                    rectangletouse = new Rectangle(858, 170, 19, 16);
                    break;
                case TownStructure.Redtallhouse:
                    rectangletouse = new Rectangle(468, 132, 45, 22);
                    break;
                case TownStructure.Redwidehouse:
                    rectangletouse = new Rectangle(461, 155, 56, 24);
                    break;
                case TownStructure.Redmainhouse:
                    // Redmainhouse is the widest region in the table: 138 columns, from 514 to
                    // 651. It is only 28 rows tall.
                    rectangletouse = new Rectangle(514, 115, 138, 28);
                    break;
                case TownStructure.Whitecastle:
                    rectangletouse = new Rectangle(915, 243, 109, 42);
                    break;
                case TownStructure.Whitecastlewall:
                    rectangletouse = new Rectangle(862, 212, 71, 30);
                    break;
                case TownStructure.Whitesmallhouse:
                    rectangletouse = new Rectangle(760, 105, 12, 9);
                    break;
                case TownStructure.Pond01:
                    rectangletouse = new Rectangle(864, 243, 50, 10);
                    break;
                case TownStructure.Orangehouse01:
                    rectangletouse = new Rectangle(1008, 224, 16, 17);
                    break;
                case TownStructure.Orangehouse02:
                    rectangletouse = new Rectangle(981, 222, 26, 20);
                    break;
                case TownStructure.Orangehouse03:
                    rectangletouse = new Rectangle(964, 223, 16, 18);
                    break;
                case TownStructure.Orangehouse04:
                    rectangletouse = new Rectangle(935, 222, 28, 20);
                    break;
                case TownStructure.Slantedcastle:
                    rectangletouse = new Rectangle(932, 164, 92, 57);
                    break;
                case TownStructure.Bluewatermill:
                    rectangletouse = new Rectangle(878, 172, 31, 11);
                    break;
                case TownStructure.Blueroofhouse01:
                    rectangletouse = new Rectangle(888, 153, 19, 18);
                    break;
                case TownStructure.Blueroofhouse02:
                    rectangletouse = new Rectangle(908, 153, 22, 20);
                    break;
                case TownStructure.Blueroofhouse03:
                    // Blueroofhouse03 is 16 by 9, shorter than Blueroofhouse01 (19 by 18) and
                    // Blueroofhouse02 (22 by 20). The numbered names in this table do not imply a
                    // shared size.
                    rectangletouse = new Rectangle(914, 174, 16, 9);
                    break;
                case TownStructure.Bluewindmill:
                    rectangletouse = new Rectangle(925, 58, 13, 20);
                    break;
                case TownStructure.Castlewithriver:
                    rectangletouse = new Rectangle(832, 120, 98, 32);
                    break;
                case TownStructure.Leftriver:
                    rectangletouse = new Rectangle(782, 75, 66, 22);
                    break;
                case TownStructure.Rightriver:
                    rectangletouse = new Rectangle(801, 98, 47, 16);
                    break;
                case TownStructure.Brownwatermill:
                    rectangletouse = new Rectangle(801, 115, 26, 11);
                    break;
                case TownStructure.Woodenhouse01:
                    rectangletouse = new Rectangle(777, 108, 23, 15);
                    break;
                case TownStructure.Woodenhouse02:
                    rectangletouse = new Rectangle(789, 98, 11, 9);
                    break;
                case TownStructure.Woodenhouse03:
                    rectangletouse = new Rectangle(765, 75, 16, 15);
                    break;
                case TownStructure.Jetty:
                    rectangletouse = new Rectangle(760, 91, 21, 13);
                    break;
                case TownStructure.Waterwreck01:
                    rectangletouse = new Rectangle(620, 0, 56, 29);
                    break;
                case TownStructure.Waterwreck02:
                    rectangletouse = new Rectangle(677, 0, 42, 29);
                    break;
                case TownStructure.Shipwreck01:
                    rectangletouse = new Rectangle(720, 0, 45, 29);
                    break;
                case TownStructure.Shipwreck02:
                    rectangletouse = new Rectangle(644, 30, 38, 17);
                    break;
                case TownStructure.Shipwreck03:
                    rectangletouse = new Rectangle(730, 30, 35, 18);
                    break;
                case TownStructure.Smallbrownhouse:
                    // Smallbrownhouse, at 3 by 4 (12 pixels), is the smallest region in the table.
                    rectangletouse = new Rectangle(690, 45, 3, 4);
                    break;
                case TownStructure.Castlesandtower01:
                    rectangletouse = new Rectangle(694, 30, 35, 20);
                    break;
                case TownStructure.Castlesandtower02:
                    rectangletouse = new Rectangle(683, 30, 10, 14);
                    break;
                case TownStructure.MountainHouse:
                    rectangletouse = new Rectangle(542, 71, 54, 43);
                    break;
                case TownStructure.HillHouse01:
                    rectangletouse = new Rectangle(597, 78, 28, 12);
                    break;
                case TownStructure.HillHouse02:
                    rectangletouse = new Rectangle(626, 83, 29, 12);
                    break;
                case TownStructure.HillHouse03:
                    rectangletouse = new Rectangle(656, 86, 27, 12);
                    break;
                case TownStructure.HillHouse04:
                    rectangletouse = new Rectangle(626, 72, 31, 10);
                    break;
                case TownStructure.HillHouse05:
                    rectangletouse = new Rectangle(663, 79, 16, 6);
                    break;
                case TownStructure.HillHouse06:
                    rectangletouse = new Rectangle(717, 81, 24, 15);
                    break;
                case TownStructure.BarnHouse01:
                    rectangletouse = new Rectangle(597, 91, 28, 23);
                    break;
                case TownStructure.BarnHouse02:
                    rectangletouse = new Rectangle(626, 96, 28, 18);
                    break;
                case TownStructure.BarnHouse03:
                    rectangletouse = new Rectangle(655, 99, 28, 15);
                    break;
                case TownStructure.BarnHouse04:
                    rectangletouse = new Rectangle(684, 98, 19, 16);
                    break;
                case TownStructure.BarnHouse05:
                    rectangletouse = new Rectangle(684, 81, 19, 16);
                    break;
                case TownStructure.BarnTower:
                    rectangletouse = new Rectangle(745, 81, 14, 33);
                    break;
                case TownStructure.StrawHut01:
                    rectangletouse = new Rectangle(717, 97, 27, 17);
                    break;
                case TownStructure.WatchTower:
                    rectangletouse = new Rectangle(704, 82, 12, 32);
                    break;
                case TownStructure.YurtMain:
                    rectangletouse = new Rectangle(615, 30, 17, 13);
                    break;
                case TownStructure.Yurt01:
                    // Yurt01, Yurt02 and Yurt04 all return 15 by 9 regions, while YurtMain (17 by
                    // 13), Yurt03 (17 by 11) and Yurt05 (15 by 10) differ. Yurt01 and Yurt02 sit
                    // on the same row, 115, at columns 727 and 748.
                    rectangletouse = new Rectangle(727, 115, 15, 9);
                    break;
                case TownStructure.Yurt02:
                    rectangletouse = new Rectangle(748, 115, 15, 9);
                    break;
                case TownStructure.Yurt03:
                    rectangletouse = new Rectangle(474, 60, 17, 11);
                    break;
                case TownStructure.Yurt04:
                    rectangletouse = new Rectangle(711, 15, 15, 9);
                    break;
                case TownStructure.Yurt05:
                    rectangletouse = new Rectangle(615, 44, 15, 10);
                    break;
                case TownStructure.YurtWagon:
                    rectangletouse = new Rectangle(604, 64, 21, 13);
                    break;
                case TownStructure.StiltHouse03:
                    rectangletouse = new Rectangle(761, 153, 18, 25);
                    break;
                case TownStructure.StiltHouse04:
                    rectangletouse = new Rectangle(780, 153, 30, 21);
                    break;
                case TownStructure.StiltHouse05:
                    rectangletouse = new Rectangle(759, 179, 44, 22);
                    break;
                case TownStructure.StiltHouse06:
                    rectangletouse = new Rectangle(770, 127, 40, 25);
                    break;
                case TownStructure.StiltHouse07:
                    rectangletouse = new Rectangle(759, 202, 41, 31);
                    break;
                case TownStructure.StiltHouse08:
                    rectangletouse = new Rectangle(811, 169, 43, 24);
                    break;
                case TownStructure.LanternHouse01:
                    rectangletouse = new Rectangle(566, 144, 56, 18);
                    break;
                case TownStructure.LanternHouse02:
                    rectangletouse = new Rectangle(760, 117, 16, 9);
                    break;
                case TownStructure.LanternHouse03:
                    rectangletouse = new Rectangle(566, 163, 23, 12);
                    break;
                case TownStructure.LanternHouse04:
                    rectangletouse = new Rectangle(623, 157, 20, 11);
                    break;
                case TownStructure.LanternHouse05:
                    rectangletouse = new Rectangle(658, 115, 18, 9);
                    break;
                case TownStructure.LanternHouse06:
                    rectangletouse = new Rectangle(590, 163, 22, 12);
                    break;
                case TownStructure.Archway:
                    rectangletouse = new Rectangle(623, 144, 22, 12);
                    break;
                case TownStructure.GrassRoofHouse01:
                    rectangletouse = new Rectangle(518, 144, 47, 12);
                    break;
                case TownStructure.GrassRoofHouse02:
                    rectangletouse = new Rectangle(518, 157, 30, 12);
                    break;
                case TownStructure.GrassRoofHouse03:
                    rectangletouse = new Rectangle(476, 12, 12, 12);
                    break;
                case TownStructure.GrassRoofHouse04:
                    rectangletouse = new Rectangle(549, 157, 16, 12);
                    break;
                case TownStructure.GrassRoofHouse05:
                    rectangletouse = new Rectangle(694, 115, 16, 8);
                    break;
                case TownStructure.GrassRoofHouse06:
                    rectangletouse = new Rectangle(677, 115, 16, 9);
                    break;
                case TownStructure.Fence02:
                    rectangletouse = new Rectangle(836, 163, 15, 3);
                    break;
                case TownStructure.CastleWithTrees:
                    rectangletouse = new Rectangle(781, 234, 76, 37);
                    break;
                case TownStructure.TowerWithTrees01:
                    rectangletouse = new Rectangle(858, 254, 39, 31);
                    break;
                case TownStructure.TowerWithTrees02:
                    rectangletouse = new Rectangle(804, 194, 42, 37);
                    break;
                case TownStructure.TeepeeMain:
                    rectangletouse = new Rectangle(430, 60, 43, 18);
                    break;
                case TownStructure.Teepee01:
                    rectangletouse = new Rectangle(633, 30, 7, 9);
                    break;
                case TownStructure.Teepee02:
                    rectangletouse = new Rectangle(633, 40, 6, 10);
                    break;
                case TownStructure.Teepee03:
                    rectangletouse = new Rectangle(597, 68, 6, 9);
                    break;
                case TownStructure.Teepee04:
                    rectangletouse = new Rectangle(615, 55, 8, 5);
                    break;
                case TownStructure.Teepee05:
                    rectangletouse = new Rectangle(594, 62, 9, 5);
                    break;
                case TownStructure.Teepee06:
                    rectangletouse = new Rectangle(492, 67, 26, 11);
                    break;
                case TownStructure.Teepee07:
                    rectangletouse = new Rectangle(489, 79, 19, 12);
                    break;
                case TownStructure.Treehouse01:
                    // Treehouse01, Treehouse02 and Treehouse03 sit side by side from column 781,
                    // each starting one column after the previous Right: 781+47=828 then 829, and
                    // 829+30=859 then 860. Treehouse01 starts at row 272, while the other two
                    // start at row 286.
                    rectangletouse = new Rectangle(781, 272, 47, 62);
                    break;
                case TownStructure.Treehouse02:
                    rectangletouse = new Rectangle(829, 286, 30, 49);
                    break;
                case TownStructure.Treehouse03:
                    rectangletouse = new Rectangle(860, 286, 31, 42);
                    break;
                case TownStructure.SmallTreehouse01:
                    rectangletouse = new Rectangle(624, 55, 7, 8);
                    break;
                case TownStructure.SmallTreehouse02:
                    rectangletouse = new Rectangle(626, 65, 5, 6);
                    break;
                case TownStructure.Flowerbush01:
                    rectangletouse = new Rectangle(492, 60, 18, 6);
                    break;
                case TownStructure.Flowerbush02:
                    rectangletouse = new Rectangle(528, 60, 49, 3);
                    break;
                case TownStructure.Flowerbush03:
                    rectangletouse = new Rectangle(537, 64, 40, 5);
                    break;
                case TownStructure.Blueroofhouse04:
                    // Blueroofhouse04, Blueroofhouse05 and Blueroofhouse06 share row 96 and height
                    // 20, followed by Tree05. Worked through: 379+25=404 then 405, 405+16=421 then
                    // 422, and 422+28=450 then Tree05 at 451.
                    rectangletouse = new Rectangle(379, 96, 25, 20);
                    break;
                case TownStructure.Blueroofhouse05:
                    rectangletouse = new Rectangle(405, 96, 16, 20);
                    break;
                case TownStructure.Blueroofhouse06:
                    rectangletouse = new Rectangle(422, 96, 28, 20);
                    break;
                case TownStructure.Tree05:
                    rectangletouse = new Rectangle(451, 96, 7, 22);
                    break;
                case TownStructure.Tree06:
                    rectangletouse = new Rectangle(459, 101, 5, 17);
                    break;
                case TownStructure.Tree07:
                    rectangletouse = new Rectangle(608, 11, 6, 18);
                    break;
                case TownStructure.PalmTree01:
                    rectangletouse = new Rectangle(586, 0, 21, 29);
                    break;
                case TownStructure.PalmTree02:
                    rectangletouse = new Rectangle(509, 89, 17, 25);
                    break;
                case TownStructure.SandTower01:
                    rectangletouse = new Rectangle(527, 79, 14, 35);
                    break;
                case TownStructure.SandTower02:
                    rectangletouse = new Rectangle(847, 208, 10, 24);
                    break;
                case TownStructure.SandTower03:
                    rectangletouse = new Rectangle(761, 132, 8, 20);
                    break;
                case TownStructure.SandWall01:
                    rectangletouse = new Rectangle(965, 322, 59, 27);
                    break;
                case TownStructure.SandWall02:
                    rectangletouse = new Rectangle(781, 336, 49, 18);
                    break;
                case TownStructure.Caravan01:
                    rectangletouse = new Rectangle(578, 60, 15, 10);
                    break;
                case TownStructure.Caravan02:
                    rectangletouse = new Rectangle(838, 153, 13, 9);
                    break;
                case TownStructure.Caravan03:
                    rectangletouse = new Rectangle(854, 153, 13, 9);
                    break;
                case TownStructure.HayCave01:
                    rectangletouse = new Rectangle(829, 272, 21, 9);
                    break;
                case TownStructure.HayCave02:
                    // HayCave02, HayCave03 and SteepRoof04 stack in column 898 with width 14.
                    // HayCave02 ends at Bottom 259 and HayCave03 starts at 260. HayCave03 ends at
                    // Bottom 264 and SteepRoof04 starts at 265.
                    rectangletouse = new Rectangle(898, 254, 14, 5);
                    break;
                case TownStructure.HayCave03:
                    rectangletouse = new Rectangle(898, 260, 14, 4);
                    break;
                case TownStructure.HayCave04:
                    rectangletouse = new Rectangle(593, 176, 18, 6);
                    break;
                case TownStructure.HayCave05:
                    rectangletouse = new Rectangle(593, 183, 18, 6);
                    break;
                case TownStructure.HayCave06:
                    rectangletouse = new Rectangle(613, 169, 18, 8);
                    break;
                case TownStructure.HayCave07:
                    rectangletouse = new Rectangle(612, 178, 20, 5);
                    break;
                case TownStructure.SteepRoof01:
                    rectangletouse = new Rectangle(831, 336, 38, 16);
                    break;
                case TownStructure.SteepRoof02:
                    // SteepRoof02 and SteepRoof03 are both 14 by 10 in column 870. SteepRoof02
                    // ends at Bottom 339 and SteepRoof03 starts at row 340.
                    rectangletouse = new Rectangle(870, 329, 14, 10);
                    break;
                case TownStructure.SteepRoof03:
                    rectangletouse = new Rectangle(870, 340, 14, 10);
                    break;
                case TownStructure.SteepRoof04:
                    rectangletouse = new Rectangle(898, 265, 14, 10);
                    break;
                case TownStructure.SteepRoof05:
                    rectangletouse = new Rectangle(892, 286, 10, 13);
                    break;
                case TownStructure.SteepRoof06:
                    rectangletouse = new Rectangle(892, 300, 9, 11);
                    break;
                case TownStructure.Steeple01:
                    rectangletouse = new Rectangle(942, 322, 22, 29);
                    break;
                case TownStructure.Steeple02:
                    rectangletouse = new Rectangle(912, 322, 25, 27);
                    break;
                case TownStructure.Steeple03:
                    rectangletouse = new Rectangle(897, 327, 11, 28);
                    break;
                case TownStructure.Steeple04:
                    rectangletouse = new Rectangle(885, 329, 11, 21);
                    break;
                case TownStructure.Steeple05:
                    rectangletouse = new Rectangle(633, 169, 11, 20);
                    break;
                case TownStructure.Steeple06:
                    rectangletouse = new Rectangle(487, 95, 21, 23);
                    break;
                case TownStructure.Silhouette01:
                    // Silhouette01, Silhouette02 and Silhouette03 stack on rows 85, 94 and 105,
                    // each ending at Right 1024. Each starts one row after the previous Bottom
                    // (85+8=93, 94+10=104), and GreatWall follows at row 118, after Silhouette03's
                    // Bottom of 117.
                    rectangletouse = new Rectangle(924, 85, 100, 8);
                    break;
                case TownStructure.Silhouette02:
                    rectangletouse = new Rectangle(930, 94, 94, 10);
                    break;
                case TownStructure.Silhouette03:
                    rectangletouse = new Rectangle(928, 105, 96, 12);
                    break;
                case TownStructure.Silhouette04:
                    rectangletouse = new Rectangle(680, 69, 84, 11);
                    break;
                case TownStructure.Silhouette05:
                    rectangletouse = new Rectangle(632, 51, 133, 17);
                    break;
                case TownStructure.Silhouette06:
                    rectangletouse = new Rectangle(906, 286, 118, 35);
                    break;
                case TownStructure.Silhouette07:
                    // Silhouette07 and Silhouette08 use column 240, the lowest X in the table
                    // apart from the fallback. Both are 44 by 7, and Silhouette08 starts at row
                    // 69, one row past Silhouette07's Bottom of 68.
                    rectangletouse = new Rectangle(240, 61, 44, 7);
                    break;
                case TownStructure.Silhouette08:
                    rectangletouse = new Rectangle(240, 69, 44, 7);
                    break;
                case TownStructure.Silhouette09:
                    // Silhouette09 reaches down to Bottom 635 (609+26), the deepest region in the
                    // table.
                    rectangletouse = new Rectangle(898, 609, 114, 26);
                    break;
            }
            // Rectangle is a struct, so the caller gets its own copy. Changing the returned value,
            // for example by offsetting it, does not affect what later calls return, because each
            // call builds its rectangle anew.
            return rectangletouse;
        }

        #endregion
    }
}
