/*
 * Three water types: ClearBlue is 0, Red is 1 and PvPRaid_NightWater is 2.
 */
namespace FendeMex.BeachBattle
{
    enum BeachWaterType
    {
        ClearBlue,     
        Red,
        PvPRaid_NightWater
    }
}
