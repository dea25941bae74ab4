/*
 * Village line kinds; here None comes first, so it is 0 and the default of an unset field.
 */
namespace FendeMex.Game.World.Data
{
    enum VillageLineType
    {
        /// <summary>
        /// The other members run from GrassyLine = 1 to EV_CNYRedLine = 15.
        /// </summary>
        None,
        GrassyLine,
        YellowGrassLine,
        WitheringLine,
        FoggyLine,
        FoggyForest,
        OrangeDullGrassLine,
        SaturatedGreenGrassLine,
        MuddyGrassLine,
        SandyLine,
        NightBlueTintGrassLine,
        BlackSilhouetteLine,
        EV_SnowWithSnowman,
        EV_DustCityGround,
        EV_ThaiTemples,
        EV_CNYRedLine
    }
}
