/*
 * Grass strip choices for a land battle scene, BushGrass = 0 to SnowCoveredGrass = 14 and None =
 * 15; an unset field reads BushGrass.
 */
namespace FendeMex.LandBattles.LandBattleEnvironmentData.Grass
{
   enum LandBattleGrass
    {

        BushGrass,
        TallGrass,
        DarkGreenGrass,
        CastleLedge,
        DryBrownGrass,
        DesertCastleLedge,
        WheatGrass,
        YellowGreenGrass,
        TallStraightForestGrass,
        NormalGreenGrass,
        LushGreenShortOverGrowth,
        LushGreenLongOverGrowth,
        GreenWheatGrass,
        DarkTallGrass,
        SnowCoveredGrass,
        None

     }
}
