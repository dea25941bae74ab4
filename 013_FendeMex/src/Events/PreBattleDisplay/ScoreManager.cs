/*
 * Tracks the player's score and leaderboard rank for the active event (page 0) and the latest past
 * event (page -1), in static fields shared by every instance. UpdateScoreManager reads scores from
 * player.worldbossstatus and asks EventLeaderboardManager for positions, at most once a minute per
 * board unless something changes. RankWasReturned receives an answered rank by leaderboard ID and
 * raises the JustUpdated flags for other code to read. For the past board, a rank from the server
 * is written back to the player as a final rank on the next update, and an already stored final
 * rank skips the server entirely.
 */
using System;
using FendeMex.Events.CurrentEvent;
using FendeMex.Network;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Network.Events;



namespace FendeMex.Events.PreBattleDisplay
{
    class ScoreManager

    {
        /// <summary>
        /// Both start at DateTime.MinValue, so the first one-minute check after launch always
        /// passes.
        /// </summary>
        static DateTime TimeLastCurrentLeaderBoardPolled = new DateTime();
        static DateTime TimeLastOldLeaderBoardPolled = new DateTime();

        internal static int CurrentLeaderboardIDPolled = -1;

        internal static int PreviousLeaderboardIDPolled = -1;


        internal static int CurrentBoardScore = 0;
        internal static int RankForOldBoard = 0;
        internal static int RankForCurrentBoard = 0;

        internal static bool NewScoreRecorded;

        internal static bool MainRankustUpdated;

        internal static bool OldRankJustUpdated;

        internal static int OldBoardScore = 0;

        /// <summary>
        /// Set when a past-board rank arrives and cleared by the next UpdateScoreManager, which
        /// then decides whether to store it as the player's final rank.
        /// </summary>
        static bool tryToSetFinalRankOnOldLeaderBoard = false;

        /// <summary>
        /// Setting NewScoreRecorded makes the next page-0 update re-read the current score and
        /// rank. Clearing the previous ID makes the page -1 branch treat the past event as new and
        /// reload it.
        /// </summary>
        public ScoreManager()
        {
            NewScoreRecorded = true;
            OldBoardScore = -1;
            PreviousLeaderboardIDPolled = -1;
            TryingToGetOldBoard = false;
        }
        /// <summary>
        /// Matches the answer to whichever board asked for it; an ID equal to neither polled board
        /// is ignored. The old board flags an update only when the rank really changes, and its
        /// answer stops the one-minute retries. The current board is flagged on every answer.
        /// </summary>
        internal static void RankWasReturned(int LeaderboardID, int Rank)
        {
            if (LeaderboardID == PreviousLeaderboardIDPolled)
            {
                tryToSetFinalRankOnOldLeaderBoard = true;

                if (RankForOldBoard != Rank)
                {
                    RankForOldBoard = Rank;
                    OldRankJustUpdated = true;

                }
                TryingToGetOldBoard = false;

            }
            else if (LeaderboardID == CurrentLeaderboardIDPolled)
            {
                RankForCurrentBoard = Rank;

                MainRankustUpdated = true;

            }

        }

        /// <summary>
        /// True while the past board has a score but no recorded final rank. It keeps the page -1
        /// branch polling the server once a minute until RankWasReturned clears it.
        /// </summary>
        static bool TryingToGetOldBoard = false;


