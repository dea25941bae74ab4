/*
 * Maps each background layer type (sky, clouds, distant mountains, closest island) to a source
 * rectangle on a sprite sheet, and reports which sheet texture that rectangle belongs to. Every
 * lookup first sets the texture to Tex_VikingIslands and a default rectangle, then a switch
 * overrides one or both for the enum values it lists. Unlisted values return those defaults. The
 * ref versions overwrite the caller's texture before reading it, so the value passed in never
 * affects the result. Cloud and closest-island lookups draw from the shared Game1.Rnd, so two
 * calls with the same type can return different rectangles.
 */
using Microsoft.Xna.Framework;
using FendeMex.BeachBattle;
using EnvironmentData = FendeMex.BeachBattle.EnvironmentData;

namespace FendeMex.Game.World.Data
{
   class SkyData
    {
        /// <summary>
        /// Returns the sky source rectangle and, through the out parameter, the sheet to sample it
        /// from. The out parameter is assigned before the switch, so it is set on every path.
        /// </summary>
        internal static Rectangle GetSkyRectangle(GameSkyType skytype, out EnvironmentData.TEXTUREToDrawWith texturetouse)
        {
            // Most sky types live on the first sheet, so only the cases on other sheets reassign
            // this.
            texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands;
               // Any GameSkyType not handled below returns this 1000x1000 region at the sheet
               // origin.
               Rectangle r = new Rectangle(0, 0, 1000, 1000);
            switch (skytype)
            {


                case GameSkyType.BlueSky:
                    // Every sky entry is a column one pixel wide and 512 tall. The sky types
                    // differ only in which x column and which y start they use, for example x
                    // 1023, 1020 and 1014 from y 351 on the first sheet.
                    r = new Rectangle(1023, 351, 1, 512);
                    break;
                case GameSkyType.OrangeSky:
                    r = new Rectangle(1020, 351, 1, 512);
                    break;
                case GameSkyType.RedSky:
                    r = new Rectangle(1014, 351, 1, 512);
                    break;
                case GameSkyType.BlueOrangeSky:
                    r = new Rectangle(1022, 512, 1, 512);
                    // From here on, the same kind of 1x512 column is taken from other sheets. The
                    // texture must change together with the rectangle, because these coordinates
                    // mean something else on the first sheet.
                    texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                    break;
                case GameSkyType.GreenSky:
                    r = new Rectangle(1, 512, 1, 512);
                    texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands3;
                    break;
                case GameSkyType.DarkBlueNightSky:
                    r = new Rectangle(4, 512, 1, 512);
                    texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands3;
                    break;


                // The event sky types all read from EV_Tex_EventSheet, telling one sky from
                // another only by column and starting row.
                case GameSkyType.EV_Space:
                    r = new Rectangle(1023, 512, 1, 512);
                    texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;
                    break;

                case GameSkyType.EV_WinterBlue:
                    r = new Rectangle(1023, 0, 1, 512);
                    texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;
                    break;
                case GameSkyType.EV_CNYRed:
                    r = new Rectangle(1020, 0, 1, 512);
                    texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;
                    break;

            }
            return r;

        }
    }


   class CloudData
    {
       /// <summary>
       /// Picks one cloud sprite for the given cloud type. Ghibli and OrangeGhibli choose at random
       /// among three shapes on each call, so callers that want varied clouds call this once per
       /// cloud.
       /// </summary>
       internal static Rectangle GetCloudRectangle(GameCloudType cloudtype, ref EnvironmentData.TEXTUREToDrawWith texturetouse)
       {
           int cloudnumber = Game1.Rnd.Next(0, 3);
           Rectangle r = new Rectangle(0, 0, 1000, 1000);
           texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands;
           switch (cloudtype)
           {
               case GameCloudType.Ghibli:
               // Next(0, 3) yields 0, 1 or 2. Values 0 and 1 hit the first two branches, and 2
               // falls to the else, so each of the three shapes has a one-in-three chance.
               cloudnumber = Game1.Rnd.Next(0, 3);
               if (cloudnumber == 0)
               {
                   r = new Rectangle(0, 464, 211, 99);

               }
               else if (cloudnumber == 1)
               {
                   r = new Rectangle(0, 366, 141, 97);

               }
               else
               {
                   r = new Rectangle(0, 292, 115, 73);

               }

               break;
               case GameCloudType.OrangeGhibli:
               cloudnumber = Game1.Rnd.Next(0, 3);
               // Uses the same three rectangles as Ghibli but samples them from the second sheet,
               // so the shapes match while the pixels come from that sheet.
               texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
               if (cloudnumber == 0)
               {
                   r = new Rectangle(0, 464, 211, 99);

               }
               else if (cloudnumber == 1)
               {
                   r = new Rectangle(0, 366, 141, 97);

               }
               else
               {
                   r = new Rectangle(0, 292, 115, 73);

               }

               break;


               case GameCloudType.EV_StarsAsClouds:
               texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;
               // This is the same rectangle as EV_StarsAsMountains, 102,0 sized 288x221 on the
               // event sheet, so both layers show the same star art.
               r = new Rectangle(102, 0, 288, 221);

               break;
           }

           return r;
       }
    }

