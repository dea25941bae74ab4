/*
 * Closest island kinds, numbered by position from GrassyHills = 0 to EV_CNYCity = 18.
 */
namespace FendeMex.Game.World.Data
{
    enum ClosestIslandType
    {
        GrassyHills,
        BrownCliffs,
        MossyRocks,
        WitheringHills,
        ChinaHills,
        FoggyRocks,
        OrangeBrownCliffs,
        GreenHills,
        OrangeChinaHills,
        DesertHills,
        SharpRuinsFront,
        RedEndCliffs,
        NightFoggyRocks,
        EV_StarsAsClosestIsland,
        EV_ChristmasTrees,
        EV_Cactular,
        EV_DustCityFront,
        EV_SongKranGreenFarawayFlatLandscape,
        EV_CNYCity,
        /// <summary>
        /// None is last at 19, so a field left at its default reads GrassyHills, not None.
        /// </summary>
        None
    }
}
