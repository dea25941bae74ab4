/*
 * Owns the three EventDisplayPage objects for the past, present and future pages, in a static
 * array shared by every instance and indexed by page number plus one. Each update refreshes event
 * timings when the future event's start or the active event's end has passed, then updates all
 * three pages. The shown page, passed by ref, moves to another page with an event when its own
 * event disappears, or to a start page when it is -2 or less. While neither a present nor a future
 * event exists, it also re-requests events with a doubling delay.
 */
using FendeMex.Network;
using FendeMex.Events.CurrentEvent;
namespace FendeMex.Events.PreBattleDisplay.Status
{
    class PageStatusManager
    {
        private static EventDisplayPage[] eventpagemanager;

        float ShuffleTimer = 0;

        public PageStatusManager()
        {
            // The first instance creates the pages for numbers -1, 0 and 1; later instances keep
            // them and reset them instead.
            if (eventpagemanager == null)
            {
                eventpagemanager = new EventDisplayPage[3];
                for (int i = 0; i < 3; i++)
                {
                    int PageNumber = i - 1;
                    eventpagemanager[i] = new EventDisplayPage(PageNumber);
                }

            }
            else
            {
                ResetAllPages();
            }
        }

        /// <summary>
        /// Page numbers -1, 0 and 1 map to indexes 0, 1 and 2; other numbers fall outside the
        /// array.
        /// </summary>
        public bool IsPageWaiting(int PageNumber)
        {
            return eventpagemanager[(PageNumber + 1)].WaitingForServer_UseThisFlagToSetWaitingText;
        }


        public string GetPartyScore(int Page, string AppendThis)
        {
            return eventpagemanager[(Page + 1)].GetPartyScore(AppendThis);
        }


        public string GetRank(int Page, string AppendThis)
        {
            return eventpagemanager[(Page + 1)].GetRank(AppendThis);
        }


        /// <summary>
        /// Prefers the present page, then the future, then the past, and returns -2 when none has
        /// an event.
        /// </summary>
        public int GetStartPage()
        {
            int Page = -2;
            if (eventpagemanager[(1)].CurrentyPageEventID > -1)
            {
                Page = 0;
            }
            else if (eventpagemanager[(2)].CurrentyPageEventID > -1)
            {
                Page = 1;

            }
            else if (eventpagemanager[(0)].CurrentyPageEventID > -1)
            {
                Page = -1;

            }

            return Page;
        }

        /// <summary>
        /// Any page whose event ID changed sets ForceReset, and a true value passed in by the
        /// caller also counts; all pages are then reset after the loop. Page is written only at the
        /// end, so every page in the loop sees the same page number.
        /// </summary>
        public void UpdatePageStatusManager(ref int Page, float DeltaTime, Player player, ref bool ForceReset)
        {
            {
                ShuffleTimer -= DeltaTime;


                int NewPage = Page;

                UpdateP1_THEFUTURE();
                UpdateP0_THEPRESENT();

                for (int i = 0; i < eventpagemanager.Length; i++)
                {

                    bool IsDifferentEvent = eventpagemanager[i].UpdateEventDisplayPage(DeltaTime, Page, player);
                    if (IsDifferentEvent == true)
                    {
                        ForceReset = true;
                        // At -2 and below the start page is picked after the loop instead.
                        if (Page > -2 && eventpagemanager[i].CurrentyPageEventID <= -1)
                        {
                            //This event is finished! Next Page
                            NewPage = GetNextPage(Page);
                        }
                    }

                }
                if (Page <= -2)
                {
                    NewPage = GetStartPage();
                }
                UpdateAutoRePoll(DeltaTime);
                if (ForceReset == true)
                {
                    ResetAllPages();
                }
                Page = NewPage;

            }
        }

        

