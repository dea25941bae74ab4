/*
 * Land battle sky kinds, BlueSky = 0 through DarkGreyOrangeSky = 13, None = 14; the blank line
 * skips no value, so GreenishLightSky is 6.
 */
namespace FendeMex.LandBattles.LandBattleEnvironmentData.Sky
{
   enum LandBattleSky
    {
      BlueSky,
      YellowGreenForestSky,
      DarkForestSky,     
      OrangeSunsetSky,
      BrightYellowDesertSky,
      SunsetPinkTintSky,
     
      GreenishLightSky,
      GreenishDarkSky,
      YellowishGreenSky,
      Black,
      BlueOrangeSky,
      HazySky,
      GhostlySky,
      DarkGreyOrangeSky,
      None
     }
}
