/*
 * Four sky types, Sky01 (0) to Sky_NighPVPRaid (3), followed by Count (4).
 */
namespace FendeMex.BeachBattle.EnvironmentData
{
    internal enum SkyType
    {
        Sky01,
        Sky02,
        Sky03,
        Sky_NighPVPRaid,
        Count
    }
}
