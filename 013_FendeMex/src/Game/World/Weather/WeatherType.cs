/*
 * Weather kinds with None as 0; Count is 6 and includes None.
 */
namespace FendeMex.Game.World.Weather
{
    enum WEATHERTYPE
    {
        None,
        Rain,
        Fog,
        EV_Snow,
        EV_DustClouds,
        EV_CNYConfetti,
        Count
    };
}
