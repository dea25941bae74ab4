/*
 * Keeps one player's running counts of sea, land and PVP battles, raids by other players and event
 * entries. Each Get method bumps its counter (unless Increment is false, where offered) and
 * returns a two-element array of a key name and the current value as a string. Only one event's
 * entry count is held at a time, tied to that event's UID. SavePlayerTracking and
 * LoadPlayerTracking move every counter plus the event UID through SEngine in one fixed order.
 */
using System.Linq;

namespace FendeMex
{
    /// <summary>
    /// Holds the UID of the last event asked about and how many times it was entered; the initial
    /// UID only serves as a value that differs from real UIDs, so the first lookup resets the
    /// count.
    /// </summary>
    class EventTrackInfo
    {
        /// <summary>
        /// Overwritten by GetTotalTimesThisEventEntered and by LoadPlayerTracking.
        /// </summary>
        public string UID = "NotSet_Const";
        public int TotalTimesEnetered = 0;
    }

    class PlayerTracking
    {
        // constructor
        public PlayerTracking()
        {
            // Must exist before any call to GetTotalTimesThisEventEntered, SavePlayerTracking or
            // LoadPlayerTracking, since all three dereference it.
            eventtrackinfo = new EventTrackInfo();
        }
        // Sea Battles
        public string[] GetSeaBattlesStarted()
        { SeaBattlesStarted++; return new string[2] { "SeaBattlesStarted", SeaBattlesStarted.ToString() }; }
        /// <summary>
        /// With Increment false this only reads; for example, after three completed battles it
        /// returns {"SeaBattlesCompleted", "3"}.
        /// </summary>
        public string[] GetSeaBattlesCompleted(bool Increment = true)
        { if (Increment) SeaBattlesCompleted++; return new string[2] { "SeaBattlesCompleted", SeaBattlesCompleted.ToString() }; }
        /// <summary>
        /// Lost battles are counted on their own, separately from completed ones, and feed the won
        /// figure below.
        /// </summary>
        public string[] GetSeaBattlesLost(bool Increment = true) 
        { if (Increment) SeaBattlesLost++; return new string[2] { "SeaBattlesLost", SeaBattlesLost.ToString() }; }
        /// <summary>
        /// No won counter is stored or saved; it is worked out on each call, so completed 5 and
        /// lost 2 gives {"SeaBattlesWon", "3"}.
        /// </summary>
        public string[] GetSeaBattlesWon() 
        { return new string[2] { "SeaBattlesWon", (SeaBattlesCompleted - SeaBattlesLost).ToString() }; }
        /// <summary>
        /// The counters start at zero and change only through these Get methods or
        /// LoadPlayerTracking.
        /// </summary>
        private int SeaBattlesStarted = 0;
        private int SeaBattlesCompleted = 0;
        private int SeaBattlesLost = 0;

        // Land Battles
        public string[] GetLandBattlesStarted()
        { LandBattlesStarted++; return new string[2] { "LandBattlesStarted", LandBattlesStarted.ToString() }; }
        public string[] GetLandBattlesLost(bool Increment = true) 
        { if (Increment) LandBattlesLost++; return new string[2] { "LandBattlesLost", LandBattlesLost.ToString() }; }
        public string[] GetLandBattlesCompleted(bool Increment = true) 
        { if (Increment) LandBattlesCompleted++; return new string[2] { "LandBattlesCompleted", LandBattlesCompleted.ToString() }; }
        /// <summary>
        /// Unlike sea battles, no won figure is derived for land battles.
        /// </summary>
        private int LandBattlesStarted = 0;
        private int LandBattlesCompleted = 0;
        private int LandBattlesLost = 0;

        // PVP Battles
        public string[] GetPVPBattlesStarted(bool Increment = true)
        { if (Increment) PVPBattlesStarted++; return new string[2] { "PVPBattlesStarted", PVPBattlesStarted.ToString() }; }
        public string[] GetPVPFriendBattlesStarted(bool Increment = true) 
        { if (Increment) PVPFriendBattlesStarted++; return new string[2] { "PVPFriendBattlesStarted", PVPFriendBattlesStarted.ToString() }; }
        public string[] GetPVPBattlesWon(bool Increment = true) 
        { if (Increment) PVPBattlesWon++; return new string[2] { "PVPBattlesWon", PVPBattlesWon.ToString() }; }
        /// <summary>
        /// The returned key is "PVPBattlesDrawn", taken from the field, not from the method name.
        /// </summary>
        public string[] GetPVPBattleDraws(bool Increment = true) 
        { if (Increment) PVPBattlesDrawn++; return new string[2] { "PVPBattlesDrawn", PVPBattlesDrawn.ToString() }; }
        public string[] GetPVPBattlesFinished(bool Increment = true) 
        { if (Increment) PVPBattlesFinished++; return new string[2] { "PVPBattlesFinished", PVPBattlesFinished.ToString() }; }
        public string[] GetPVPBattlesLost(bool Increment = true) 
        { if (Increment) PVPBattlesLost++; return new string[2] { "PVPBattlesLost", PVPBattlesLost.ToString() }; }
        /// <summary>
        /// Finished is counted independently; the code does not derive it from won, drawn and lost.
        /// </summary>
        private int PVPBattlesStarted = 0;
        private int PVPFriendBattlesStarted = 0;
        private int PVPBattlesWon = 0;
        private int PVPBattlesDrawn = 0;
        private int PVPBattlesLost = 0;
        private int PVPBattlesFinished = 0;

