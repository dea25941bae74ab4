/*
 * Holds global on/off flags for the route-picker routes, recomputed from a player by SetFlags.
 * Every flag is first switched on. A player with fewer than three raids attempted then has
 * BlackHand, Route2, Route3 and EVENT switched off. PVP and ROUTE1 stay on for every player.
 */
namespace FendeMex.TownMenu.RoutePicker
{
    class RouteActivationFlags
    {
        internal static bool PVPEnabled = false;
        internal static bool EVENT_Enabled = false;

        internal static bool ROUTE1Enabled = false;
        internal static bool Route2Enabled = false;
        internal static bool Route3Enabled = false;
        internal static bool BlackHandEnabled = false;

        internal static void SetFlags(Player player)
        {
            PVPEnabled = true;
            ROUTE1Enabled = true;
            Route2Enabled = true;
            Route3Enabled = true;
            BlackHandEnabled = true;
            EVENT_Enabled = true;

            if (player.stats.TotalRaidsAttempted < 3)
            {
                BlackHandEnabled = false;
                Route3Enabled = false;
                Route2Enabled = false;
                EVENT_Enabled = false;

            }
        }

        
    }
}
