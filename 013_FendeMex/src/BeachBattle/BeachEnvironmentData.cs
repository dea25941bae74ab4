/*
 * Maps a town name to the beach's ground, water, battlefield ground and top-edge types, and maps
 * ground and water types to source rectangles on the sprite sheets. Each type picker takes the
 * town's integer value modulo a count, so successive towns cycle through the types. The rectangle
 * lookups return a rectangle; the ground lookup may also redirect the caller's sheet through its
 * ref parameter.
 */
using System.Collections.Generic;
using FendeMex.Game.World.Data;
using Microsoft.Xna.Framework;
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.BeachBattle.ShieldMonster;
namespace FendeMex.BeachBattle
{
    class BeachEnvironmentData
    {
        internal static BeachGroundType GetModulousValue(TownName townname)
        {
            // The result is GroundModStart + town % GroundModDifficulty, and the bands below
            // choose the start and the modulus.
            int GroundModStart = 0;
            int GroundModDifficulty = 1;

            if (((int)townname) < 10)
            {
                //Only 3 types first
                GroundModDifficulty = 3;
            }
            else if (((int)townname) < 11)
            {
                // Reached only by town 10, which gives 2 + 10 % 2 = 2, ground value 2.
                GroundModDifficulty = 2;
                GroundModStart = 2;

            }
            else if (((int)townname) < 40)
            {
                //List the move exciting stones first (main stone background)
                GroundModDifficulty = 4;
                GroundModStart = 0;
            }

            // Towns 40 and above keep modulus 1 and start 0, so they all get ground value 0. Town
            // 7 gives 7 % 3 = 1, and town 23 gives 23 % 4 = 3.
            BeachGroundType beachgroundtype = (BeachGroundType)(GroundModStart + ((int)townname % GroundModDifficulty));
            return beachgroundtype;
        }

        static internal EnvironmentData.BattleFieldGroundType GetBattleFieldGroundType(TownName townname)
        {
            // Both battlefield pickers use a plain modulus, with no banding and no offset.
            int attacknumber = 6;

            // Cycles through six values; town 14 gives 14 % 6 = 2.
            EnvironmentData.BattleFieldGroundType attacktype = (EnvironmentData.BattleFieldGroundType)(((int)townname % attacknumber));
            return attacktype;
        }

        static internal EnvironmentData.BattleFieldTopEdgeType getTopBattleFieldTopEdgeType(TownName townname)
        {
            int attacknumber = 3;

            // Cycles through three values; town 14 gives 14 % 3 = 2.
            EnvironmentData.BattleFieldTopEdgeType attacktype = (EnvironmentData.BattleFieldTopEdgeType)(((int)townname % attacknumber));
            return attacktype;
        }

        static internal BeachWaterType GetWaterModulousValue(TownName townname)
        {
            int WaterModStart = 0;
            int WaterModDifficulty = 1;

            // Same banding as the ground picker: below 10 cycles 0 to 2, town 10 alone gives 2, 11
            // to 39 cycle 0 to 3, and 40 and above give 0.
            if (((int)townname) < 10)
            {
                //Only 3 types first
                WaterModDifficulty = 3;
            }
            else if (((int)townname) < 11)
            {
                WaterModDifficulty = 2;
                WaterModStart = 2;

            }
            else if (((int)townname) < 40)
            {
                //List the move exciting stones first (main stone background)
                WaterModDifficulty = 4;
                WaterModStart = 0;
            }

            BeachWaterType beachwatertype = (BeachWaterType)(WaterModStart + ((int)townname % WaterModDifficulty));
            return beachwatertype;
        }

        internal static Rectangle GetBeachRect(BeachGroundType beachgroundType, ref TEXTUREToDrawWith texture)
        {
            // A ground type without a case returns this 1000 by 1000 rectangle at the sheet origin
            // and leaves texture as passed in.
            Rectangle BeachRect = new Rectangle(0, 0, 1000, 1000);
            // Cases that don't assign texture keep whatever sheet the caller passed, so the
            // caller's starting value decides their sheet.
            switch (beachgroundType)
            {
                case BeachGroundType.Sand:
                    {
                        BeachRect = new Rectangle(0, 87, 125, 31);
                        break;
                    }

                case BeachGroundType.Castle:
                    {
                        BeachRect = new Rectangle(721, 946, 87, 20);
                        break;
                    }


                case BeachGroundType.Grit:
                    {
                        BeachRect = new Rectangle(0, 0, 125, 29);
                        // Grit, Stilts and SandWithFishingRods switch to the second sheet, and
                        // GrayBrick switches to the third.
                        texture = TEXTUREToDrawWith.Tex_VikingIslands2;
                        break;
                    }

                case BeachGroundType.Stilts:
                    {
                        BeachRect = new Rectangle(0, 30, 136, 34);
                        texture = TEXTUREToDrawWith.Tex_VikingIslands2;
                        break;
                    }

                case BeachGroundType.pebbles:
                    {
                        BeachRect = new Rectangle(83, 146, 125, 33);
                        break;
                    }

                case BeachGroundType.SandWithFishingRods:
                    {
                        BeachRect = new Rectangle(644, 920, 125, 43);
                        texture = TEXTUREToDrawWith.Tex_VikingIslands2;
                        break;
                    }

                case BeachGroundType.GrayBrick:
                    {
                        BeachRect = new Rectangle(800, 720, 52, 19);
                        texture = TEXTUREToDrawWith.Tex_VikingIslands3;
                        break;
                    }
                case BeachGroundType.PVPRaid_GroundTime:
                    {
                        BeachRect = new Rectangle(80, 193, 189, 32);
                        break;
                    }
                default:
                    break;
            }

            return BeachRect;
        }
        internal static Rectangle GetWaterRect(BeachWaterType beachwaterType)
        {
            // Unmatched water types get this 1000 by 1000 rectangle; each matched water strip is
            // 256 by 12.
            Rectangle WaterRect = new Rectangle(0, 0, 1000, 1000);
            switch (beachwaterType)
            {
                //Bit of water
                case BeachWaterType.ClearBlue:
                    {
                        WaterRect = new Rectangle(0, 119, 256, 12);
                        break;
                    }

                case BeachWaterType.Red:
                    {
                        WaterRect = new Rectangle(499, 596, 256, 12);
                        break;
                    }
                case BeachWaterType.PvPRaid_NightWater:
                    {
                        WaterRect = new Rectangle(80, 180, 256, 12);
                        break;
                    }

                default:
                    break;
            }

            return WaterRect;
        }
    }
}