   class DistantMountainsData
   {
       /// <summary>
       /// Returns the far-background mountain strip for the given type. Each case sets its own
       /// rectangle, and only the cases whose art is on the second, third or event sheet change the
       /// texture.
       /// </summary>
       internal static Rectangle GetDistantMountainsRectangle(DistantMountainType distantmoutaintype, ref EnvironmentData.TEXTUREToDrawWith texturetouse)
       {
           // Unlisted mountain types get this 590x87 strip at 130,922 on the first sheet.
           // BigBlueMountains sets the same strip one pixel shorter, 86.
           Rectangle r = new Rectangle(130, 922, 590, 87);
      texturetouse= EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands;
           switch (distantmoutaintype)
           {
               case DistantMountainType.BigBlueMountains:
                   r = new Rectangle(130, 922, 590,86);

                   break;

               case DistantMountainType.BrownMountains:
                   r = new Rectangle(0, 564, 498, 53);

                   break;


               case DistantMountainType.Plateau:
                   r = new Rectangle(555, 613, 305, 84);

                   break;

               case DistantMountainType.SnowyMountains :
                   r = new Rectangle(475, 356, 534, 118);

                   break;

               case DistantMountainType.ChinaMountains :
                   r = new Rectangle(476, 234, 304, 121);

                   break;

               case DistantMountainType.FoggyMountains :
                   r = new Rectangle(532, 475, 481, 120);

                   break;

               case DistantMountainType.DesertMountains :
                   r = new Rectangle(485, 601, 535, 118);

                   // From DesertMountains down to RedEndMountains, and then NightFoggyMountains,
                   // the texture is changed after the rectangle, because those coordinates refer
                   // to the second or third sheet.
                   texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                   break;

               case DistantMountainType.SharpRuins :
                   r = new Rectangle(835, 964, 185, 44);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                   break;

               case DistantMountainType.TombstoneHills :
                   r = new Rectangle(129, 742,275, 98);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                   break;

               case DistantMountainType.OrangeBrownMountains:
                   r = new Rectangle(129, 890,449, 54);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                   break;

               case DistantMountainType.NightFoggyMountains :
                   r = new Rectangle(790, 960,235, 49);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands3;
                   break;

               case DistantMountainType.RedEndMountains :
                   r = new Rectangle(99, 229,402, 54);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                   break;








               // Event mountain types all come from EV_Tex_EventSheet. Their rectangles may
               // overlap ones used by other layers, as with the star region shared with
               // EV_StarsAsClouds.
               case DistantMountainType.EV_StarsAsMountains:
                   r = new Rectangle(102, 0, 288, 221);
                   texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;


                   break;


               case DistantMountainType.EV_SnowCapMountain:
                   r = new Rectangle(133, 827, 534, 101);
                   texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;

                   break;

               case DistantMountainType.EV_DustCityBack:
                   r = new Rectangle(598, 766, 128, 60);
                   texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;

                   break;


               case DistantMountainType.EV_GoldDragon:
                   r = new Rectangle(426, 420,316, 117);
                   texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;

                   break;


           }

           return r;

       }

    }

