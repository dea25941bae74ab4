/*
 * Per-troop default stats for the basic unit in two scales: plain values, and values ten times
 * larger used under new rounding.
 */
namespace FendeMex.BeachBattle.BattleSimulator
{
    class UnitData
    {
        //player first viking. 
        static internal float StandardUnitEvade = .5f;
        static internal float StandardUnitDamage = .5f;
        static internal float StandardUnitCritical =   .5f;


        static internal float StandardUnitEvade_Multiplied = 5f;
        static internal float StandardUnitDamage_Multiplied = 5f;
        static internal float StandardUnitCritical_Multiplied = 5f;
    }
}
