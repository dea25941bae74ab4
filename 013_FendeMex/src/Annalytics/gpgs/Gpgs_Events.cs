/*
 * Logs the start of an event as one analytics event whose rows are the player's tracking and
 * play-time figures.
 */
using AnalyticsWrapper;
using FendeMex.Boats;
using GooglePlayServices;
using FendeMex.Events.CurrentEvent;

namespace FendeMex.Annalytics.gpgs
{
    class Gpgs_Events
    {
        internal static void StartedEvent(Player localplayer, EventHolder eventholder)
        {
            // Rows go in a fixed order: event ID, entries into this event, entries into any event,
            // land battles completed, sea battles completed, unique launch days, time played.
            AnalyticsEventLog.TrackAnaylticsEvent("StartedAnEvent",
                new string[][] { eventholder.GetEventID(),
                localplayer.Tracking.GetTotalTimesThisEventEntered(eventholder.EventUID,true),
                localplayer.Tracking.GetTotalTimesAnyEventEntered(true),
                localplayer.Tracking.GetLandBattlesCompleted(false),
                localplayer.Tracking.GetSeaBattlesCompleted(false),
                localplayer.playerbehaviour.GetTotalUniqueDaysAppLaunchedOn(),
                localplayer.playerbehaviour.GetTimePlayedAsString()});
        }
    }
}
