/*
 * Supplies placement data for each enemy unit type in land battles: the point, relative to the
 * draw origin, from which a unit fires, plus whether it flies and at what height. One static
 * method sets every output to a default, then a switch on the unit type overrides only the values
 * that differ; a type with no case keeps all the defaults. Only the Y part of each offset is
 * scaled by Sengine.ScreenRatioUpwardsMultiplier.Y, and X values are used as written. For the two
 * giant siege towers the offset is picked at random on each call, so repeated calls can return
 * different fire points.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using SEngine;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.LandBattles.landBattleEnemyData.UnitTypes
{
    class LandBattleUnit_CustomData
    {

       /// <summary>
       /// Every out parameter is assigned before the switch, which meets C#'s definite-assignment
       /// rule on all paths, including types with no case. No case changes the two oscillation
       /// scales or the two oscillation speeds, so every caller receives an X scale of 1, a Y scale
       /// of 2 and both speeds at 1.
       /// </summary>
       static  internal Vector2 GetFirePosition_RelativeToDraworigin(LandBattleEnemyUnit landbattleunittype, out bool IsFlying, out float OscilalationScaleX
            , out float OscialationScaleY, out float OscillationSpeedX, out float OscillationSpeedY, out float FlightHeight)
        {

            // Default fire point is 15 units above the draw origin, scaled. For example, with a
            // multiplier of 2, a type with no case returns (0, -30).
            Vector2 OffsetPos = new Vector2(0f, -15 * Sengine.ScreenRatioUpwardsMultiplier.Y);

            int rand = Game1.Rnd.Next(0, 2);

            // The defaults below hold for any type whose case does not set them. Cases that write
            // IsFlying = false only restate this default.
            IsFlying = false;

            OscilalationScaleX = 1f;
            OscialationScaleY = 2f;

            OscillationSpeedX = 1f;
            OscillationSpeedY = 1f;

            // Zero means no lift. Flying cases set negative heights from -40 to -90, while
            // DesertImp and AngryDesertImp are flagged as flying but keep this zero.
            FlightHeight = 0f;

            switch (landbattleunittype)
            {
                #region InGame Custom Data





                case LandBattleEnemyUnit.TreeMonster:

                    IsFlying = false;

                    // All three tree monster variants share this fire point. For example, with a Y
                    // multiplier of 1.5 the result is (-10, -82.5).
                    OffsetPos = new Vector2(-10f, -55 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.WheatTreeMonster:

                    IsFlying = false;

                    OffsetPos = new Vector2(-10f, -55 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.DarkTreeMonster:

                    IsFlying = false;

                    OffsetPos = new Vector2(-10f, -55 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.BasicCanon:

                    IsFlying = false;

                    OffsetPos = new Vector2(-20f, -50 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;

                case LandBattleEnemyUnit.AdvancedCannon:

                    IsFlying = false;

                    OffsetPos = new Vector2(-20f, -50 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;
                case LandBattleEnemyUnit.BasicTrojanHorse:
                    IsFlying = false;
                    OffsetPos = new Vector2(-30f, -50 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.FireTrojanHorse:
                    IsFlying = false;
                    OffsetPos = new Vector2(-50f, -50 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.StoneMonster:
                    IsFlying = false;
                    OffsetPos = new Vector2(-18f, -28 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.SandWorm:
                    IsFlying = false;

                    OffsetPos = new Vector2(-18, -20 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;

                case LandBattleEnemyUnit.HorusWithHorses:
                    IsFlying = false;
                    // HorusWithHorses and NatAndHrimFaxi are the only cases with a positive X
                    // offset, 10 and 3.
                    OffsetPos = new Vector2(10, -18 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.MadBull:
                    IsFlying = false;
                    OffsetPos = new Vector2(-15f, -15 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.MadBullWithArmor:
                    IsFlying = false;
                    OffsetPos = new Vector2(-15f, -15 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.Sasquash:
                    IsFlying = false;

                    OffsetPos = new Vector2(-18, -20 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;

                case LandBattleEnemyUnit.GiantCannonMonsmeg:
                    IsFlying = false;
                    OffsetPos = new Vector2(-21, -15 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.GrassSiegeMachine:
                    IsFlying = false;
                    OffsetPos = new Vector2(-32, -33 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.NeolithicTownHero:
                    IsFlying = false;

                    OffsetPos = new Vector2(-5, -27 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.GiantBlueCastleSiegeTower:

                    IsFlying = false;
                    // Draws a fresh rand for this call. A 0 picks the higher fire point (-68,
                    // scaled) and any other value picks the lower one (-40, scaled), both at X
                    // -42.
                    rand = Game1.Rnd.Next(0, 2);
                    if (rand == 0) OffsetPos = new Vector2(-42, -68 * Sengine.ScreenRatioUpwardsMultiplier.Y); else OffsetPos = new Vector2(-42, -40 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;

                case LandBattleEnemyUnit.GiantRedCastleSiegeTower:

                    IsFlying = false;
                    // Same random choice as the blue tower, here between -55 and -28 (scaled),
                    // both at X -30.
                    rand = Game1.Rnd.Next(0, 2);
                    if (rand == 0) OffsetPos = new Vector2(-30, -55 * Sengine.ScreenRatioUpwardsMultiplier.Y); else OffsetPos = new Vector2(-30, -28 * Sengine.ScreenRatioUpwardsMultiplier.Y);


                    break;

                case LandBattleEnemyUnit.Yeti:
                    IsFlying = false;
                    OffsetPos = new Vector2(-18, -20 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.GiantQueenBee:

                    IsFlying = true;
                    // The largest lift among the flying types here, while the fire offset itself
                    // stays small at (-10, -10 scaled).
                    FlightHeight = -90;
                    OffsetPos = new Vector2(-10, -10 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;

                case LandBattleEnemyUnit.BlackHornLeaderWithHoggly:
                    IsFlying = false;

                    OffsetPos = new Vector2(-5, -27 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.BabyHoggly:
                    IsFlying = false;
                    OffsetPos = new Vector2(-5, -5 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.FlyingWolf:

                    OffsetPos = new Vector2(-27, -50 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    IsFlying = true;
                    FlightHeight = -60;
                    break;

                case LandBattleEnemyUnit.SummonedSpiritMunin:
                    OffsetPos = new Vector2(-12, -25 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    IsFlying = true;
                    FlightHeight = -40;
                    break;

                case LandBattleEnemyUnit.SummonedSpiritHugin:
                    OffsetPos = new Vector2(-12, -25 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    IsFlying = true;
                    FlightHeight = -40;
                    break;

                case LandBattleEnemyUnit.WinterTroll:

                    OffsetPos = new Vector2(-12, -21 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    IsFlying = false;

                    break;

                case LandBattleEnemyUnit.Troll:

                    OffsetPos = new Vector2(-12, -21 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    IsFlying = false;

                    break;

                // Both war dog cases set only the offset and leave IsFlying at its false default.
                case LandBattleEnemyUnit.WarDog:
                    OffsetPos = new Vector2(-12, -10 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.WarDogWithArmor:
                    OffsetPos = new Vector2(-12, -10 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.StationaryCannon:

                    IsFlying = false;

                    OffsetPos = new Vector2(-16f, -25 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;

                case LandBattleEnemyUnit.StationaryDragonCannon:
                    IsFlying = false;
                    OffsetPos = new Vector2(-16, -25 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;

                case LandBattleEnemyUnit.WhiteDragon:
                    IsFlying = false;
                    // The largest X offset size among all cases, 70 units, unscaled like every X
                    // value.
                    OffsetPos = new Vector2(-70, -50 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;

                case LandBattleEnemyUnit.BlueSkyDragon:

                    IsFlying = false;

                    OffsetPos = new Vector2(-52, -42 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;
                case LandBattleEnemyUnit.BabySkyDragon:

                    IsFlying = false;

                    OffsetPos = new Vector2(-10, -15 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;

                case LandBattleEnemyUnit.DesertImp:

                    // Flagged as flying without setting FlightHeight, so both imp cases report
                    // flight with a height of 0.
                    IsFlying = true;

                    OffsetPos = new Vector2(0, -22 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                case LandBattleEnemyUnit.AngryDesertImp:
                    IsFlying = true;
                    OffsetPos = new Vector2(0, -20 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;

                case LandBattleEnemyUnit.NatAndHrimFaxi:

                    IsFlying = true;

                    FlightHeight = -60;

                    OffsetPos = new Vector2(3, -23 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;


                case LandBattleEnemyUnit.MooseBoss:

                    IsFlying = false;

                    OffsetPos = new Vector2(0, -23 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;


                case LandBattleEnemyUnit.Cacodemon:

                    IsFlying = true;
                    FlightHeight = -60;
                    OffsetPos = new Vector2(0, -5 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;


                case LandBattleEnemyUnit.OtakuHunter:

                    IsFlying = true;
                    FlightHeight = -40;

                    OffsetPos = new Vector2(0, -6 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                    break;

                case LandBattleEnemyUnit.BocBoc:
                    IsFlying = false;

                    OffsetPos = new Vector2(-10, -13 * Sengine.ScreenRatioUpwardsMultiplier.Y);
                    break;

                #endregion
            }

            // The offset is the only return value. The flight and oscillation data reach the
            // caller through the out parameters.
            return OffsetPos;
        }

    }
}
