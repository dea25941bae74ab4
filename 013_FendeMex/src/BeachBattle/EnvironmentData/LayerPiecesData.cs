/*
 * Maps battlefield edge, ground and layer-piece enum values to fixed Rectangle regions (x, y,
 * width, height), and adjusts the caller's draw origin and texture choice through ref parameters.
 * Each of the three static methods is a single switch lookup. The only state they share is
 * Game1.Rnd, which a few cases draw from, so those values give different results from call to call
 * and consume numbers from the shared generator. A case overwrites the texture argument only when
 * it names a texture, so callers must pass their default texture in. Values without a case get a
 * 1000 by 1000 rectangle at the origin.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.BeachBattle.EnvironmentData
{
	/// <summary>
	/// Holds no instance state, and all three lookups are static, so callers never need an
	/// instance.
	/// </summary>
	internal class LayerPiecesData
	{
		public LayerPiecesData ()
		{

		}

		/// <summary>
		/// Returns the top-edge strip for a battlefield and writes only DrawOrigin.Y, never X. An
		/// unlisted value leaves both ref arguments exactly as passed and returns the fallback
		/// region.
		/// </summary>
		internal static Rectangle GetBattleFieldTopEdgeType(BattleFieldTopEdgeType battleFieldTopEdgeType
			                                                 , ref Vector2 DrawOrigin
			                                                 , ref TEXTUREToDrawWith texturetouse) {// now returns a rect instead

			// Fallback for values without a case: a 1000 by 1000 region, far larger than any
			// listed strip.
			Rectangle returnrect = new Rectangle (0, 0, 1000, 1000);

			switch (battleFieldTopEdgeType) {

			case BattleFieldTopEdgeType.Grass:
				returnrect = new Rectangle (174, 31, 112, 11);
				// Every matched edge sets the same origin Y of 4, whatever the strip height: 11
				// for the grass strips, 9 for DullGrass and PVP_Rad.
				DrawOrigin.Y = 4;
				break;
			case BattleFieldTopEdgeType.YellowGrass:
				returnrect = new Rectangle (286, 133, 128, 11);
				DrawOrigin.Y = 4;//readjust offset
				break;
            case BattleFieldTopEdgeType.DullGrass:
                returnrect = new Rectangle(724, 282, 235, 9);
                DrawOrigin.Y = 4;
                // Only DullGrass switches texture. The other edges keep whatever texture value the
                // caller passed in.
                texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				break;
            case BattleFieldTopEdgeType.PVP_Rad:
                returnrect = new Rectangle(364, 60, 64, 9);
                DrawOrigin.Y = 4;
                break;
			}

			return returnrect;
		}

		/// <summary>
		/// Returns the ground tile for a battlefield. Unlike the other two lookups it never touches
		/// a draw origin and only sometimes changes the texture.
		/// </summary>
		internal static Rectangle GetrectForGroundType(BattleFieldGroundType battlefieldgroundtype
			                                             , ref TEXTUREToDrawWith texturetouse){// now returns a rect instead)

			// An unlisted ground type returns this 1000 by 1000 region and leaves texturetouse
			// unchanged.
			Rectangle returnrect = new Rectangle(0,0,1000,1000);
			switch (battlefieldgroundtype) {
			case BattleFieldGroundType.MudGround:
				// MudGround, MossyGround and PVP_Raid set no texture, so their coordinates are
				// read against the caller's incoming texture.
				returnrect = new Rectangle (289, 31, 64, 19);
				break;

			case BattleFieldGroundType.MossyGround:
				returnrect = new Rectangle (174, 67, 64, 19);
				break;

            case BattleFieldGroundType.DullSandyGround:
                returnrect = new Rectangle(959, 282, 64, 19);
                texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
                break;

            case BattleFieldGroundType.StiltsGround:
                // The final Y is 66: 62 + 3 here, plus 1 on the next line. The width of 112
                // differs from the 64 used by most other ground tiles.
                returnrect = new Rectangle(0, 62+3, 112, 19);
                returnrect.Y += 1;
                texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
                break;

            case BattleFieldGroundType.SandyGround:
                returnrect = new Rectangle(340, 62 + 3, 64, 19);
                texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
                break;

            case BattleFieldGroundType.GrayBrickGround:// so our rand is here
                // Next(0, 2) yields 0 or 1, choosing one of two 32-pixel-wide tiles on each call.
                // Repeated calls for neighbouring tiles therefore mix the two, and each call
                // consumes a value from the shared generator.
                int rand = Game1.Rnd.Next(0, 2);
                returnrect = new Rectangle(959, 721, 32, 19);
                if (rand == 0)
                {
                    // rand 0 picks x 959 and rand 1 picks x 992, both at y 720. 959 + 32 = 991, so
                    // the two tiles sit side by side with a one-pixel gap.
                    returnrect = new Rectangle(959, 720, 32, 19);
                }
                else
                {
                    returnrect = new Rectangle(992, 720, 32, 19);
                }
                // Set after the branch, so both brick variants come from Tex_VikingIslands3.
                texturetouse = TEXTUREToDrawWith.Tex_VikingIslands3;
                break;

            case BattleFieldGroundType.PVP_Raid:
                returnrect = new Rectangle(174, 47, 64, 19);

                break;
			}

			return returnrect;
		}

		
		
		//---- gets a rectangle from the asset
		internal static Rectangle GetRectForLayerPiece( BeachLayerOneObjecttype beachobject
			                                          , ref Vector2 DrawOrigin
			                                          , ref TEXTUREToDrawWith texturetouse) {

			// Starts from the fallback region. For an unlisted object this region is returned, and
			// because doYoffset stays true, DrawOrigin.Y becomes 1000 - 2 = 998.
			Rectangle returnrect = new Rectangle (0, 0, 1000, 1000);
			// by default we will do a yOffset
			bool doYoffset = true;
			// Every case assigns the rectangle, and some also set the texture. Cases that clear
			// doYoffset write their own DrawOrigin.Y; all other cases get Height - 2 from the step
			// after the switch.
			switch (beachobject) {

			    // Cases with no texture line, like this one, keep the caller's texture. Tree01 is
			    // 86 tall, so the shared step sets origin Y to 84.
			    case BeachLayerOneObjecttype.Tree01:
				    returnrect = new Rectangle (0, 0, 80, 86);
				    break;
			    case BeachLayerOneObjecttype.Tree02:
				    returnrect = new Rectangle (82, 0, 91, 75);
				    break;
			    case BeachLayerOneObjecttype.Crates:
				    returnrect = new Rectangle (173, 0, 33, 26);
				    break;

			    case BeachLayerOneObjecttype.Plants:
				    returnrect = new Rectangle (207, 0, 240, 30);
				    break;

			case BeachLayerOneObjecttype.Mountains:
				returnrect = new Rectangle (129, 921 , 591, 87);
				break;


			case BeachLayerOneObjecttype.RockyMountains:
				returnrect = new Rectangle (0, 564 , 256, 53);
				break;

			    case BeachLayerOneObjecttype.TallGrass:
				    returnrect = new Rectangle (0, 132, 256, 13);
				    break;

			    case BeachLayerOneObjecttype.Ruins01:
				    returnrect = new Rectangle (0, 146, 40, 28);
				    break;
			    case BeachLayerOneObjecttype.Ruins02:
				    returnrect = new Rectangle (41, 146, 41, 23);
				    break;

			    case BeachLayerOneObjecttype.Statue:
				    // Several entries add 1 inline to a coordinate, shifting the region by one
				    // pixel. Here the effective Y is 170; Barrel, Rock01 and Hay01 shift Y the
				    // same way, and Hay02 shifts X.
				    returnrect = new Rectangle (48, 169+1, 31, 91);
				    break;

			    case BeachLayerOneObjecttype.Barrel:
				    returnrect = new Rectangle (240, 42+1, 16, 17);
				    break;
			    case BeachLayerOneObjecttype.BarrelwithSack:
				    returnrect = new Rectangle (257, 42+1, 27, 17);
				    break;
			    case BeachLayerOneObjecttype.Deadtree:
				    returnrect = new Rectangle (0, 175, 47, 79);
				    break;

    

			    case BeachLayerOneObjecttype.Rock01:
				    returnrect = new Rectangle (285, 56+1, 30, 29);
				    break;

			    case BeachLayerOneObjecttype.Rock02:
				    returnrect = new Rectangle (257, 132, 26, 13);
				    break;

    

			    case BeachLayerOneObjecttype.Hay01:
				    returnrect = new Rectangle (448, 3+1, 42, 26);
				    break;
			    case BeachLayerOneObjecttype.Hay02:
				    returnrect = new Rectangle (490+1, 0, 26, 16);
				    break;

			    case BeachLayerOneObjecttype.BigCowLeft:
				    returnrect = new Rectangle (552, 0, 33, 23);
				    break;
			    case BeachLayerOneObjecttype.BigCowRight:
				    // BigCowRight starts at x 518 and BigCowLeft at 552. 518 + 33 = 551, so the
				    // two 33-wide frames are adjacent with a one-pixel gap.
				    returnrect = new Rectangle (518, 0, 33, 23);//518+33
				    break;

			    case BeachLayerOneObjecttype.BabyCowLeft:
				    returnrect = new Rectangle (416, 131+1, 16, 11);
				    break;
			    case BeachLayerOneObjecttype.BabyCowRight:
				    returnrect = new Rectangle (433, 131+1, 16, 11);
				    break;

			    case BeachLayerOneObjecttype.WheatGrass:
				    returnrect = new Rectangle (0, 267, 250, 21);
				    break;

			    case BeachLayerOneObjecttype.SkullOnStick:
				    // Next(0, 6) returns 0 to 5. Values 0 to 4 have explicit branches and 5 falls
				    // to the final else. Heights range from 22 to 32, so the shared step gives
				    // origin Y between 20 and 30.
				    int rand = Game1.Rnd.Next(0, 6);
				    returnrect = new Rectangle (385, 236, 11, 22);
				    if (rand == 0) {
					    returnrect = new Rectangle (385, 236, 11, 22);
				    }else if (rand == 1) {
					    returnrect = new Rectangle (397, 229, 11, 29);
				    }else if (rand == 2) {
					    returnrect = new Rectangle (409, 234, 11, 24);
				    }else if (rand == 3) {
					    returnrect = new Rectangle (421, 231, 13, 27);
				    }else if (rand == 4) {
					    returnrect = new Rectangle (435, 234, 11, 24);
				    }else {
					    returnrect = new Rectangle (447, 226, 20, 32);
				    }
			    

				break;

			    case BeachLayerOneObjecttype.FernsInBackground:
				    returnrect = new Rectangle (251, 267, 250, 31);
				    break;

			    case BeachLayerOneObjecttype.RockyRocks:
				    returnrect = new Rectangle (129, 688, 378, 63);
				    break;
 
			    case BeachLayerOneObjecttype.SpikeyBarrier:
				    returnrect = new Rectangle (259, 297, 35, 26);
				    break;

			    case BeachLayerOneObjecttype.CastleGate:
				    returnrect = new Rectangle (653, 125, 41, 108);
				    break;

			    case BeachLayerOneObjecttype.CastleWall:
				    returnrect = new Rectangle (695, 125, 63, 108);
				    break;

			    case BeachLayerOneObjecttype.Plateau:
				    returnrect = new Rectangle (555, 613, 305, 84);
				    // Clearing the flag is required here. Otherwise the step after the switch
				    // would replace the origin set next (84 - 10 = 74) with 84 - 2 = 82.
				    doYoffset = false;
				    DrawOrigin.Y = (returnrect.Height - 10);
				    break;

			    case BeachLayerOneObjecttype.Catapult:
				    // The inline subtractions give an effective top-left of (952, 703).
				    returnrect = new Rectangle (953 - 1, 704 - 1, 59, 49);
				    break;

			    case BeachLayerOneObjecttype.RuinBuilding01:
				    returnrect = new Rectangle (867, 677, 84, 75);
				    break;
			    case BeachLayerOneObjecttype.RuinBuilding02:
				    returnrect = new Rectangle (875, 753, 118, 87);
				    break;

			    case BeachLayerOneObjecttype.GiantTree:
				    returnrect = new Rectangle (711, 0, 313, 281);
				    // Once a case switches texture, its coordinates refer to Tex_VikingIslands2
				    // rather than the texture the caller passed in.
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.FurtherPlateau:
				    // Same region and origin as Plateau (Y = 74); the two differ only by enum
				    // value in this method.
				    returnrect = new Rectangle (555, 613, 305, 84);
				    doYoffset = false;
				    DrawOrigin.Y = (returnrect.Height - 10);
				    break;

			    case BeachLayerOneObjecttype.LittleHill:
				    returnrect = new Rectangle (523, 0, 187, 157);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.Orangebuilding:
				    returnrect = new Rectangle (522, 158, 188, 91);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.Boats:
				    returnrect = new Rectangle (426, 0, 96, 43);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    doYoffset = false;
				    // Origin Y is 43 - 8 = 35, six rows higher than the default Height - 2 would
				    // give.
				    DrawOrigin.Y = (returnrect.Height - 8);
				    break;

			    case BeachLayerOneObjecttype.BrokenShip:
				    returnrect = new Rectangle (793, 292, 164, 79);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.SpruceTree01:
				    returnrect = new Rectangle (752, 292, 40, 91);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.SpruceTree02:
				    returnrect = new Rectangle (711, 292, 40, 81);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.BrokenWood:
				    returnrect = new Rectangle (941, 372, 39, 26);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.BrickRuins:
				    returnrect = new Rectangle (981, 304, 43, 108);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.BrownTreesHill:
				    returnrect = new Rectangle (80, 226, 304, 40);
				    break;

			    case BeachLayerOneObjecttype.StrawHuts:
				    returnrect = new Rectangle (0, 85, 312, 103);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.SandHills:
				    returnrect = new Rectangle (447, 720, 340, 21);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.DesertBuilding: 
				    returnrect = new Rectangle (536, 250, 174, 77);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.DesertMountain:
				    returnrect = new Rectangle (485, 601, 535, 118);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.CoconutTree01:
				    returnrect = new Rectangle (412, 44, 60, 68);
				    doYoffset = false;
				    // 68 - 2 = 66, the same value the default step would produce. Here the case
				    // sets it directly, with the flag cleared.
				    DrawOrigin.Y = (returnrect.Height - 2);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.CoconutTree02:
				    returnrect = new Rectangle (473, 44, 49, 53);
				    doYoffset = false;
				    DrawOrigin.Y = (returnrect.Height - 2);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.Logfence:
				    returnrect = new Rectangle (894, 372, 46, 28);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.Windmill:
				    returnrect = new Rectangle (852, 438, 131, 155);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.Camel:
				    returnrect = new Rectangle (829, 372, 64, 24);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.BigPot:
				    returnrect = new Rectangle (959, 302, 21, 27);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.SmallPot:
				    returnrect = new Rectangle (963, 330, 17, 16);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.Cactus:
				    returnrect = new Rectangle (755, 384, 36, 49);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.FarCactus01:
				    returnrect = new Rectangle (804, 372, 14, 20);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.FarCactus02:
				    returnrect = new Rectangle (819, 375, 9, 17);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.CarpetRack:
				    returnrect = new Rectangle (792, 397, 100, 40);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;


			    case BeachLayerOneObjecttype.ChinaMountains:
				    returnrect = new Rectangle (476, 234, 305, 121);
				    doYoffset = false;
				    // 121 - 10 = 111. ChinaMountainsFront below gives 87 - 10 = 77 by the same
				    // rule.
				    DrawOrigin.Y = returnrect.Height - 10;
				    break;

			    case BeachLayerOneObjecttype.ChinaMountainsFront:
				    returnrect = new Rectangle (549, 698, 317, 87);
				    doYoffset = false;
				    DrawOrigin.Y = returnrect.Height - 10;
				    break;

			    case BeachLayerOneObjecttype.Redtree01:
				    returnrect = new Rectangle (538, 328, 80, 86);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.Redtree02:
				    returnrect = new Rectangle (619, 328, 91, 75);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.YellowSpruceTree01:
				    returnrect = new Rectangle (811, 438, 40, 81);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.YellowSpruceTree02:
				    returnrect = new Rectangle (497, 328, 40, 91);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;


			    case BeachLayerOneObjecttype.Grapevine:
				    returnrect = new Rectangle (313, 85, 98, 31);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.BlueRoofBrickHouse:
				    returnrect = new Rectangle (788, 722, 73, 41);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;




			    case BeachLayerOneObjecttype.MistyTreeCliff:
				    returnrect = new Rectangle (0, 618, 464, 60);
				    doYoffset = false;
				    DrawOrigin.Y = returnrect.Height - 10;
				    break;
			    case BeachLayerOneObjecttype.MistyMountains:
				    returnrect = new Rectangle (510, 475, 493, 120);
				    doYoffset = false;
				    DrawOrigin.Y = returnrect.Height - 10;
				    break;

			    case BeachLayerOneObjecttype.PurpleFlowers:
				    returnrect = new Rectangle (910, 1016, 61, 8);
				    doYoffset = false;
				    // Origin Y is 8 + 3 = 11, larger than the 8-pixel height, so the origin lies 3
				    // pixels past the region's bottom edge.
				    DrawOrigin.Y = returnrect.Height + 3;
				    break;
			    case BeachLayerOneObjecttype.EuropeanStiltHouse:
				    returnrect = new Rectangle (648, 438, 162, 162);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.Woodenplanks:
				    returnrect = new Rectangle (713, 742, 74, 11);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.ChineseStructurewithLanterns:
				    returnrect = new Rectangle (313, 117, 184, 83);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;


			    case BeachLayerOneObjecttype.SmallMonsterStatue:
				    returnrect = new Rectangle (378, 0, 15, 25);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;


			    case BeachLayerOneObjecttype.GrassBridge:
				    returnrect = new Rectangle (579, 861, 172, 55);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;


			    case BeachLayerOneObjecttype.LavenderBush:
				    returnrect = new Rectangle (752, 894, 272, 24);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.YellowFlowerTree:
				    returnrect = new Rectangle (579, 917, 52, 79);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;



			    // Tent, NightTallGrass and the haunted, fog and spooky pieces use
			    // Tex_VikingIslands3. The other houses in this group use Tex_VikingIslands2.
			    case BeachLayerOneObjecttype.Tent:
				    returnrect = new Rectangle (540, 696, 246, 146);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands3;
				    break;
			    case BeachLayerOneObjecttype.StrawYurt:
				    returnrect = new Rectangle (0, 189, 98, 57);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;
			    case BeachLayerOneObjecttype.WoodenHouse:
				    returnrect = new Rectangle (903, 720, 117, 76);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.TallRoofHousesOnGrass:
				    returnrect = new Rectangle (199, 669, 247, 72);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
				    break;

			    case BeachLayerOneObjecttype.NightTallGrass:
				    returnrect = new Rectangle (566, 996, 222, 13);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands3;
				    break;

			    case BeachLayerOneObjecttype.HauntedHouse:
				    returnrect = new Rectangle (787, 824, 237, 92);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands3;
				    break;
			    case BeachLayerOneObjecttype.HauntedShrine:
				    returnrect = new Rectangle (851, 740, 173, 83);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands3;
				    break;
			    case BeachLayerOneObjecttype.HeavyFog:
				    returnrect = new Rectangle (605, 881, 181, 35);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands3;
				    break;

			    case BeachLayerOneObjecttype.SpookyTreeline:
				    returnrect = new Rectangle (512, 1010, 512, 14);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands3;
				    break;

    
			    case BeachLayerOneObjecttype.SpookyCloud:
				    returnrect = new Rectangle (635, 843, 151, 37);
				    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands3;
				    doYoffset = false;
				    // Next(50, 190) returns 50 to 189, so origin Y ranges from 37 + 50 = 87 to 37
				    // + 189 = 226. It changes on every call, and the cleared flag keeps it from
				    // being reset to 35.
				    DrawOrigin.Y = returnrect.Height + Game1.Rnd.Next(50, 190);
				    break;
			    

			    case BeachLayerOneObjecttype.GhibliCloud01:
				    returnrect = new Rectangle (0, 465, 211, 98);
				    doYoffset = false;
				    // The three clouds share the Height - 10 rule: 98 - 10 = 88, 97 - 10 = 87 and
				    // 73 - 10 = 63.
				    DrawOrigin.Y = returnrect.Height - 10;
				    break;
			    case BeachLayerOneObjecttype.GhibliCloud02:
				    returnrect = new Rectangle (0, 366, 141, 97);
				    doYoffset = false;
				    DrawOrigin.Y = returnrect.Height - 10;
				    break;
			    case BeachLayerOneObjecttype.GhibliCloud03:
				    returnrect = new Rectangle (0, 292, 115, 73);
				    doYoffset = false;
				    DrawOrigin.Y = returnrect.Height - 10;
				    break;


			    case BeachLayerOneObjecttype.NightTree01:
				    // The night pieces and treasure piles name no texture and keep the default
				    // origin; NightTree01 gets 123 - 2 = 121.
				    returnrect = new Rectangle (142, 341, 201, 123);
				    break;
			    case BeachLayerOneObjecttype.NightTree02:
				    returnrect = new Rectangle(344, 341, 130, 106);
				    break;
			    case BeachLayerOneObjecttype.NightMountain:
				    returnrect = new Rectangle (212, 475, 297, 88);
				    break;

			    case BeachLayerOneObjecttype.TreasurePile01:
				    returnrect = new Rectangle (378, 70, 47, 25);
				    break;
			    case BeachLayerOneObjecttype.TreasurePile02:
				    returnrect = new Rectangle (426, 81, 49, 14);
				    break;
			}

			// Applies to every case that left the flag set, including values with no case, and
			// overwrites whatever DrawOrigin.Y the caller passed.
			if (doYoffset) {
				DrawOrigin.Y = (returnrect.Height - 2);
			}

			// DrawOrigin.X is never written by this method, so it keeps the caller's value.
			return returnrect;
		}
	}
}
