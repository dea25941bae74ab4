using System;
using System.Collections.Generic;
using FendeMex;
using SEngine;
using FendeMex.Network.Events;
using FendeMex.Network;

namespace FendeMex.Events.CurrentEvent
{
    /// <summary>
    /// Static store of every event schedule received, plus the indexes of the active, last ended
    /// and next upcoming event.
    /// </summary>
    class CurrentEventStaticHolder
    {


        static System.Collections.Generic.List<EventInfo> AllRetrievedEventInfo = new List<EventInfo>();


        static DateTime LastDateTimeRefreshed = new DateTime();
        /// <summary>
        /// These indexes point into AllRetrievedEventInfo and are only valid until the list is
        /// trimmed or reloaded, so readers bounds-check them.
        /// </summary>
        static int LastFoundEvent = -1;
        static int LastCompletedEvent_FromThePast = -1;
        static int FutureEventIndex = -1;

        /// <summary>
        /// This is to flag when an event is currently on.
        /// </summary>
        public static bool HasCurrentlyActiveEvent = false;

        /// <summary>
        /// this flags two things. It flags up if there exists a previous event that isn't offline OR missing, and
        /// because the server retrieves its data every time it boots, this is question is, was an event in the past?
        /// 
        /// </summary>
        public static bool HasEventInThePast = false;

        /// <summary>
        /// simliar to the above, but tells the application if there exists information about a future scheduled event.
        /// </summary>
        public static bool HasEventInTheFuture = false;

        /// <summary>
        /// this flags up if the time we have just retrieved is using the server.
        /// </summary>
        public static bool IsServerTime = false;

        /// <summary>
        /// Clears only the three flags; the stored indexes and list stay until RefreshActiveTimings
        /// runs again.
        /// </summary>
        static public void ResetResetOnRestartGameFromCloudSave()
        {
            HasCurrentlyActiveEvent = false;
            HasEventInThePast = false;
            HasEventInTheFuture = false;
        }


        static public void AddreshlyRetrievedEventInfo(EventInfo eventinfo)
        {
            if (AllRetrievedEventInfo == null)
                AllRetrievedEventInfo = new List<EventInfo>();

            // A duplicate needs both the same id and the same end time, so a rescheduled event
            // with a new end time is kept as a separate entry.
            bool alreadyExists = false;
            for (int i = 0; i < AllRetrievedEventInfo.Count; i++)
            {
                // this list is reset on every boot up, so if an event has already ended,  its possible that it has attemptted to be reintered.
                // this check extends to the expirtytimestamp. SHOULD be the same id, but have a differnt timestamp.
                if (AllRetrievedEventInfo[i].Event_ID == eventinfo.Event_ID && eventinfo.EventEndTime == AllRetrievedEventInfo[i].EventEndTime)
                    alreadyExists = true;
            }

            if (!alreadyExists)
            {
                AllRetrievedEventInfo.Add(eventinfo);
            }

            // make sure this data is correct.
            RefreshActiveTimings();

            // With nothing running and nothing scheduled, another event fetch is requested from
            // the network manager.
            if(!HasCurrentlyActiveEvent && !HasEventInTheFuture)
                PersistentNetworkManager.GetEvent = true;

            // An event needing a newer client version queues a server status message so the player
            // is told to update.
            if (eventinfo.VersionNumberForEvent > Game1.VersionNumber)
            {
                FendeMex.Network.Messages.MessageTypes.Message_Serverstatus MBD = new Network.Messages.MessageTypes.Message_Serverstatus();
                MBD.VersionNumberForThisUsersRegionAndPlatform = 1000;
                MessageDisplaySystem.PendingMessages.AddNewmessage(MBD, null);
            }

        }

        static public void ClearAllEvents()
        {

        }

        /// <summary>
        /// Returns the first match by id; if one id has several end times, earlier entries win.
        /// </summary>
        static public EventInfo GetEventInfo(int EventID)
        {
            for (int i = 0; i < AllRetrievedEventInfo.Count; i++)
            {
                if (AllRetrievedEventInfo[i].Event_ID == EventID)
                    return AllRetrievedEventInfo[i];
            }
            return null;
        }

        /// <summary>
        /// Unlike GetEventInfo, this keeps the last match, and returns an empty string when no id
        /// matches.
        /// </summary>
        static public string GetEventRewardData(int UID)
        {
            string retstring = "";
            for (int i = 0; i < AllRetrievedEventInfo.Count; i++)
            {
                if (AllRetrievedEventInfo[i].Event_ID == UID)
                {
                    retstring = AllRetrievedEventInfo[i].EventRewardData;
                }
            }
            return retstring;
        }

        static public void SetUpEvent(ref EventHolder eventholder)
        {
            // Uses the cached result without refreshing, so callers should have run
            // RefreshActiveTimings first.
            eventholder.SetUpOnlineEvent(QuickGet_CURRENTLYACTIVE_CheckFirst(true));
        }

