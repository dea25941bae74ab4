/*
 * Lookup table for ocean strips. Given a layer index (0 is the horizon) and an ocean type, it
 * returns the source rectangle to cut from a sprite sheet and reports through a ref argument which
 * sheet that is. OceanPiece calls it when a piece is built and again at the end of each ocean type
 * blend, so every call must give a rectangle and texture that belong together. Only layers 0 to 14
 * have entries, matching the 15 layers OceanRenderer builds.
 */
using Microsoft.Xna.Framework;

using FendeMex.BeachBattle;
using EnvironmentData = FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.Game.World.Ocean
{
    /// <summary>
    /// Holds no state; the lookup is static.
    /// </summary>
    class OceanData
    {
        public OceanData()
        {
        }

        /// <summary>
        /// The texture argument is always overwritten, so its incoming value does not matter. The
        /// rectangle is the return value.
        /// </summary>
        static internal Rectangle GetRectangleForWaterSurface(int Layer_ZeroIsHorizon, OceanType oceantype, ref EnvironmentData.TEXTUREToDrawWith texturetouse)
        {
            // Default texture for an ocean type with no branch. Default_Blue keeps it, while every
            // other branch overwrites it before its switch.
            texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands;
            // Returned when no case matches, for example layer 15 or a negative index: 1000 by
            // 1000 at the origin of whichever sheet was chosen above.
            Rectangle TempRectangle = new Rectangle(0, 0, 1000, 1000);
            if (oceantype == OceanType.Default_Blue)
            {
                // Layers 0 to 9 stack down the left column, each starting a pixel or two below the
                // previous one's bottom. Layer 0 spans y 681 to 703, so layer 1 starts at 705 and,
                // being 28 tall, ends at 732, with layer 2 at 735. Layers 10, 12 and 14 instead
                // come from x 721 or 850. Layers 11 and 13 return to x 0 below layer 9.
                switch (Layer_ZeroIsHorizon)
                {
                    case 0:
                        TempRectangle = new Rectangle(0, 681, 128, 23);
                        break;
                    case 1:
                        TempRectangle = new Rectangle(0, 705, 128, 28);
                        break;
                    case 2:
                        TempRectangle = new Rectangle(0, 735, 128, 33);
                        break;
                    case 3:
                        // The only layer in this set that starts at x 1.
                        TempRectangle = new Rectangle(1, 769, 128, 31);
                        break;
                    case 4:
                        TempRectangle = new Rectangle(0, 801, 128, 31);
                        break;
                    case 5:
                        TempRectangle = new Rectangle(0, 833, 128, 31);
                        break;
                    case 6:
                        TempRectangle = new Rectangle(0, 865, 128, 31);
                        break;
                    case 7:
                        TempRectangle = new Rectangle(0, 897, 128, 31);
                        break;
                    case 8:
                        TempRectangle = new Rectangle(0, 929, 128, 31);
                        break;
                    case 9:
                        // Heights across this set run 23, 28, 33, then 31 for layers 3 to 8, then
                        // 20, 20, 23, 23, 18, 18.
                        TempRectangle = new Rectangle(0, 961, 128, 20);
                        break;
                    case 10:
                        TempRectangle = new Rectangle(721, 925, 128, 20);
                        break;
                    case 11:
                        TempRectangle = new Rectangle(0, 982, 128, 23);
                        break;
                    case 12:
                        TempRectangle = new Rectangle(850, 922, 128, 23);
                        break;
                    case 13:
                        TempRectangle = new Rectangle(0, 1006, 128, 18);
                        break;
                    case 14:
                        TempRectangle = new Rectangle(721, 906, 128, 18);
                        break;
                }
            }
            else if (oceantype == OceanType.Orange)
            {
                // Orange reads one unbroken left column of the second sheet, each strip one or two
                // pixels below the last, from y 616 down to layer 14 ending at y 1023. Heights
                // match Default_Blue, except that layer 14 is 19 tall.
                texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                switch (Layer_ZeroIsHorizon)
                {
                    case 0:
                        TempRectangle = new Rectangle(0, 616, 128, 23);
                        break;
                    case 1:
                        TempRectangle = new Rectangle(0, 640, 128, 28);
                        break;
                    case 2:
                        TempRectangle = new Rectangle(0, 670, 128, 33);
                        break;
                    case 3:
                        TempRectangle = new Rectangle(0, 704, 128, 31);
                        break;
                    case 4:
                        TempRectangle = new Rectangle(0, 736, 128, 31);
                        break;
                    case 5:
                        TempRectangle = new Rectangle(0, 768, 128, 31);
                        break;
                    case 6:
                        TempRectangle = new Rectangle(0, 800, 128, 31);
                        break;
                    case 7:
                        TempRectangle = new Rectangle(0, 832, 128, 31);
                        break;
                    case 8:
                        TempRectangle = new Rectangle(0, 864, 128, 31);
                        break;
                    case 9:
                        TempRectangle = new Rectangle(0, 896, 128, 20);
                        break;
                    case 10:
                        TempRectangle = new Rectangle(0, 917, 128, 20);
                        break;
                    case 11:
                        TempRectangle = new Rectangle(0, 938, 128, 23);
                        break;
                    case 12:
                        TempRectangle = new Rectangle(0, 962, 128, 23);
                        break;
                    case 13:
                        TempRectangle = new Rectangle(0, 986, 128, 18);
                        break;
                    case 14:
                        TempRectangle = new Rectangle(0, 1005, 128, 19);
                        break;
                }
            }
            else if (oceantype == OceanType.EV_SpaceClouds)
            {
                // Space clouds use the event sheet with free-sized pieces instead of 128-wide
                // strips, and reuse pieces across layers. The 122 by 51 piece serves layers 1, 3,
                // 10 and 12; the 309 by 51 piece serves layers 2, 4, 9, 11 and 13. The 335 by 80
                // piece serves layers 5 and 7, and the 337 by 199 piece serves layers 6 and 14.
                texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;
                switch (Layer_ZeroIsHorizon)
                {
                    case 0:
                        // Largest piece, 288 by 221, used in this branch only for the horizon
                        // layer.
                        TempRectangle = new Rectangle(102, 0, 288, 221);
                        break;
                    case 1:
                        TempRectangle = new Rectangle(899, 830, 122, 51);
                        break;
                    case 2:
                        TempRectangle = new Rectangle(378, 971, 309, 51);
                        break;
                    case 3:
                        TempRectangle = new Rectangle(899, 830, 122, 51);
                        break;
                    case 4:
                        TempRectangle = new Rectangle(378, 971, 309, 51);
                        break;
                    case 5:
                        TempRectangle = new Rectangle(686, 944, 335, 80);
                        break;
                    case 6:
                        TempRectangle = new Rectangle(390, 0, 337, 199);
                        break;
                    case 7:
                        TempRectangle = new Rectangle(686, 944, 335, 80);
                        break;
                    case 8:
                        // The one piece here that only layer 8 uses.
                        TempRectangle = new Rectangle(834, 881, 187, 63);
                        break;
                    case 9:
                        TempRectangle = new Rectangle(378, 971, 309, 51);
                        break;
                    case 10:
                        TempRectangle = new Rectangle(899, 830, 122, 51);
                        break;
                    case 11:
                        TempRectangle = new Rectangle(378, 971, 309, 51);
                        break;
                    case 12:
                        TempRectangle = new Rectangle(899, 830, 122, 51);
                        break;
                    case 13:
                        TempRectangle = new Rectangle(378, 971, 309, 51);
                        break;
                    case 14:
                        TempRectangle = new Rectangle(390, 0, 337, 199);
                        break;
                }
            }
            else if (oceantype == OceanType.EV_Icy)
            {
                texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;
                // Rolled on every call whatever the layer, though only layer 0 reads it. Next(0,
                // 4) yields 0 to 3.
                int ATempP = Game1.Rnd.Next(0, 4);
                switch (Layer_ZeroIsHorizon)
                {
                    case 0:

                        // The horizon picks one of four 256-wide strips spaced 24 pixels apart,
                        // from y 607 to 679. The horizon can therefore change each time this runs,
                        // including when OceanPiece reloads its base at the end of a blend.
                        if (ATempP == 0)
                        {
                            TempRectangle = new Rectangle(1, 607, 256, 23);
                        }
                        else if (ATempP == 1)
                        {
                            TempRectangle = new Rectangle(1, 631, 256, 23);
                        }
                        else if (ATempP == 2)
                        {
                            TempRectangle = new Rectangle(1, 655, 256, 23);
                        }
                        else
                        {
                            TempRectangle = new Rectangle(1, 679, 256, 23);
                        }
                        break;
                    case 1:
                        TempRectangle = new Rectangle(1, 703, 128, 28);
                        break;
                    case 2:
                        TempRectangle = new Rectangle(1, 733, 128, 33);
                        break;
                    case 3:
                        TempRectangle = new Rectangle(1, 767, 128, 31);
                        break;
                    case 4:
                        TempRectangle = new Rectangle(1, 799, 128, 31);
                        break;
                    case 5:
                        TempRectangle = new Rectangle(1, 831, 128, 31);
                        break;
                    case 6:
                        TempRectangle = new Rectangle(1, 863, 128, 31);
                        break;
                    case 7:
                        TempRectangle = new Rectangle(1, 895, 128, 31);
                        break;
                    case 8:
                        TempRectangle = new Rectangle(1, 927, 128, 31);
                        break;
                    case 9:
                        // Layers 1 to 10 keep the usual strip heights in a column at x 1.
                        TempRectangle = new Rectangle(1, 959, 128, 20);
                        break;
                    case 10:
                        TempRectangle = new Rectangle(1, 980, 128, 20);
                        break;
                    case 11:
                        // Layers 11 to 14 all share one 23-tall strip at y 1004.
                        TempRectangle = new Rectangle(1, 1004, 128, 23);
                        break;
                    case 12:
                        TempRectangle = new Rectangle(1, 1004, 128, 23);
                        break;
                    case 13:
                        TempRectangle = new Rectangle(1, 1004, 128, 23);
                        break;
                    case 14:
                        TempRectangle = new Rectangle(1, 1004, 128, 23);
                        break;
                }
            }
            else if (oceantype == OceanType.EV_RedBlue)
            {
                // Red-blue uses a single column at x 296 of the event sheet, from y 222 to the
                // bottom of layer 14 at y 629. Layers 1 and 2 are 27 and 35 tall, instead of the
                // 28 and 33 used by the other strip sets.
                texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;
                switch (Layer_ZeroIsHorizon)
                {
                    case 0:
                        TempRectangle = new Rectangle(296, 222, 128, 23);
                        break;
                    case 1:
                        TempRectangle = new Rectangle(296, 246, 128, 27);
                        break;
                    case 2:
                        TempRectangle = new Rectangle(296, 274, 128, 35);
                        break;
                    case 3:
                        TempRectangle = new Rectangle(296, 310, 128, 31);
                        break;
                    case 4:
                        // Starts two pixels below layer 3, which ends at y 340. Layer 5 follows
                        // with no gap at 374.
                        TempRectangle = new Rectangle(296, 343, 128, 31);
                        break;
                    case 5:
                        TempRectangle = new Rectangle(296, 374, 128, 31);
                        break;
                    case 6:
                        TempRectangle = new Rectangle(296, 406, 128, 31);
                        break;
                    case 7:
                        TempRectangle = new Rectangle(296, 438, 128, 31);
                        break;
                    case 8:
                        TempRectangle = new Rectangle(296, 470, 128, 31);
                        break;
                    case 9:
                        TempRectangle = new Rectangle(296, 502, 128, 20);
                        break;
                    case 10:
                        TempRectangle = new Rectangle(296, 523, 128, 20);
                        break;
                    case 11:
                        TempRectangle = new Rectangle(296, 544, 128, 23);
                        break;
                    case 12:
                        TempRectangle = new Rectangle(296, 568, 128, 23);
                        break;
                    case 13:
                        TempRectangle = new Rectangle(296, 592, 128, 18);
                        break;
                    case 14:
                        TempRectangle = new Rectangle(296, 612, 128, 18);
                        break;
                }
            }
            // Unknown input still yields the default rectangle rather than an error.
            return TempRectangle;
        }
    }
}
