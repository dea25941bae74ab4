/*
 * Builds and runs the column of StatusEntryBar rows shown for one event page before a battle. The
 * constructor lays out rows with a running Cursor index, and which rows exist depends on the page.
 * Pages below 1 get progress, score, rank, time and top-wave rows; page 1 gets only progress and a
 * score row. Each update pulls score and rank text from the shared PageStatusManager, refreshes
 * the countdown to the active event's end and passes DeltaTime to the rows. StartExit and
 * DrawEvStatusManager visit the same rows, with the Using flags skipping rows never built.
 */
using System;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Events.PreBattleDisplay;
using FendeMex.Events.CurrentEvent;
using FendeMex.Game;
using FendeMex.Network;

namespace FendeMex.Events.PreBattleDisplay.Status
{
    class EvStatusManager
    {
        StatusEntryBar LocalPlayersScore;
        StatusEntryBar PartyScore;
        StatusEntryBar Rank;
        StatusEntryBar Time;
        StatusEntryBar Progress;
        StatusEntryBar TopWave;
        int EventID;

        bool WaitingForServerRank = false;


        /// <summary>
        /// Each flag is set only when its row was built in the constructor, and update, exit and
        /// draw check it before touching that row.
        /// </summary>
        bool UsingRank = false;
        bool UsingTime = false;
        bool UsingTopWave = false;
        bool UsingCountDown = false;

        /// <summary>
        /// End time of the active event, read only on page 0. It is used only when UsingCountDown
        /// was set alongside it.
        /// </summary>
        DateTime endtime;

        float WaitTimer = 10;

        DateTime LastPolledRefreshEvents = new DateTime();

        bool HasRecord = false;
        public EvStatusManager(int EventID, Player player, int Page, bool FirstLoadOfPage)
        {


            // Each row's Cursor value sets both its height and its fade-in delay in
            // StatusEntryBar. Example on page 0: progress 0, score 1, rank 2, time 3, top wave 4.
            // The top-wave row then sits at 250 + 4 * 80 = 570 and starts after 0.8.
            int Cursor = 0;

            Progress = new StatusEntryBar(Cursor, SEngine.Localization.Localization.GetText(252), true);
            Cursor++;

            HasRecord = false;
            if (Page < 1)
            {

                if (player.worldbossstatus.HasPlayerPlayedThisEvent(EventID) == true)
                {
                    HasRecord = true;

                }


                int CurrentPartyScore = player.worldbossstatus.getScore(EventID);
                CurrentPartyScore = player.worldbossstatus.GetCoOpScore(EventID);

                PartyScore = new StatusEntryBar(Cursor, SEngine.Localization.Localization.GetText(253) + CurrentPartyScore.ToString());
                Cursor++;

                // Only the first load of the present page starts in the waiting state, with the
                // score text replaced by waiting text. Other loads show the plain rank text until
                // PageStatusManager supplies values.
                if (Page == 0 & FirstLoadOfPage == true)
                {
                    Rank = new StatusEntryBar(Cursor, SEngine.Localization.Localization.GetText(254));
                    WaitingForServerRank = true;
                    PartyScore.Text = SEngine.Localization.Localization.GetText(255);
                }
                else
                {
                    WaitingForServerRank = false;
                    Rank = new StatusEntryBar(Cursor, SEngine.Localization.Localization.GetText(256));
                }
                Cursor++;
                UsingRank = true;

                // Only page 0 with an active event gets a live countdown; page -1 shows a fixed
                // time label.
                if (Page == 0)
                {
                    if (CurrentEventStaticHolder.HasCurrentlyActiveEvent == true)
                    {
                        endtime = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).EventEndTime;
                        UsingCountDown = true;

                    }
                    Time = new StatusEntryBar(Cursor, SEngine.Localization.Localization.GetText(257));
                    Cursor++;
                }
                else
                {
                    Time = new StatusEntryBar(Cursor, SEngine.Localization.Localization.GetText(1315));
                    Cursor++;
                }
                UsingTime = true;

                TopWave = new StatusEntryBar(Cursor, SEngine.Localization.Localization.GetText(259) + player.worldbossstatus.GetMaxWaveReached(EventID).ToString());
                UsingTopWave = true;
            }
            else
            {
                PartyScore = new StatusEntryBar(Cursor, SEngine.Localization.Localization.GetText(238));
                Cursor++;
            }


        }