        /// <summary>
        /// Never refreshes, regardless of QuickGet, unlike the past and active getters.
        /// </summary>
        static public EventInfo QuickGetEventFrom_FUTURE_CheckFirst(bool QuickGet)
        {
            if (HasEventInTheFuture && FutureEventIndex > -1 && FutureEventIndex < AllRetrievedEventInfo.Count)
            {
                return AllRetrievedEventInfo[FutureEventIndex];
            }

            return null;
        }

        static public EventInfo QuickGetEventFrom_PAST_CheckFirst(bool QuickGet)
        {
            if (!QuickGet)
            {
                RefreshActiveTimings();
            }

            if (HasEventInThePast && LastCompletedEvent_FromThePast > -1 && LastCompletedEvent_FromThePast < AllRetrievedEventInfo.Count)
            {
                return AllRetrievedEventInfo[LastCompletedEvent_FromThePast];
            }

            return null;
        }

        static public EventInfo QuickGet_CURRENTLYACTIVE_CheckFirst(bool QuickGet)
        {
            if (!QuickGet)
            {
                    RefreshActiveTimings();
            }
            
            if (HasCurrentlyActiveEvent && LastFoundEvent > -1 && LastFoundEvent < AllRetrievedEventInfo.Count)
            {
                return AllRetrievedEventInfo[LastFoundEvent];
            }
            
            return null;
        }

        static public void RefreshPastEvents(Player player)
        {
        }

        /// <summary>
        /// Recomputes all three flags and indexes from scratch against the current time.
        /// </summary>
        static public void RefreshActiveTimings()
        {
            bool FoundEvent = false;

            // Starts at DateTime.MinValue so any ended event beats it; the latest end before now
            // wins.
            DateTime Smallest = new DateTime();
            // Sentinel far in the future so the earliest upcoming start wins.
            DateTime LargestFuture = new DateTime(4000, 1, 1);
            LastCompletedEvent_FromThePast = -1;
            LastFoundEvent = -1;
            FutureEventIndex = -1;

            HasEventInTheFuture = false;
            HasCurrentlyActiveEvent = false;
            HasEventInThePast = false;


            // When the time did not come from the server, LastDateTimeRefreshed keeps its older
            // value.
            DateTime TimeNow = Game1.timemanager.GetDateTimeNow(out IsServerTime, false);

            if (IsServerTime)
                LastDateTimeRefreshed = TimeNow;
           

            if (AllRetrievedEventInfo != null)
            {

                for (int i = 0; i < AllRetrievedEventInfo.Count; i++)
                {
                    // checking if the current date is within the bounds of this events dates.
                    if (AllRetrievedEventInfo[i].EventStartTime < TimeNow &&
                        AllRetrievedEventInfo[i].EventEndTime > TimeNow)
                    {
                        // If windows overlap, the last active entry in the list wins.
                        FoundEvent = true;
                        HasCurrentlyActiveEvent = true;
                        LastFoundEvent = i;
                    }
                    
                    // or is it a previous event?
                    if (AllRetrievedEventInfo[i].EventEndTime < TimeNow &&
                        AllRetrievedEventInfo[i].EventEndTime > Smallest)
                    {
                        Smallest = AllRetrievedEventInfo[i].EventEndTime;
                        LastCompletedEvent_FromThePast = i;
                        HasEventInThePast = true;
                    }

                    if ( AllRetrievedEventInfo[i].EventStartTime > TimeNow &&
                        AllRetrievedEventInfo[i].EventStartTime < LargestFuture)
                    {
                        LargestFuture = AllRetrievedEventInfo[i].EventStartTime;
                        HasEventInTheFuture = true;
                        FutureEventIndex = i;
                    }

                }
            }
        }



        /// <summary>
        /// Keeps only the newest 50 entries by list order before writing; for 60 entries, indexes
        /// 10 to 59 are kept.
        /// </summary>
        static public void SavestatEvents(Writer writer)
        {
            // ensure that there are no more than 50 of em.
            if (AllRetrievedEventInfo.Count > 50)
            {
                List<EventInfo> newliZ = new List<EventInfo>();

                for (int s = AllRetrievedEventInfo.Count - 50; s < AllRetrievedEventInfo.Count; s++)
                {
                    // Guard is always true here because the count exceeds 50 inside this block.
                    if(s>-1)
                        newliZ.Add(AllRetrievedEventInfo[s]);
                }


                AllRetrievedEventInfo = null;

                AllRetrievedEventInfo = newliZ;
            }
            
            
            
            // The count is written first, so loading must read "e" before the entries, in the same
            // order.
            writer.WriteInt("e", AllRetrievedEventInfo.Count);
            for (int i = 0; i < AllRetrievedEventInfo.Count; i++)
            {
                AllRetrievedEventInfo[i].SaveEventInfo(writer);
            }

        }

        static public void LoadstatEvents(Reader reader)
        {
            int amountofdata = 0;
            reader.ReadInt("e", ref amountofdata);
            // Replaces the list entirely, so the cached indexes are stale until
            // RefreshActiveTimings runs.
            AllRetrievedEventInfo = new List<EventInfo>();
            for (int i = 0; i < amountofdata; i++)
            {
                EventInfo Giddy = new EventInfo(reader);
                AllRetrievedEventInfo.Add(Giddy);
            }
        }


    }
}
