/*
 * Seven ground types come before Count (7); PVPRaid_GroundTime is 8, outside the counted range.
 */
namespace FendeMex.BeachBattle
{
    internal enum BeachGroundType
    {
        Sand,       
        Castle,
        pebbles,
        Grit,
        Stilts,
        SandWithFishingRods,
        GrayBrick,
        Count,
        PVPRaid_GroundTime
    }
}
