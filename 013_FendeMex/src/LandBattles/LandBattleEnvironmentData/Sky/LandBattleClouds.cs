/*
 * Land battle cloud kinds, Ghibli = 0 through Stars = 8, None = 9; unlike GameCloudType, whose
 * None is 3.
 */
namespace FendeMex.LandBattles.LandBattleEnvironmentData.Sky
{
   enum LandBattleClouds
    {

      Ghibli,
      OrangeGhibli,
      OrangeSunset,
      OrangeDesert,
      DarkBlue,
      OrangeGiantRoundish,
      HazyClouds,
      GhostClouds,
      Stars,
      None
     }
}
