/*
 * Tracks the leaderboard result for one page of the event display. Page -1 is the latest past
 * event, 0 the active one and 1 the next future one, each resolved through
 * CurrentEventStaticHolder to an event ID or -1. UpdateEventDisplayPage follows ID changes and,
 * while its page is on screen, asks EventLeaderboardManager for a position. Once the manager's
 * finished request matches this page's ID, it copies the rank and score. GetRank and GetPartyScore
 * turn the stored values into display text.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Events.CurrentEvent;
using FendeMex.Network.Events;


namespace FendeMex.Events.PreBattleDisplay.Status
{
    class EventDisplayPage
    {
        int Page;
        public int CurrentyPageEventID = -1;

        /// <summary>
        /// A value of -1 in CurrentPartyScore or CurrentRank means no answer has arrived yet.
        /// </summary>
        int CurrentPartyScore = -1;
        int CurrentRank = -1;
        float PollTimer = 0;

        /// <summary>
        /// Starts true, so a page shows waiting text until a matching answer arrives.
        /// </summary>
        public bool WaitingForServer_UseThisFlagToSetWaitingText = true;

        DateTime timeLastPolled;
        public EventDisplayPage(int _Page)
        {

            Page = _Page;


            CurrentyPageEventID = GetCurrentIDForThisPage(Page);
        }

        /// <summary>
        /// PollTimer goes back to 0, so the next update while this page is on screen sends a
        /// request right away.
        /// </summary>
        public void ResetUponEnteringScreen()
        {
            //Starting
            CurrentPartyScore = -1;
            CurrentRank = -1;
            WaitingForServer_UseThisFlagToSetWaitingText = true;
            CurrentyPageEventID = GetCurrentIDForThisPage(Page);
            ResetPageStuff();
        }

        public bool UpdateEventDisplayPage(float DeltaTime, int PageCurrentlyOnScreen, Player player)
        {
            bool PageIDHasChanged = false;


            int CurrentEventID = GetCurrentIDForThisPage(Page);
            if (CurrentEventID != CurrentyPageEventID)
            {
                PageIDHasChanged = true;
                CurrentyPageEventID = CurrentEventID;
                ResetPageStuff();
            }


            if (CurrentyPageEventID != -1)
            {
                if (Page < 1)
                {
                    // The timer counts down even off screen, but only the page on screen sends a
                    // request, at most once per 300 of DeltaTime. Page 1 never requests.
                    PollTimer -= DeltaTime;
                    if (PageCurrentlyOnScreen == Page)
                    {
                        if (PollTimer < 0)
                        {

                            EventLeaderboardManager.GetEventLeaderboardPosition(CurrentyPageEventID, player);
                            WaitingForServer_UseThisFlagToSetWaitingText = true;
                            PollTimer = 300;

                        }
                    }
                }
            }
            if (WaitingForServer_UseThisFlagToSetWaitingText == true)
            {
                //I have requested the postion, but the server is still getting it. We have to wait.
                if (EventLeaderboardManager.RequestLeaderBoardNow == false && EventLeaderboardManager.GettingEventLeaderBoard == false)
                {
                    if (EventLeaderboardManager.IDToGet == "" + CurrentyPageEventID)
                    {
                        //It is back! But false
                        if (EventLeaderboardManager.CurrentEventLeaderboardPosition == -2)
                        {


                        }
                        else
                        {
                            WaitingForServer_UseThisFlagToSetWaitingText = false;
                            CurrentRank = EventLeaderboardManager.CurrentEventLeaderboardPosition;
                            CurrentPartyScore = EventLeaderboardManager.CurrentEventScore;



                        }

                    }
                }
            }
            return PageIDHasChanged;
        }

        void ResetPageStuff()
        {
            PollTimer = 0;
        }

        int GetCurrentIDForThisPage(int Page)
        {
            int ReturnID = -1;
            if (Page == -1)
            {
                if (CurrentEventStaticHolder.HasEventInThePast == true)
                {
                    ReturnID = CurrentEventStaticHolder.QuickGetEventFrom_PAST_CheckFirst(true).Event_ID;
                }
            }
            else if (Page == 0)
            {
                if (CurrentEventStaticHolder.HasCurrentlyActiveEvent == true)
                {
                    ReturnID = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID;
                }
            }
            else if (Page == 1)
            {
                if (CurrentEventStaticHolder.HasEventInTheFuture == true)
                {
                    ReturnID = CurrentEventStaticHolder.QuickGetEventFrom_FUTURE_CheckFirst(true).Event_ID;
                }
            }
            return ReturnID;
        }

        public string GetRank(string ApendThis)
        {
            if (CurrentRank > -1)
            {
                return (ApendThis + CurrentRank.ToString());
            }
            else
            {
                return SEngine.Localization.Localization.GetText(256);
            }
        }
        /// <summary>
        /// A score still at -1 produces the literal text "ERROR".
        /// </summary>
        public string GetPartyScore(string AppendThis)
        {
            if (CurrentPartyScore > -1)
            {
                return AppendThis + CurrentPartyScore.ToString();
            }
            else
            {
                return "ERROR";
            }
        }
    }
}
