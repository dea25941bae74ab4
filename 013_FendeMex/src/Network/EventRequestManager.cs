/*
 * Decides on each game update whether to ask the server for the current event, keeping at most one
 * request in flight and backing off after failures. UpdateEventRequestManager returns early while
 * events are blocked, a request is pending, the player lacks a Selvanex ID or the comms manager is
 * not connected. Otherwise it sends through DoEventDatRequest on the first poll, when
 * PersistentNetworkManager.GetEvent is set, or once a retry delay has passed.
 * EventDataResponseRetrieved is the callback given to the request; it updates the retry state or
 * hands the event to CurrentEventStaticHolder.
 */
using System;
using FendeMex.Events.CurrentEvent;
using FendeMex.Network.Events;
using FendeMex.Server;
using FendeMex.TownMenu.RoutePicker;

namespace FendeMex.Network
{
    internal class EventRequestManager
    {
        /// <summary>
        /// Cleared at the end of each update that gets past the early returns; this class never
        /// sets it to true.
        /// </summary>
        internal static bool NewEventWasFound;

        /// <summary>
        /// Static, so the pending state is shared by all instances; only EventDataResponseRetrieved
        /// clears it.
        /// </summary>
        static internal bool IsPollingForEventData = false;

        /// <summary>
        /// False until the first request goes out, so the first eligible update polls at once.
        /// </summary>
        private bool HasPolled;

        private DateTime LastTimePolled;
        

        internal static int EventTries;

        private static  bool RetryEvent;

        public delegate void DEL_EventDataResponseRetrieved(LatestEventResponse response);

        public void UpdateEventRequestManager( Player player, ref EventHolder eventholder)
        {

            if (FlagSettings.BlockEvents == true)
            {
                return;
            }
            if (IsPollingForEventData == true)
            {
                return;
            }

            if (player.socialData.HasSelvanexID==false)
            {
                return;
            }
            if (Spring.Comms.SpringCommManager.Singleton.ConnectedToServer == false)
            {
                return;
            }
            bool ApplyDelay;
            bool DlayIsDone=false;
            if (RetryEvent == true)
            {
               
                // Backoff: after one failure the retry goes out on the next update, two to four
                // failures wait that many minutes past LastTimePolled, and five or more wait 60
                // minutes. For example, EventTries 3 polls only once more than 3 minutes have
                // passed.
                if (EventTries > 1)
                {
                    int MinToDelay = 1;
                    if (EventTries < 5)
                    {
                        MinToDelay = EventTries;
                    }
                    else
                    {
                        MinToDelay = 60;
                    }
                    if (Game1.timemanager.GetDateTimeNow(out ApplyDelay, false) > LastTimePolled.AddMinutes(MinToDelay))
                    {
                        DlayIsDone = true;
                    }
                }
                else
                {
                    DlayIsDone = true;
                }

                
            }

            // An end time still ahead while no current or future event is known forces a fetch
            // through GetEvent.
            if (eventholder.EndTime > Game1.timemanager.GetDateTimeNow(out ApplyDelay, false))
            {
                if (CurrentEventStaticHolder.HasCurrentlyActiveEvent == false)
                {
                    if (CurrentEventStaticHolder.HasEventInTheFuture == false)
                    {
                        PersistentNetworkManager.GetEvent = true;
                    }
                }
            }

            
            
            if ((HasPolled==false || PersistentNetworkManager.GetEvent==true)|| DlayIsDone==true)
            {
                // While an event is active nothing is sent and a pending GetEvent is dropped.
                // Otherwise events must be unlocked at game start or the route picker's event icon
                // must be available.
                if (CurrentEventStaticHolder.HasCurrentlyActiveEvent == false)
                {
                    if (FlagSettings.UnlockEventsAtGameStart == true || RouteSelectionManager.EventIconIsAvailable)
                    {
                        PersistentNetworkManager.GetEvent = false;
                        DoEventDatRequest(player);
                        HasPolled = true;
                        LastTimePolled = Game1.timemanager.GetDateTimeNow(out ApplyDelay, false);
                    }
                }
                else
                {
                    PersistentNetworkManager.GetEvent = false;
                }
            }

            NewEventWasFound = false;
        }

        public void DoEventDatRequest(Player player)
        {
            if (IsPollingForEventData == true)
            {
                return;
            }
            IsPollingForEventData = true;
            // The created object is not kept; until the EventDataResponseRetrieved delegate runs,
            // IsPollingForEventData blocks further requests.
            DoGetCurrentEventFromServer dogetcurrenteventfromserver = new DoGetCurrentEventFromServer(new GetCurrentEventFromServer(), new DEL_EventDataResponseRetrieved(EventDataResponseRetrieved));
        }
        public void BrimezaMoveThis_RequestEventInfoFromServer(DEL_EventDataResponseRetrieved outdelegate)
        {
            LatestEventResponse eventreponse = new LatestEventResponse();

            if(Game1.Rnd.Next(0,2)==0)
            {
                eventreponse.error = ServerRequestErrorType.NoEventWasFound;
            }
            else
            {
                bool ApplydDelay;
                eventreponse.st = Game1.timemanager.GetDateTimeNow(out ApplydDelay, false);
                eventreponse.et = eventreponse.st.AddDays(3);
                eventreponse.ID = 1;
            }
            outdelegate.Invoke(eventreponse);

        }
        public void EventDataResponseRetrieved(LatestEventResponse response)
        {
            IsPollingForEventData = false;
            IsPollingForEventData = false;


            // Any error keeps RetryEvent set so the next updates apply the backoff; success clears
            // the retry count and any forced fetch before storing the event.
            if (response.error != ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                EventTries++;
                RetryEvent = true;
            }
            else
            {
                RetryEvent = false;
                EventTries = 0;
                PersistentNetworkManager.GetEvent = false;
               
                CurrentEventStaticHolder.AddreshlyRetrievedEventInfo(new EventInfo(response));
            }

        }
    }
}
