/*
 * Distant mountain kinds, numbered by position from BigBlueMountains = 0, with None at 16.
 */
namespace FendeMex.Game.World.Data
{
    enum DistantMountainType
    {
        BigBlueMountains,
        BrownMountains,
        Plateau,
        SnowyMountains,
        ChinaMountains,
        FoggyMountains,
        DesertMountains,
        SharpRuins,
        TombstoneHills,
        OrangeBrownMountains,
        RedEndMountains,
        NightFoggyMountains,
        EV_StarsAsMountains,
        EV_SnowCapMountain,
        EV_DustCityBack,
        EV_GoldDragon,
        None,
        /// <summary>
        /// Count is 17 and follows None, so None is counted; a loop up to Count visits None too.
        /// </summary>
        Count
    }
}
