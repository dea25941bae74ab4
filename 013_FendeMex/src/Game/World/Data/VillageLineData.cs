/*
 * Maps a village line background type to the sprite sheet and source rectangle used to draw it.
 * The sheet comes back through the out parameter and the rectangle as the return value. Unmatched
 * types get the Tex_VikingIslands sheet and the GrassyLine rectangle. Two event types choose among
 * several rectangles at random, so repeated calls for the same type can return different pieces.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Rendering;

using FendeMex.Game;


using FendeMex.WorldLayout;
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.WorldLayout.BackgroundData;
using FendeMex.Game.World.Data;
using FendeMex.BeachBattle.BattleSimulator;

namespace FendeMex.Game.World.Data
{
    class VillageLineData
    {
        internal static Rectangle GetVillageLineRectangle(VillageLineType Villagelinetype,out TEXTUREToDrawWith texturetouse)
        {
            // These defaults cover any type the switch does not list; cases that use another sheet
            // overwrite the sheet value set here.
            texturetouse = TEXTUREToDrawWith.Tex_VikingIslands;

            // Rectangles are x, y, width and height in pixels on the chosen sheet.
            Rectangle rectanglereturn = new Rectangle(643, 1017, 266, 7);
            


            switch (Villagelinetype)
            {
                case VillageLineType.GrassyLine:
                    rectanglereturn = new Rectangle(643, 1017, 266, 7);
                    break;
                case VillageLineType.YellowGrassLine:
                    rectanglereturn = new Rectangle(643, 1009, 266, 7);
                    break;
                case VillageLineType.WitheringLine:
                    rectanglereturn = new Rectangle(722, 1001, 267, 7);
                    break;
                case VillageLineType.FoggyLine:
                    rectanglereturn = new Rectangle(722, 975, 298, 25);
                    break;
                case VillageLineType.FoggyForest:
                    rectanglereturn = new Rectangle(573, 868, 267, 37);
                    break;
                case VillageLineType.OrangeDullGrassLine:
                    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
                    rectanglereturn = new Rectangle(642, 1017, 267, 7);
                    break;
                case VillageLineType.SaturatedGreenGrassLine:
                    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
                    rectanglereturn = new Rectangle(129, 882, 267, 7);
                    break;
                case VillageLineType.MuddyGrassLine:
                    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
                    rectanglereturn = new Rectangle(443, 853, 267, 7);
                    break;
                case VillageLineType.SandyLine:
                    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
                    rectanglereturn = new Rectangle(129, 613, 267, 6);
                    break;
                case VillageLineType.NightBlueTintGrassLine:
                    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands3;
                    rectanglereturn = new Rectangle(223, 999, 288, 25);
                    break;
                case VillageLineType.BlackSilhouetteLine:
                    texturetouse = TEXTUREToDrawWith.Tex_VikingIslands2;
                    rectanglereturn = new Rectangle(443, 846, 267, 6);
                    break;
                case VillageLineType.EV_SnowWithSnowman:
                    texturetouse = TEXTUREToDrawWith.EV_Tex_EventSheet;
                    // Next(0, 2) returns 0 or 1, so each of the two snow pieces is picked about
                    // half the time.
                    int randomchoice = Game1.Rnd.Next(0, 2);
                    if (randomchoice == 1)
                    {
                        rectanglereturn = new Rectangle(0, 570, 267, 6);
                    }
                    else
                    {
                        rectanglereturn = new Rectangle(0, 577, 267, 14);
                    }


                    break;
                case VillageLineType.EV_DustCityGround:
                    texturetouse = TEXTUREToDrawWith.EV_Tex_EventSheet;
                    rectanglereturn = new Rectangle(469, 758,128, 7);
                    break;
                case VillageLineType.EV_ThaiTemples:
                    // Next(0, 6) returns 0 to 5: a 1 picks the largest piece (one in six), a 2 or
                    // 3 picks the middle one (two in six), and a 0, 4 or 5 picks the smallest
                    // (three in six).
                    int random = Game1.Rnd.Next(0, 6);
                    if (random == 1) { rectanglereturn = new Rectangle(426, 538, 281, 86); }
                    else if (random == 2 || random == 3) {rectanglereturn = new Rectangle(811, 548, 120, 44);}
                    else {rectanglereturn = new Rectangle(708, 554,102,36);}
                    // The sheet is set after the rectangle here, but the result is the same as in
                    // the other cases.
                    texturetouse = TEXTUREToDrawWith.EV_Tex_EventSheet;
                    break;
                case VillageLineType.EV_CNYRedLine:
                    texturetouse = TEXTUREToDrawWith.EV_Tex_EventSheet;
                    rectanglereturn = new Rectangle(426,625,259,6);
                    break;
                default:
                    break;
            }

            return rectanglereturn;
        }
    }
}
