/*
 * Reports first-time-user funnel steps to the analytics event log. PerformedFirstTimeUserFunnel
 * names each event after the funnel step and attaches two sets of player strings, the unique
 * launch days and the time played, both read from the player's behaviour object at the moment of
 * the call.
 */
using AnalyticsWrapper;
using Newtonsoft.Json;
using Spring.Comms;
using FendeMex.TutorialSystem.TownMenuTutorial;

using static FendeMex.Players.PlayerBehaviour;

namespace FendeMex.Annalytics.gpgs
{
    class GPGS_FTUF
    {

        //~~~~~~~~~ FTUF First Time User Funnel

        //Battle

        //1. Player Taps Row Button ...................................
        internal static void TappedRowButton() 
        {
        }

        //2. Player Releases Row Bar On A Valid Zone ...................................
        internal static void ReleasedRowBarOnValidZone()
        {
        }

        //3. Tutorial Phoenixes Spawn ...................................
        internal static void TutorialPhoenixesSpawned() 
        {
        }

        internal static void FiredProjectileSeaBattle()
        {
        }

        internal static void ReloadedAmmoSeaBattle()
        {
        }

        internal static void PlayerTappedMiniButtonInRecuitmentScreen()
        {
        }

        internal static void PerformedFirstTimeUserFunnel(FirstTimeUserFunnel firsttimeuserfunneltype, Player player)
        {
            // Both getters must return string arrays, since they become the two rows of this
            // jagged array; a null player or playerbehaviour makes this line throw before anything
            // is logged.
            string[][] playerDetails = { player.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(), player.playerbehaviour.GetTimePlayedAsString() };
            // For a defined enum member, ToString gives the member's name, so the event name is
            // the letter T followed by that name and each funnel step gets its own event.
            AnalyticsEventLog.TrackAnaylticsEvent("T" + firsttimeuserfunneltype.ToString(), playerDetails);
        }
    }
}