   class IslandData
   {
       /// <summary>
       /// Returns the nearest foreground island or hill strip for the given type. MossyRocks and
       /// EV_CNYCity choose among variants at random on each call, and every other type maps to one
       /// fixed rectangle.
       /// </summary>
       internal static Rectangle GetClosestIslandRectangle(ClosestIslandType worldislandtype, ref EnvironmentData.TEXTUREToDrawWith texturetouse)
       {
           texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands;


           Rectangle r = new Rectangle(0, 0, 1000, 1000);

        // Next(0, 2) yields only 0 or 1. The cases that pick a variant draw again themselves
        // before using it.
        int islandnumber = Game1.Rnd.Next(0, 2);

           switch (worldislandtype)
           {
               case ClosestIslandType.GrassyHills :
                   r = new Rectangle(130, 855, 442, 65);

                   break;

               case ClosestIslandType.BrownCliffs :
                   r = new Rectangle(129, 688, 379, 63);

                   break;

               case ClosestIslandType.MossyRocks:
                   // A draw of 1 picks the wide 325x66 rock strip, and 0 picks the small 128x24
                   // one, each about half the time.
                   islandnumber = Game1.Rnd.Next(0, 2);
                   if (islandnumber == 1)
                   {
                       r = new Rectangle(549, 786, 325, 66);
                   }
                   else
                   {
                       r = new Rectangle(147, 466, 128, 24);
                   }
                   break;


               case ClosestIslandType.WitheringHills :
                   r = new Rectangle(80, 226, 304, 40);

                   break;

               case ClosestIslandType.ChinaHills :
                   r = new Rectangle(549, 698, 317, 88);

                   break;

               case ClosestIslandType.FoggyRocks :
                   r = new Rectangle(0, 618, 511, 63);

                   break;

               case ClosestIslandType.OrangeBrownCliffs :
                   r = new Rectangle(129, 945, 379, 63);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                   break;

               case ClosestIslandType.GreenHills :
                   r = new Rectangle(129, 841, 304, 40);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                   break;

               case ClosestIslandType.OrangeChinaHills :
                   r = new Rectangle(405, 742, 317, 88);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                   break;

               case ClosestIslandType.DesertHills :
                   r = new Rectangle(447, 720, 340, 21);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                   break;

               case ClosestIslandType.SharpRuinsFront :
                   r = new Rectangle(723, 764, 179, 96);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                   break;

               case ClosestIslandType.RedEndCliffs :
                   r = new Rectangle(116, 285, 379, 63);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2;
                   break;

               case ClosestIslandType.NightFoggyRocks :
                   r = new Rectangle(695, 917, 329, 42);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands3;
                   break;







               case ClosestIslandType.EV_StarsAsClosestIsland :
                   r = new Rectangle(390, 0, 337, 199);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;


                 break;


               case ClosestIslandType.EV_ChristmasTrees:
                   r = new Rectangle(415, 936, 95, 34);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;

                   break;


               case ClosestIslandType.EV_Cactular:
                   r = new Rectangle(133, 752, 335, 74);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;

                   break;


               case ClosestIslandType.EV_DustCityFront:
                   r = new Rectangle(469, 772, 128, 54);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;

                   break;

               case ClosestIslandType.EV_SongKranGreenFarawayFlatLandscape:
                   r = new Rectangle(427, 501, 128, 30);

                   texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;

                   break;

               case ClosestIslandType.EV_CNYCity:
                   // Next(0, 5) yields 0 to 4. Draws 1 to 4 select the four explicit building
                   // strips, and 0 falls to the else branch, so each of the five city pieces is
                   // picked about one time in five.
                   islandnumber = Game1.Rnd.Next(0, 5);
                   if (islandnumber == 1)
                   {
                       r = new Rectangle(708, 603, 89, 21);
                   }
                   else if (islandnumber == 2)
                   {
                       r = new Rectangle(747, 794, 90, 16);
                   }
                   else if (islandnumber == 3)
                   {
                       r = new Rectangle(727, 811, 110, 15);
                   }
                   else if (islandnumber == 4)
                   {
                       r = new Rectangle(762, 776, 75, 17);
                   }
                   else
                   {
                       r = new Rectangle(577, 742, 89, 15);
                   }

                   // Set after the if-chain so that all five city variants read from the event
                   // sheet, whichever branch ran.
                   texturetouse = EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet;
                   break;









           }

           // For an unlisted island type this is still the 1000x1000 origin rectangle on the first
           // sheet.
           return r;

       }
    }
}