        /// <summary>
        /// Progress and PartyScore are built on every page, so they are updated without a flag
        /// check.
        /// </summary>
        public void UpdateEvStatusManager(float DeltaTime, int Page, Player player, PageStatusManager pagestatusmanager)
        {
            Progress.UpdateStatusEntryBar(DeltaTime);
            PartyScore.UpdateStatusEntryBar(DeltaTime);

            UpdateScoreAndRank(DeltaTime, pagestatusmanager, Page);

            UpdateTime(DeltaTime);
            if (UsingTopWave)
            {
                TopWave.UpdateStatusEntryBar(DeltaTime);
            }
        }

        /// <summary>
        /// Text comes from this page's EventDisplayPage through pagestatusmanager. While the page
        /// waits for the server, the rows show waiting text dimmed to 0.2 plus a fifth of the
        /// shared medium flashing alpha. Once an answer is in, they show party score and rank at
        /// full alpha.
        /// </summary>
        void UpdateScoreAndRank(float DeltaTime, PageStatusManager pagestatusmanager, int Page)
        {





            if (pagestatusmanager.IsPageWaiting(Page))
            {
                // Page 1 builds no Rank row, so its waiting branch sets only the score text.
                if (Page == 1)
                {
                    PartyScore.Text = SEngine.Localization.Localization.GetText(238);
                }
                else
                {
                    PartyScore.Text = SEngine.Localization.Localization.GetText(255);
                    Rank.Text = SEngine.Localization.Localization.GetText(254);
                    Rank.TextAlphaMod = 0.2f + SEngine.Objects.FlashingAlpha.Medium.fAlpha * (float)0.2;
                    PartyScore.TextAlphaMod = Rank.TextAlphaMod;

                }
            }
            else
            {
                PartyScore.Text = pagestatusmanager.GetPartyScore(Page, SEngine.Localization.Localization.GetText(260));
                Rank.Text = pagestatusmanager.GetRank(Page, SEngine.Localization.Localization.GetText(1711));
                Rank.TextAlphaMod = 1;
                PartyScore.TextAlphaMod = 1;
            }



            if (UsingRank)
            {
                Rank.UpdateStatusEntryBar(DeltaTime);
            }
        }

        

        /// <summary>
        /// Formats the time left, dropping leading units that are zero. Example: 1 day 2 h 3 m 4 s
        /// gives "1d 2h 3m 4s ", and 45 s gives "45s ". A time not in the future falls through to
        /// the seconds component alone, such as "0s ". Any exception returns "xx".
        /// </summary>
        public string GetDifferenceInTimeAsString_TwoPrimeDigitOnly(DateTime End_Time, DateTime TimeNow)
        {
            try
            {

                TimeSpan ts = End_Time.Subtract(TimeNow);
                if (ts.Days >= 1)
                {
                    return ((ts.Days).ToString() + "d " + (ts.Hours).ToString() + "h " + (ts.Minutes).ToString() + "m " + (ts.Seconds).ToString() + "s ");
                }
                else if (ts.Hours >= 1)
                {
                    return (ts.Hours).ToString() + "h " + (ts.Minutes).ToString() + "m " + (ts.Seconds).ToString() + "s ";
                }
                else if (ts.Minutes >= 1)
                {
                    return (ts.Minutes).ToString() + "m " + (ts.Seconds).ToString() + "s ";

                }
                else if (ts.Seconds >= 1)
                {
                    return (ts.Seconds).ToString() + "s ";
                }
                else
                {
                    return (ts.Seconds).ToString() + "s ";
                }
            }
            catch
            {
                return "xx";
            }
        }
        void UpdateTime(float DeltaTime)
        {
            if (UsingTime == true)
            {
                if (UsingCountDown==true)
                {
                    bool IsServerTimeNow;
                    DateTime TimeNow = Game1.timemanager.GetDateTimeNow(out IsServerTimeNow);

                    // After the end time the row shows the ended text. While the holder still
                    // lists the event as active, event timings are refreshed at most once a
                    // minute, measured with local DateTime.Now rather than the game time manager.
                    // If the refresh leaves no active event, PersistentNetworkManager.GetEvent is
                    // raised.
                    if (TimeNow > endtime)
                    {
                        Time.Text = SEngine.Localization.Localization.GetText(261);

                        if (CurrentEventStaticHolder.HasCurrentlyActiveEvent == true)
                        {



                            if (DateTime.Now > (LastPolledRefreshEvents + TimeSpan.FromMinutes(1)))
                            {

                              LastPolledRefreshEvents = DateTime.Now;
                               
                                CurrentEventStaticHolder.RefreshActiveTimings();

                                if (CurrentEventStaticHolder.HasCurrentlyActiveEvent == false)
                                {
                                    PersistentNetworkManager.GetEvent = true;
                                }
                                
                            }

                        }

                        

                    }
                    else
                    {
                        Time.Text = SEngine.Localization.Localization.GetText(262) + GetDifferenceInTimeAsString_TwoPrimeDigitOnly(endtime, TimeNow);
                    }


                }
                
                Time.UpdateStatusEntryBar(DeltaTime);
            }
        }

