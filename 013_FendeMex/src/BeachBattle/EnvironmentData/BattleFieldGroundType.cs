/*
 * Six ground types come before Count (6); PVP_Raid is 7, outside the counted range.
 */
namespace FendeMex.BeachBattle.EnvironmentData
{
    internal enum BattleFieldGroundType
    {
        MudGround,   
        MossyGround,
        DullSandyGround,
        StiltsGround,
        SandyGround,
        GrayBrickGround,
        Count,
        PVP_Raid
    }
}