        public void UpdateScoreManager(Player player, int CurrentPage)
        {
            // The past event is checked again so that a rank arriving after the past event has
            // changed is not stored against the wrong ID. It is made final only when the time
            // source reports server time.
            if (tryToSetFinalRankOnOldLeaderBoard == true)
            {
                tryToSetFinalRankOnOldLeaderBoard = false;

                if (CurrentEventStaticHolder.HasEventInThePast == true)
                {
                    if (CurrentEventStaticHolder.QuickGetEventFrom_PAST_CheckFirst(false).Event_ID == PreviousLeaderboardIDPolled)
                    {
                        if (CurrentEventStaticHolder.HasEventInThePast == true && CurrentEventStaticHolder.IsServerTime == true)
                        {
                            player.worldbossstatus.SetRank(PreviousLeaderboardIDPolled, RankForOldBoard, true);
                        }
                    }
                }

            }

            // Refreshes the current board on the first active event, when the event ID changes
            // (rank reset to -1), when a minute has passed since the last poll, or after a new
            // score was recorded.
            if (CurrentPage == 0)
            {
                bool TimerActivated = false;
                if (CurrentLeaderboardIDPolled < 0)
                {
                    if (CurrentEventStaticHolder.HasCurrentlyActiveEvent == true)
                    {
                        CurrentLeaderboardIDPolled = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID;
                        TimerActivated = true;
                    }
                }
                else
                {
                    if (CurrentEventStaticHolder.HasCurrentlyActiveEvent == true)
                    {
                        if (CurrentLeaderboardIDPolled != CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID)
                        {
                            CurrentLeaderboardIDPolled = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID;
                            MainRankustUpdated = true;
                            TimerActivated = true;
                            RankForCurrentBoard = -1;
                        }

                        bool IsServerTimeNow;
                        if (Game1.timemanager.GetDateTimeNow(out IsServerTimeNow) > TimeLastCurrentLeaderBoardPolled + TimeSpan.FromMinutes(1))
                        {
                            TimerActivated = true;

                        }
                        if (NewScoreRecorded == true)
                        {
                            NewScoreRecorded = false;
                            TimerActivated = true;
                        }

                    }
                }


                if (TimerActivated == true)
                {
                    CurrentBoardScore = player.worldbossstatus.getScore(CurrentLeaderboardIDPolled);
                    TimeLastCurrentLeaderBoardPolled = Game1.timemanager.GetDateTimeNow(out bool IsServerTimeNow2);
                    // With a score of 0 no position is requested and MainRankustUpdated is raised
                    // at once. Example: a score of 1200 sends a request for
                    // CurrentLeaderboardIDPolled, while a score of 0 sends none.
                    if (CurrentBoardScore > 0)
                    {
                        EventLeaderboardManager.GetEventLeaderboardPosition(CurrentLeaderboardIDPolled, player);
                    }
                    else
                    {
                        MainRankustUpdated = true;
                    }



                }


            }
            if (CurrentPage == -1)
            {

                if (CurrentEventStaticHolder.HasEventInThePast == true)
                {
                    int TempID = CurrentEventStaticHolder.QuickGetEventFrom_PAST_CheckFirst(true).Event_ID;
                    bool TimeActivated = false;
                    // Runs once per new past event. A score of 0 needs no rank, a stored final
                    // rank is used directly, and otherwise the one-minute server polling below is
                    // switched on.
                    if (TempID != PreviousLeaderboardIDPolled)
                    {
                        PreviousLeaderboardIDPolled = TempID;
                        OldBoardScore = player.worldbossstatus.getScore(TempID);
                        if (OldBoardScore == 0)
                        {
                            OldRankJustUpdated = true;
                        }
                        else
                        {

                            int FinalRank = player.worldbossstatus.GetFinalRank(TempID, out bool HasBeenRecordedFinalRank);

                            if (HasBeenRecordedFinalRank == true)
                            {
                                OldRankJustUpdated = true;
                                RankForOldBoard = FinalRank;
                            }
                            else
                            {
                                TryingToGetOldBoard = true;
                            }
                        }
                    }


                    if (TryingToGetOldBoard == true)
                    {
                        // TimeLastOldLeaderBoardPolled starts at MinValue, so the first poll for a
                        // past board goes out on the same update that switched polling on.
                        if (Game1.timemanager.GetDateTimeNow(out bool IsServerTimeNowFalse) > TimeLastOldLeaderBoardPolled + TimeSpan.FromMinutes(1))
                        {
                            TimeLastOldLeaderBoardPolled = Game1.timemanager.GetDateTimeNow(out bool IsServerTimeNow);
                            EventLeaderboardManager.GetEventLeaderboardPosition(PreviousLeaderboardIDPolled, player);
                        }
                    }
                }
            }
        }
    }

}