        int GetIDForPageOneOrMinuOne(int ThisPage)
        {
            int ReturnID = -1;
            if (ThisPage == 0)
            {
                if (CurrentEventStaticHolder.HasCurrentlyActiveEvent == true)
                {
                    ReturnID = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID;
                }
            }
            else if (ThisPage == -1)
            {
                if (CurrentEventStaticHolder.HasCurrentlyActiveEvent == true)
                {
                    ReturnID = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID;
                }

            }
            return ReturnID;
        }



        /// <summary>
        /// Shows the player's stored score, then sets the rank row from the given values. A score
        /// of 0 ends waiting and shows a fixed text at full alpha. A negative rank puts both rows
        /// back to waiting text. Any other case leaves the rank row as it was.
        /// </summary>
        void UpdateRank(int NewRank, int NewScore, Player player, int EventUID)
        {



            PartyScore.Text = SEngine.Localization.Localization.GetText(253) + player.worldbossstatus.getScore(EventUID).ToString();


            if (NewScore == 0)
            {

                WaitingForServerRank = false;

                Rank.TextAlphaMod = 1;

                Rank.Text = SEngine.Localization.Localization.GetText(263);

            }
            else if (NewRank < 0)
            {

                WaitingForServerRank = true;
                Rank.Text = SEngine.Localization.Localization.GetText(254);

                PartyScore.Text = SEngine.Localization.Localization.GetText(255);
            }
        }

        /// <summary>
        /// Starts the exit alpha change on every row that was built.
        /// </summary>
        public void StartExit()
        {
            PartyScore.Exit();
            if (UsingRank)
            {
                Rank.Exit();
            }
            if (UsingTime)
            {
                Time.Exit();
            }
            if (UsingTopWave)
            {
                TopWave.Exit();
            }
            Progress.Exit();
        }

        /// <summary>
        /// Rows carry their own positions, so no offset is passed.
        /// </summary>
        public void DrawEvStatusManager(SpriteBatch pointspritebatch)
        {
            Progress.DrawStatusEntryBar(pointspritebatch, Vector2.Zero);
            PartyScore.DrawStatusEntryBar(pointspritebatch, Vector2.Zero);
            if (UsingRank)
            {
                Rank.DrawStatusEntryBar(pointspritebatch, Vector2.Zero);
            }
            if (UsingTime == true)
            {
                Time.DrawStatusEntryBar(pointspritebatch, Vector2.Zero);
            }
            if (UsingTopWave)
            {
                TopWave.DrawStatusEntryBar(pointspritebatch, Vector2.Zero);
            }
        }


    }
}
