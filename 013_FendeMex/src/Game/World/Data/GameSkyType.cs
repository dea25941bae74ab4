/*
 * Sky kinds numbered 0 to 8 from BlueSky; this enum has no None member.
 */
namespace FendeMex.Game.World.Data
{
    enum GameSkyType
    {
        BlueSky,
        OrangeSky,
        RedSky,
        BlueOrangeSky,
        GreenSky,
        DarkBlueNightSky,
        EV_Space,
        EV_WinterBlue,
        EV_CNYRed
    }
}