        // Raids from other players
        public string[] GetTotalRaidsFromOtherPlayers(bool Increment = true)
        { if (Increment) TotalRaidsFromOtherPlayers++; return new string[2] { "TotalRaidsFromOtherPlayers", TotalRaidsFromOtherPlayers.ToString() }; }
        /// <summary>
        /// Counts draws in raids that other players made.
        /// </summary>
        public string[] GetTotalDrawsFromOtherPlayers(bool Increment = true) 
        { if (Increment) TotalDrawsFromOtherPlayers++; return new string[2] { "TotalDrawsFromOtherPlayers", TotalDrawsFromOtherPlayers.ToString() }; }
        public string[] GetTotalWinsFromOtherPlayers(bool Increment = true)
        { if (Increment) TotalWinsFromOtherPlayers++; return new string[2] { "TotalWinsFromOtherPlayers", TotalWinsFromOtherPlayers.ToString() }; }
        private int TotalRaidsFromOtherPlayers = 0;
        private int TotalWinsFromOtherPlayers = 0;
        private int TotalDrawsFromOtherPlayers = 0;

        // Events, with UIDs
        public string[] GetTotalTimesAnyEventEntered(bool Increment = true)
        {
            // Counts every event entry whatever its UID, so it keeps growing when the per-event
            // count resets.
            if (Increment) TotalTimesAnyEventEntered++;
            return new string[2] { "TotalTimesAnyEventEntered", TotalTimesAnyEventEntered.ToString() };
        }
        public string[] GetTotalTimesThisEventEntered(string EventUID, bool Increment = true)
        {
            // A UID different from the stored one starts a new tally: with UID "A" at 2, a call
            // with "B" resets to 0 and then increments to 1; going back to "A" also restarts from
            // 0, because earlier counts are not kept.
            if (eventtrackinfo.UID != EventUID)
            {
                eventtrackinfo.UID = EventUID;
                eventtrackinfo.TotalTimesEnetered = 0;
            }
            // A non-incrementing call for a new UID still resets and returns "0".
            if (Increment) eventtrackinfo.TotalTimesEnetered++;
            return new string[2] { "TotalTimesThisEventEntered", eventtrackinfo.TotalTimesEnetered.ToString() };
        }
        private int TotalTimesAnyEventEntered = 0;
        /// <summary>
        /// Owned by this instance and created in the constructor; only one event is tracked.
        /// </summary>
        private EventTrackInfo eventtrackinfo;


        // Write/Read
        public void SavePlayerTracking(SEngine.Writer writer)
        {
            // Every entry uses the same key "l", so only the position in the stream separates the
            // fields; any counter added here must be added at the same position in
            // LoadPlayerTracking.
            writer.WriteInt("l", SeaBattlesStarted);
            writer.WriteInt("l", SeaBattlesCompleted);
            writer.WriteInt("l", SeaBattlesLost);
            writer.WriteInt("l", LandBattlesStarted);
            writer.WriteInt("l", LandBattlesCompleted);
            writer.WriteInt("l", LandBattlesLost);
            writer.WriteInt("l", PVPBattlesStarted);
            writer.WriteInt("l", PVPFriendBattlesStarted);
            writer.WriteInt("l", PVPBattlesWon);
            writer.WriteInt("l", PVPBattlesDrawn);
            writer.WriteInt("l", PVPBattlesLost);
            writer.WriteInt("l", PVPBattlesFinished);
            writer.WriteInt("l", TotalRaidsFromOtherPlayers);
            writer.WriteInt("l", TotalWinsFromOtherPlayers);
            writer.WriteInt("l", TotalDrawsFromOtherPlayers);
            writer.WriteInt("l", TotalTimesAnyEventEntered);
            // The per-event count is written before its UID; LoadPlayerTracking reads them back in
            // that order.
            writer.WriteInt("l", eventtrackinfo.TotalTimesEnetered);
            writer.WriteString("l", eventtrackinfo.UID);
        }

        /// <summary>
        /// Each read writes straight into its field by ref, replacing the current value; the order
        /// must match SavePlayerTracking exactly, or values land in the wrong counters.
        /// </summary>
        public void LoadPlayerTracking(SEngine.Reader reader)
        {
            reader.ReadInt("l", ref SeaBattlesStarted);
            reader.ReadInt("l", ref SeaBattlesCompleted);
            reader.ReadInt("l", ref SeaBattlesLost);
            reader.ReadInt("l", ref LandBattlesStarted);
            reader.ReadInt("l", ref LandBattlesCompleted);
            reader.ReadInt("l", ref LandBattlesLost);
            reader.ReadInt("l", ref PVPBattlesStarted);
            reader.ReadInt("l", ref PVPFriendBattlesStarted);
            reader.ReadInt("l", ref PVPBattlesWon);
            reader.ReadInt("l", ref PVPBattlesDrawn);
            reader.ReadInt("l", ref PVPBattlesLost);
            reader.ReadInt("l", ref PVPBattlesFinished);
            reader.ReadInt("l", ref TotalRaidsFromOtherPlayers);
            reader.ReadInt("l", ref TotalWinsFromOtherPlayers);
            reader.ReadInt("l", ref TotalDrawsFromOtherPlayers);
            reader.ReadInt("l", ref TotalTimesAnyEventEntered);
            reader.ReadInt("l", ref eventtrackinfo.TotalTimesEnetered);
            // Restores the UID, so a later lookup with the same event continues the saved count
            // instead of resetting it.
            reader.ReadString("l", ref eventtrackinfo.UID);
        }
    }
}
