/*
 * Names game routes; Count equals 3, so MultiPlayer, WorldBoss and Mercenaries lie above it.
 */
namespace FendeMex.TownMenu.RoutePicker
{
    enum Route
    {
        SinglePlayerGame,
        DailyCI,
        Mission02,
        Count,
        MultiPlayer,
        WorldBoss,
        Mercenaries
    }
}
