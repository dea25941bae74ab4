/*
 * Back layer choices for a land battle scene, BigBlueMountains = 0 to SunsetClouds = 22, with None
 * last at 23.
 */
namespace FendeMex.LandBattles.LandBattleEnvironmentData.BackLayer
{
    /// <summary>
    /// Names shared with DistantMountainType do not share values: SnowyMountains is 12 here but 3
    /// there.
    /// </summary>
    enum LandBattleBackLayer
    {

        BigBlueMountains,
        DarkTreeSilhouette,
        Pyramids,
        YellowTreesTreeline,
        PinkTintMountainLine,
        BlueSilhouetteMountain,
        BambooForestBack,
        CastleWallBack,
        Sun,
        DesertMountains,
        OrangeBrownMountains,
        FurtherPlateau,
        SnowyMountains,
        ChinaMountains,
        TallThinTreesBack,
        OrangeRuinsBack,
        SmallOrangeMountains,
        BrownMountains,
        LushPlateauBack,
        HazyMountains,
        GhostMountainsBack,
        GiantMoon,
        SunsetClouds,
        None

    }


}