        /// <summary>
        /// Once the future event's start time has passed, the holder's timings are refreshed at
        /// most once per 10 of ShuffleTimer. UpdateP0_THEPRESENT shares that timer for an active
        /// event past its end.
        /// </summary>
        void UpdateP1_THEFUTURE()
        {
            if (CurrentEventStaticHolder.HasEventInTheFuture == true)
            {
                bool IsServerTimeNow;
                if (CurrentEventStaticHolder.QuickGetEventFrom_FUTURE_CheckFirst(true).EventStartTime < Game1.timemanager.GetDateTimeNow(out IsServerTimeNow))
                {

                    if (ShuffleTimer < 0)
                    {

                        CurrentEventStaticHolder.RefreshActiveTimings();
                        ShuffleTimer = 10;

                    }
                }
            }
        }
        void ResetAllPages()
        {
            for (int i = 0; i < 3; i++)
            {
                eventpagemanager[i].ResetUponEnteringScreen();
            }

        }


        /// <summary>
        /// Static, so the back-off carries over between instances.
        /// </summary>
        static float TimeWithNoEventEitherPrssentOfFuture = 0;
        static float RepollTimeForEvent = 5;

        /// <summary>
        /// While neither a present nor a future event exists, GetEvent is raised with a doubling
        /// wait. The first update requests at once, then waits 5, then 10, 20 and so on, so
        /// requests go out at about 0, 5, 15 and 35. Any event resets the wait to 5 and the counter
        /// to 0.
        /// </summary>
        void UpdateAutoRePoll(float DeltaTime)
        {

            

            if (CurrentEventStaticHolder.HasEventInTheFuture == false && CurrentEventStaticHolder.HasCurrentlyActiveEvent == false)
            {
                TimeWithNoEventEitherPrssentOfFuture -= DeltaTime;
                if (TimeWithNoEventEitherPrssentOfFuture < 0)
                {
                    PersistentNetworkManager.GetEvent = true;
                    TimeWithNoEventEitherPrssentOfFuture = RepollTimeForEvent;
                    RepollTimeForEvent *= 2;
                }
            }
            else
            {
                RepollTimeForEvent = 5;
                TimeWithNoEventEitherPrssentOfFuture = 0;
            }

        }


        void UpdateP0_THEPRESENT()
        {
            if (CurrentEventStaticHolder.HasCurrentlyActiveEvent == true)
            {
                bool IsServerTimeNow;
                if (CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).EventEndTime < Game1.timemanager.GetDateTimeNow(out IsServerTimeNow))
                {

                    if (ShuffleTimer < 0)
                    {
                       
                        CurrentEventStaticHolder.RefreshActiveTimings();
                        ShuffleTimer = 10;

                    }
                }
            }
        }

        /// <summary>
        /// From the past page it tries present then future; from present, future then past; from
        /// future, present then past. It returns -2 when no other page has an event. ArrayAdjuster
        /// turns a page number into its array index.
        /// </summary>
        public int GetNextPage(int CurrentPage)
        {
            int ReturnPage = -2;
            int ArrayAdjuster = 1;
            if (CurrentPage == -1)
            {
                if (eventpagemanager[ArrayAdjuster].CurrentyPageEventID > -1)
                {
                    ReturnPage = 0;
                }
                else if (eventpagemanager[1 + ArrayAdjuster].CurrentyPageEventID > -1)
                {
                    ReturnPage = 1;
                }
            }
            else if (CurrentPage == 0)
            {
                if (eventpagemanager[1 + ArrayAdjuster].CurrentyPageEventID > -1)
                {
                    ReturnPage = 1;
                }
                else if (eventpagemanager[-1 + ArrayAdjuster].CurrentyPageEventID > -1)
                {
                    ReturnPage = -1;
                }
            }
            else if (CurrentPage == 1)
            {
                if (eventpagemanager[ArrayAdjuster].CurrentyPageEventID > -1)
                {
                    ReturnPage = 0;
                }
                else if (eventpagemanager[-1 + ArrayAdjuster].CurrentyPageEventID > -1)
                {
                    ReturnPage = -1;
                }
            }
            return ReturnPage;
        }
    }
}
