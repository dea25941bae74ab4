/*
 * Keeps the player's per-event world boss history as a list of WorldBossEventPack entries keyed by
 * EventID, plus the countdown text for the active event. Lookups scan the whole list without
 * stopping: getters return the value from the last matching entry, or a default when none matches,
 * and setters apply to every match. AddNewScore and AddNewEvent create an entry the first time an
 * event is scored, and CheckForDelete prunes claimed or empty entries. The Save and Load pairs
 * serialize the list, and the versioned pairs must run in the same order on both sides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SEngine;
using SEngine.Localization;
using FendeMex.Events.CurrentEvent;
using Spring.Comms;
using Newtonsoft.Json;
using Microsoft.Xna.Framework;
using FendeMex.Network.Messages.MessageTypes;


namespace FendeMex
{
    class WorldBossStatus
    {
        /// <summary>
        /// End time of the battle, latched from the first EventHolder passed to UpdateBossTimer and
        /// later refreshed from the active event.
        /// </summary>
        DateTime TimeBattleWillEnd;
        public string TimerRemainingForEvent;
        bool TimeHasBeenSet;

        /// <summary>
        /// Public, and replaced wholesale by DeleteAllEventData and LoadWorldBoasInfo, so a
        /// reference held by a caller goes stale after either call.
        /// </summary>
        public List<WorldBossEventPack> worldeventhistory;

        int TkCS;

        /// <summary>
        /// Local time of the last timing refresh. It starts at the default DateTime, so the first
        /// expired check refreshes at once.
        /// </summary>
        DateTime lasttimecycled;

        /// <summary>
        /// Starts at -1. LoadV6 replaces it with a stored number, and SaveV6 writes it as text.
        /// </summary>
        public int CurrentEventUID;

        public WorldBossStatus()
        {
            CurrentEventUID = -1;
            TimeHasBeenSet = false;
            TimerRemainingForEvent = " ";
            worldeventhistory = new List<WorldBossEventPack>();
            lasttimecycled = new DateTime();
        }

        /// <summary>
        /// Returns 0 when the event is not in the history; QuickGet is passed through to the pack.
        /// </summary>
        public int GetCoOpScore(int EventID, bool QuickGet = false)
        {
            int rscore = 0;
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                if (EventID == worldeventhistory[i].EventID)
                {
                    rscore = worldeventhistory[i].GetCoopScore(QuickGet);
                }
            }

            return rscore;
        }

        /// <summary>
        /// Does nothing when the event is not in the history; it does not create an entry.
        /// </summary>
        public void SetCoOpScore(int EventID, int TeamScore)
        {
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                if (EventID == worldeventhistory[i].EventID)
                {
                    worldeventhistory[i].SetCo_OpScore(TeamScore);
                }
            }
        }

        /// <summary>
        /// Returns 0 when no entry matches.
        /// </summary>
        public int GetPartySize_ExcludingSelf(int EventID)
        {
            int cScore = 0;
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                if (EventID == worldeventhistory[i].EventID)
                {
                    cScore = worldeventhistory[i].GetPartySize_ExcludingSelf();
                }
            }

            return cScore;
        }

        /// <summary>
        /// Updates every entry for the event with the new score, the added tokens and any higher
        /// best wave; a lower Lvl never lowers HighestWaveBeaten. If no entry exists, AddNewEvent
        /// creates one seeded with the same values.
        /// </summary>
        public void AddNewScore(int EventID, int NewScore, Player player, int Lvl, int Tk)
        {
            bool AddedScore = false;
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                if (EventID == worldeventhistory[i].EventID)
                {
                    AddedScore = true;
                    worldeventhistory[i].SetScore(NewScore);
                    worldeventhistory[i].AddTokens(Tk);

                    if (Lvl > worldeventhistory[i].HighestWaveBeaten)
                    {
                        worldeventhistory[i].HighestWaveBeaten = Lvl;
                    }
                }
            }


            if (!AddedScore)
                AddNewEvent(EventID, player, NewScore, Lvl, Tk);
        }

        /// <summary>
        /// True if any entry has the ID.
        /// </summary>
        public bool HasPlayerPlayedThisEvent(int EventID)
        {

            bool hasplayedevent = false;
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                if (EventID == worldeventhistory[i].EventID)
                {
                    hasplayedevent = true;
                }
            }

            return hasplayedevent;
        }


        public int GetTokens(int EventID)
        {
            int Tks = 0;

            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                if (EventID == worldeventhistory[i].EventID)
                {
                    Tks = worldeventhistory[i].GetTokens();
                }
            }

            return Tks;
        }

        /// <summary>
        /// Calls GetCliam with true on each matching pack. The readers in this class pass false and
        /// use the result as the claimed state.
        /// </summary>
        public void ClaimReward(int EventID)
        {
            // Claim the tokens!!!
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                if (EventID == worldeventhistory[i].EventID)
                {
                    worldeventhistory[i].GetCliam(true);
                }
            }
        }


        /// <summary>
        /// Runs only while connected to the server, and only when the time manager reports internet
        /// time. An entry is removed when its reward is claimed, or when all three of its scores
        /// are 0 and the event is neither the active one nor the next one; -1 stands for no such
        /// event.
        /// </summary>
        public void CheckForDelete()
        {
            if (Spring.Comms.SpringCommManager.Singleton.ConnectedToServer)
            {
                bool hasinternetconneciton;
                DateTime internettimenow = Game1.timemanager.GetDateTimeNow(out hasinternetconneciton);

                // get the ID of the current, active event
                int ActiveEventID = -1;
                if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
                    ActiveEventID = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID;

                // get the ID of the NEXT, active event
                int FutureEvent = -1;
                if (CurrentEventStaticHolder.HasEventInTheFuture)
                    FutureEvent = CurrentEventStaticHolder.QuickGetEventFrom_FUTURE_CheckFirst(true).Event_ID;

                if (hasinternetconneciton)
                {
                    if (worldeventhistory != null)
                    {
                        // Walks backwards so RemoveAt does not shift an unvisited entry into an
                        // index the loop has already passed.
                        for (int i = worldeventhistory.Count - 1; i > -1; i--)
                        {
                            if (worldeventhistory[i].GetCliam(false))
                            {
                                worldeventhistory.RemoveAt(i);
                            }
                            else if (worldeventhistory[i].GetPlayerAtomicScore() == 0 && worldeventhistory[i].GetPlayerCollectiveScore() == 0 && worldeventhistory[i].GetCoopScore(true) == 0)
                            {
                                // remove any where the player has no data from that event
                                if (worldeventhistory[i].EventID != FutureEvent && worldeventhistory[i].EventID != ActiveEventID)
                                {
                                    worldeventhistory.RemoveAt(i);
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// ForceFinal marks the rank as locked, and GetFinalRank reports that flag as IsFinal.
        /// </summary>
        public void SetRank(int EventID, int NewRank, bool ForceFinal)
        {
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                if (EventID == worldeventhistory[i].EventID)
                {
                    worldeventhistory[i].LastRank = NewRank;
                    worldeventhistory[i].RankIsLocked = ForceFinal;
                }
            }
        }

        /// <summary>
        /// Replaces the list with a new empty one rather than clearing the existing list.
        /// </summary>
        public void DeleteAllEventData()
        {
            worldeventhistory = new List<WorldBossEventPack>();
        }


        /// <summary>
        /// Returns -1 with IsFinal false when the list is null or has no entry for the event.
        /// </summary>
        public int GetFinalRank(int EventID, out bool IsFinal)
        {
            int RankBeforeReset = -1;
            IsFinal = false;
            if (worldeventhistory != null)
            {
                for (int i = 0; i < worldeventhistory.Count; i++)
                {
                    if (EventID == worldeventhistory[i].EventID)
                    {
                        RankBeforeReset = worldeventhistory[i].LastRank;

                        IsFinal = worldeventhistory[i].RankIsLocked;
                    }
                }
            }

            return RankBeforeReset;
        }

        /// <summary>
        /// Reads the pack's atomic score, where getScore reads its collective score; both give 0
        /// for an unknown event.
        /// </summary>
        public int getAtomicScore(int EventID)
        {
            int scoreSoFar = 0;
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                if (EventID == worldeventhistory[i].EventID)
                {
                    scoreSoFar = worldeventhistory[i].GetPlayerAtomicScore();
                }
            }

            return scoreSoFar;
        }

        public int getScore(int EventID)
        {
            int scoreSoFar = 0;
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                if (EventID == worldeventhistory[i].EventID)
                {
                    scoreSoFar = worldeventhistory[i].GetPlayerCollectiveScore();
                }
            }

            return scoreSoFar;
        }

        /// <summary>
        /// Defaults to true when the event is not in the history, so an unknown event reads as
        /// already claimed; callers must check HasPlayerPlayedThisEvent first if that matters.
        /// </summary>
        public bool HasClaimedReward(int EventID)
        {
            // has claimed
            bool HasClaimed = true;
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                if (EventID == worldeventhistory[i].EventID)
                {
                    HasClaimed = worldeventhistory[i].GetCliam(false);
                }
            }

            return HasClaimed;
        }

        /// <summary>
        /// Only the first call reads eventholder.EndTime; after that, the end time comes from the
        /// active event, and nothing updates while no event is active. Once internet time passes
        /// the end, the text shows the ended message, the end time is reread, and
        /// RefreshActiveTimings runs at most once per 30 seconds of local clock. Before that point,
        /// the text is built from the current and end ticks.
        /// </summary>
        public void UpdateBossTimer(EventHolder eventholder)
        {

            if (!TimeHasBeenSet)
            {
                TimeBattleWillEnd = eventholder.EndTime;
                TimeHasBeenSet = true;
            }

            // to ensure event end is updated ACTUALLY
            if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
            {
                // A DateTime left at its default value passes this check, so an end time that was
                // never filled in is taken from the active event.
                if (TimeBattleWillEnd.Year < 2000)
                    TimeBattleWillEnd = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).EventEndTime;

                // show global boss timer
                bool hasinternetconnetion;
                DateTime internettimenow = Game1.timemanager.GetDateTimeNow(out hasinternetconnetion);
                if (internettimenow > TimeBattleWillEnd)
                {
                    TimerRemainingForEvent = Localization.GetText(Text.GlobalWorldBoss_Time_Ended);

                    // response to cycle - fires every 30 seconds
                    if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
                        TimeBattleWillEnd = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).EventEndTime;

                    if (System.DateTime.Now > lasttimecycled.AddSeconds(30d))
                    {
                        lasttimecycled = System.DateTime.Now;
                        CurrentEventStaticHolder.RefreshActiveTimings();
                    }

                }
                else
                {
                    TimerRemainingForEvent = TextFunctions.GetTimeRemainingStatusString(new TimeSpan(Game1.timemanager.GetDateTimeNow(out hasinternetconnetion).Ticks), new TimeSpan(TimeBattleWillEnd.Ticks));
                }
            }
        }

        public int GetMaxWaveReached(int EventID)
        {
            int scoreSoFar = 0;
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                if (EventID == worldeventhistory[i].EventID)
                {
                    scoreSoFar = worldeventhistory[i].HighestWaveBeaten;
                }
            }

            return scoreSoFar;
        }

        /// <summary>
        /// Creates a pack only when no entry has this ID, so calling it for a known event changes
        /// nothing. The new pack is built with the player's party.
        /// </summary>
        public void AddNewEvent(int EventUID, Player player, int Score, int Lvl, int Tk)
        {
            bool eventexists = false;
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                if (EventUID == worldeventhistory[i].EventID)
                {
                    // this event already exists! add to it
                    eventexists = true;
                }
            }

            if (!eventexists) // playuer has never played this event!
            {
                WorldBossEventPack WBPack = new WorldBossEventPack(EventUID, player.party);
                WBPack.SetScore(Score);
                WBPack.HighestWaveBeaten = Lvl;
                WBPack.AddTokens(Tk);
                worldeventhistory.Add(WBPack);
            }
        }

        /// <summary>
        /// Writes the count under key "w", followed by each pack in list order; LoadWorldBoasInfo
        /// reads the same layout.
        /// </summary>
        public void SaveWorldBossInfo(Writer writer)
        {
            // this is a generic list!

            writer.WriteInt("w", worldeventhistory.Count);
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                worldeventhistory[i].SaveWorldBossEventPack(writer);
            }
        }

        /// <summary>
        /// Only version numbers above 3 replace and refill the list; older versions leave the
        /// current list untouched.
        /// </summary>
        public void LoadWorldBoasInfo(Reader reader, int VersionNumber)
        {
            if (VersionNumber > 3)
            {
                worldeventhistory = new List<WorldBossEventPack>();
                int count = 0;
                reader.ReadInt("w", ref count);

                for (int i = 0; i < count; i++)
                {
                    WorldBossEventPack newwbp = new WorldBossEventPack();
                    newwbp.LoadWorldBossEventPack(reader);

                    worldeventhistory.Add(newwbp);
                }
            }
        }

        /// <summary>
        /// Writes the ID as text, so -1 is stored as the string -1.
        /// </summary>
        public void SaveV6(Writer writer)
        {
            writer.WriteString("w", CurrentEventUID.ToString());
        }

        /// <summary>
        /// An empty string or the text null leaves CurrentEventUID unchanged. Any other text goes
        /// through Convert.ToInt32, which throws FormatException if it is not a number.
        /// </summary>
        public void LoadV6(Reader reader)
        {
            string valueload = "";
            reader.ReadString("w", ref valueload);

            if (string.IsNullOrEmpty(valueload))
            {
                return;
            }

            if (valueload == "null")
            {
                return;
            }

            CurrentEventUID = Convert.ToInt32(valueload);
        }

        /// <summary>
        /// The versioned sections hold no count: each writes one block per pack already in the
        /// list. The matching Load must therefore run after LoadWorldBoasInfo has rebuilt the same
        /// entries in the same order.
        /// </summary>
        public void SaveV36(Writer writer)
        {
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                worldeventhistory[i].SaveV36(writer);
            }
        }

        public void LoadV36(Reader reader)
        {
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                worldeventhistory[i].LoadV36(reader);
            }
        }

        public void SaveV38(Writer writer)
        {
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                worldeventhistory[i].SaveV38(writer);
            }

            writer.WriteInt("w", TkCS);
        }

        /// <summary>
        /// Reads the per-pack blocks first and TkCS last, mirroring SaveV38.
        /// </summary>
        public void LoadV38(Reader reader, int versionnumberforload)
        {
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                worldeventhistory[i].LoadV38(reader, versionnumberforload);
            }

            reader.ReadInt("w", ref TkCS);
        }

        public void SaveV41(Writer writer)
        {
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                worldeventhistory[i].SaveV41(writer);
            }
        }

        public void LoadV41(Reader reader)
        {
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                worldeventhistory[i].LoadV41(reader);
            }
        }

        public void SaveV42(Writer writer)
        {
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                worldeventhistory[i].SaveV42(writer);
            }
        }

        public void LoadV42(Reader reader)
        {
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                worldeventhistory[i].LoadV42(reader);
            }
        }


        /// <summary>
        /// LoadV44 and SaveV44 follow the same per-pack order as the other versioned pairs.
        /// </summary>
        public void LoadV44(Reader reader)
        {
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                worldeventhistory[i].LoadV44(reader);
            }
        }
        public void SaveV44(Writer writer)
        {
            for (int i = 0; i < worldeventhistory.Count; i++)
            {
                worldeventhistory[i].SaveV44(writer);
            }
        }
    }
}
