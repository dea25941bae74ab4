/*
 * Runs the player's daily check-in. On each new server-time day it resets the daily flags, updates
 * the consecutive-day streak in both a plain field and the cond object, and picks a town and wave
 * for the treasure tracker. The daily reward comes from a 28-day table indexed by the streak held
 * in cond, and ConfirmGachaPair checks a claimed reward against that table and marks the player on
 * any mismatch. The class also keeps a queue of pre-rolled drop indices, one pre-rolled bool pair
 * per merge percent, and three Bpredict lists. Each of these is written and read back by its own
 * Save/Load pair, and each pair must keep its fields in the same order.
 */
using SEngine;
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.LootUsage;
using System;
using System.Collections.Generic;

namespace FendeMex
{
    class CheckInSystem
    {
        /// <summary>
        /// Starts with no daily claim and with the treasure tracker at -1, meaning none is offered.
        /// The offline event id also starts at -1, so the first CheckOfflineEventID call with any
        /// real id rebuilds the drop queue. DayOfLastCheckIn is left at default(DateTime), year 1,
        /// so the first server-time CheckForNewDay always counts as a new day.
        /// </summary>
        public CheckInSystem()
        {
            HasClaimedDailyToday = false;
            LocationOfTreasureTracker = -1;
            WaveOfTresureTracks = -1;
            cond = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            Subsclaimed = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            Sub = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            SubTwo = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            SubHasBeenClaimedToday = true;
            SubscriptionActive = false;
            TheFutureEventID_Offline = -1;
            // Holds one DoubleBool per percent from 0 to 99, so GetMergeResult can index it
            // directly by percent. A percent outside 0..99 throws.
            bools_CntFromZero = new DoubleBool[100];
            for (int i = 0; i < bools_CntFromZero.Length; i++)
            {
                bools_CntFromZero[i] = new DoubleBool(i);
            }
            bpred_Gold = new List<Bpredict>();
            bpred_Hero = new List<Bpredict>();
            bpred_Res = new List<Bpredict>();
        }

        public bool GetSubscription()
        {
            return SubscriptionActive;
        }

        /// <summary>
        /// Check-in processing and the treasure tracker unlock only after more than four raids, so
        /// the fifth attempted raid is the first that qualifies.
        /// </summary>
        public bool AllowTreasureTracker(Player player)
        {
            return player.stats.TotalRaidsAttempted > 4;
        }

        /// <summary>
        /// Reads the Gac of the first Bpredict in one list: 0 selects resources, 1 selects gold,
        /// and any other index selects hero. The chosen list must hold at least one entry, because
        /// indexing [0] on an empty list throws, and the constructor and old-version loads leave
        /// all three lists empty.
        /// </summary>
        public BlackHandGachaGenerator.GachaPair GetAndSetGacha(int Index)
        {
            if (Index == 0)
            {
                return bpred_Res[0].Gac;
            }
            else if (Index == 1)
            {
                return bpred_Gold[0].Gac;
            }
            else
            {
                return bpred_Hero[0].Gac;
            }
        }

        /// <summary>
        /// Does nothing unless server time is in use and the treasure tracker is unlocked. It
        /// counts the days elapsed since DayOfLastCheckIn, and on a new day it updates the streak
        /// and DS, rolls a new treasure tracker through SetUpNewDay, and saves the player.
        /// </summary>
        public void CheckForNewDay(Player player)
        {
            if (Game1.timemanager.IsCurrentlyUsingServerTime)
            {
                if (AllowTreasureTracker(player))
                {
                    bool DaysHaveChanged = false;
                    int NumberOfDaysElapsed = 0;
                    DateTime NewNow = DateTime.UtcNow;
                    // With the flag false, the date comes from the last server fetch rather than
                    // the device clock, so a changed local clock does not start a new day.
                    if (FlagSettings.UseLocalTime_NotServer == false)
                    {
                        NewNow = Game1.timemanager.TimeOfLastServerGet;
                    }
                    // Same-year case: a last check-in on day 40 and a current day of 42 gives 2
                    // elapsed days. The same day or an earlier day of the same year counts as no
                    // change.
                    if (NewNow.DayOfYear > DayOfLastCheckIn.DayOfYear)
                    {
                        DaysHaveChanged = true;
                        NumberOfDaysElapsed = NewNow.DayOfYear - DayOfLastCheckIn.DayOfYear;
                    }
                    else
                    {
                        // Year rollover takes the days left in the old year plus the day of the
                        // new year. For example, a last check-in on day 364 and a current day of 2
                        // gives 365-364+2 = 3. The clamp turns day 366 of a leap year into 0
                        // before the new day is added.
                        if (NewNow.Year > DayOfLastCheckIn.Year)
                        {
                            DaysHaveChanged = true;
                            NumberOfDaysElapsed = 365 - DayOfLastCheckIn.DayOfYear;
                            if (NumberOfDaysElapsed < 0)
                            {
                                NumberOfDaysElapsed = 0;
                            }
                            NumberOfDaysElapsed += NewNow.DayOfYear;
                        }
                    }
                    if (DaysHaveChanged)
                    {
                        HasClaimedDailyToday = false;
                        DayOfLastCheckIn = NewNow;
                        bool Vallid = false;
                        // The stored streak is read back from cond, and the unique-day total grows
                        // only when cond reports that value as valid.
                        ConsecutiveDaysCheckedIn = cond.GetvallidateValue(ref Vallid);
                        if (Vallid)
                        {
                            TotalUniqueDaysCheckedIn++;
                        }
                        // A gap of more than one day resets the streak to 0, and exactly one day
                        // extends it by 1. Both branches write the new streak back into cond so it
                        // keeps matching the plain field. Both also set DS to
                        // TotalUniqueDaysCheckedIn*5+3, so 4 unique days gives 23.
                        if (NumberOfDaysElapsed > 1)
                        {
                            ConsecutiveDaysCheckedIn = 0;
                            cond.SetNewValue(ConsecutiveDaysCheckedIn);
                            this.DS = TotalUniqueDaysCheckedIn * 5;
                            this.DS += 3;
                        }
                        else
                        {
                            if (NumberOfDaysElapsed == 1)
                            {
                                ConsecutiveDaysCheckedIn++;
                                cond.SetNewValue(ConsecutiveDaysCheckedIn);
                                this.DS = TotalUniqueDaysCheckedIn * 5;
                                this.DS += 3;
                            }
                        }
                        SetUpNewDay(player);
                        player.SaveThisPlayer(false, false);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Succeeds only when DS equals ConsecutiveDaysCheckedIn*5+3 and cond returns that same
        /// streak with a valid flag; a streak of 2, for example, needs DS = 13. Success clears DS
        /// so a second call on the same day fails, and it marks the daily reward as claimed. OK and
        /// the return value always report the same outcome.
        /// </summary>
        public bool GetRewards(out bool OK)
        {
            OK = false;
            bool UniqueDay = false;
            int TrueNumber = ConsecutiveDaysCheckedIn * 5;
            TrueNumber += 3;
            if (DS == TrueNumber)
            {
                bool Well = false;
                if (ConsecutiveDaysCheckedIn == cond.GetvallidateValue(ref Well))
                {
                    if (Well)
                    {
                        DS = 0;
                        OK = true;
                        UniqueDay = true;
                        HasClaimedDailyToday = true;
                    }
                }
            }
            return UniqueDay;
        }

        /// <summary>
        /// Maps a streak onto a 28-day reward cycle, so day 28 gives the same reward as day 0 (100
        /// gold) and day 30 the same as day 2 (5 wood). Each week runs gold, four resources at one
        /// count, more gold, then premium currency, with amounts rising week by week. Premium
        /// currency, for example, goes 10, 15, 25, 50 on days 6, 13, 20 and 27.
        /// </summary>
        public BlackHandGachaGenerator.GachaPair getdaily(int DaysCheckIn)
        {
            BlackHandGachaGenerator.GachaPair RValue = new BlackHandGachaGenerator.GachaPair();
            // A negative streak leaves a negative remainder, which matches no case, so the pair is
            // returned as it was constructed.
            DaysCheckIn = DaysCheckIn % 28;
            switch (DaysCheckIn)
            {
                case 0:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Gold, false);
                    RValue.loottype = LootType.Gold;
                    RValue.CountOrIndex = 100;
                    break;
                case 1:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Rope;
                    RValue.CountOrIndex = 5;
                    break;
                case 2:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Wood;
                    RValue.CountOrIndex = 5;
                    break;
                case 3:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Cloth;
                    RValue.CountOrIndex = 5;
                    break;
                case 4:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Nails;
                    RValue.CountOrIndex = 5;
                    break;
                case 5:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Gold, false);
                    RValue.loottype = LootType.Gold;
                    RValue.CountOrIndex = 150;
                    break;
                case 6:
                    // Premium currency rewards carry LootType.None, and their amount is held only
                    // in CountOrIndex.
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.PremiumCurrency, false);
                    RValue.loottype = LootType.None;
                    RValue.CountOrIndex = 10;
                    break;
                case 7:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Gold, false);
                    RValue.loottype = LootType.Gold;
                    RValue.CountOrIndex = 200;
                    break;
                case 8:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Rope;
                    RValue.CountOrIndex = 8;
                    break;
                case 9:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Wood;
                    RValue.CountOrIndex = 8;
                    break;
                case 10:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Cloth;
                    RValue.CountOrIndex = 8;
                    break;
                case 11:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Nails;
                    RValue.CountOrIndex = 8;
                    break;
                case 12:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Gold, false);
                    RValue.loottype = LootType.Gold;
                    RValue.CountOrIndex = 350;
                    break;
                case 13:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.PremiumCurrency, false);
                    RValue.loottype = LootType.None;
                    RValue.CountOrIndex = 15;
                    break;
                case 14:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Gold, false);
                    RValue.loottype = LootType.Gold;
                    RValue.CountOrIndex = 450;
                    break;
                case 15:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Rope;
                    RValue.CountOrIndex = 10;
                    break;
                case 16:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Wood;
                    RValue.CountOrIndex = 10;
                    break;
                case 17:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Cloth;
                    RValue.CountOrIndex = 10;
                    break;
                case 18:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Nails;
                    RValue.CountOrIndex = 10;
                    break;
                case 19:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Gold, false);
                    RValue.loottype = LootType.Gold;
                    RValue.CountOrIndex = 600;
                    break;
                case 20:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.PremiumCurrency, false);
                    RValue.loottype = LootType.None;
                    RValue.CountOrIndex = 25;
                    break;
                case 21:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Gold, false);
                    RValue.loottype = LootType.Gold;
                    RValue.CountOrIndex = 850;
                    break;
                case 22:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Rope;
                    RValue.CountOrIndex = 15;
                    break;
                case 23:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Wood;
                    RValue.CountOrIndex = 15;
                    break;
                case 24:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Cloth;
                    RValue.CountOrIndex = 15;
                    break;
                case 25:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RValue.loottype = LootType.Nails;
                    RValue.CountOrIndex = 15;
                    break;
                case 26:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Gold, false);
                    RValue.loottype = LootType.Gold;
                    RValue.CountOrIndex = 1000;
                    break;
                case 27:
                    RValue.SetGachaType(BlackHandGachaGenerator.GACHATYPE.PremiumCurrency, false);
                    RValue.loottype = LootType.None;
                    RValue.CountOrIndex = 50;
                    break;
            }
            return RValue;
        }

        /// <summary>
        /// Builds the expected reward from the streak stored in cond, not from the plain field. A
        /// claim is accepted only when loot type, count and gacha type all match and today's reward
        /// is still unclaimed. Acceptance sets the claimed flag, so a repeated call with the same
        /// pair is rejected.
        /// </summary>
        public bool ConfirmGachaPair(ref BlackHandGachaGenerator.GachaPair gcor, Player player)
        {
            bool Well = false;
            int ConsecutiveCheckIns = cond.GetvallidateValue(ref Well);
            BlackHandGachaGenerator.GachaPair ExpectedCorrectGacha = getdaily(ConsecutiveCheckIns);
            if (gcor.loottype == ExpectedCorrectGacha.loottype)
            {
                if (gcor.CountOrIndex == ExpectedCorrectGacha.CountOrIndex)
                {
                    if (gcor.GetGachaType() == ExpectedCorrectGacha.GetGachaType())
                    {
                        if (HasClaimedDailyToday == false)
                        {
                            HasClaimedDailyToday = true;
                            return true;
                        }
                    }
                }
            }
            // On any mismatch or repeated claim, the caller's pair is overwritten through ref with
            // 1 gold, and the player's cheat index is set and cheat count raised by one.
            gcor.loottype = LootType.Gold;
            gcor.CountOrIndex = 1;
            gcor.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Gold, false);
            player.stats.CheatIndex = CheatType.DailyRewardHack;
            player.stats.CheatCount = player.stats.CheatCount + 1;
            return false;
        }

        /// <summary>
        /// Clears both daily claim flags and places the treasure tracker for the day.
        /// </summary>
        public void SetUpNewDay(Player player)
        {
            HasClaimedDailyToday = false;
            TreasureTrackerHasBeenClaimedToday = false;
            int Worldsvalidated = 0;
            int Index = player.trophy_andworldprogress.GetHighestTownIndexEvereReached(true, out Worldsvalidated);
            // A highest town index of 0 or 1 always puts the tracker at town 0, wave 0. A higher
            // index draws a town from 0 to Index-1, because Next excludes its upper bound, so
            // Index 4 gives one of towns 0-3.
            if (Index <= 1)
            {
                LocationOfTreasureTracker = 0;
                WaveOfTresureTracks = 0;
            }
            else
            {
                LocationOfTreasureTracker = Game1.Rnd.Next(0, Index);
                WaveOfTresureTracks = player.trophy_andworldprogress.GetWhichWaveIsThisTownIndexFrom(LocationOfTreasureTracker);
            }
        }

        /// <summary>
        /// Always returns the current SubscriptionActive. QuickCheck true returns it straight away
        /// without any date check.
        /// </summary>
        public bool IsPlayerSubscribed(bool QuickCheck)
        {
            bool Well = true;
            if (QuickCheck == false)
            {
                bool TimeFromServerValidated;
                DateTime NewNow = Game1.timemanager.GetDateTimeNow(out TimeFromServerValidated, false);
                TimeSpan ts = NewNow - SubStartDate;
                // The cast truncates whole days, so 30.9 days counts as 30 and keeps the
                // subscription, while 31 days clears SubscriptionActive.
                int Days = (int)ts.TotalDays;
                if (Days > 30)
                {
                    SubscriptionActive = false;
                    Well = false;
                }
                else
                {
                    if (Game1.Rnd.Next(0, 3) == 0)
                    {
                        bool Well2 = false;
                        int impossible = SubTwo.GetvallidateValue(ref Well2);
                        if (Well2)
                        {
                            if (impossible == SubStartDate.Day)
                            {
                                if (Game1.Rnd.Next(0, 2) == 0)
                                {
                                    if (Sub.GetvallidateValue(ref Well2) == SubStartDate.Month)
                                    {
                                        if (!Well2)
                                        {
                                            Well = false;
                                        }
                                    }
                                    else
                                    {
                                        Well = false;
                                    }
                                }
                            }
                            else
                            {
                                Well = false;
                            }
                        }
                        else
                        {
                            Well = false;
                        }
                    }
                }
            }
            return SubscriptionActive;
        }

        public void DoSub()
        {
        }

        /// <summary>
        /// A new event id replaces the drop queue with six fresh indices from 0 to 5 in which no
        /// two neighbours are equal. Repeating the current id leaves the queue as it is, so the
        /// sequence stays fixed for that event.
        /// </summary>
        public void CheckOfflineEventID(int ID)
        {
            if (ID != TheFutureEventID_Offline)
            {
                TheFutureEventID_Offline = ID;
                TheFuture = new List<int>();
                int LastOne = -1;
                for (int i = 0; i < 6; i++)
                {
                    int Rnd = LastOne;
                    // Rerolls until the value differs from the previous one; because LastOne
                    // starts at -1, the first roll is always accepted.
                    while (Rnd == LastOne)
                    {
                        Rnd = Game1.Rnd.Next(0, 6);
                    }
                    LastOne = Rnd;
                    TheFuture.Add(Rnd);
                }
            }
        }

        /// <summary>
        /// Builds the queue the same way as CheckOfflineEventID on first use. It then returns the
        /// front value, and with ReturnValue_DoNotConsume true it only peeks. A queue loaded with
        /// zero entries by LoadV31 makes the [0] read throw.
        /// </summary>
        public int GetNextDrop(bool ReturnValue_DoNotConsume)
        {
            if (TheFuture == null)
            {
                TheFuture = new List<int>();
                int LastOne = -1;
                for (int i = 0; i < 6; i++)
                {
                    int Rnd = LastOne;
                    while (Rnd == LastOne)
                    {
                        Rnd = Game1.Rnd.Next(0, 6);
                    }
                    LastOne = Rnd;
                    TheFuture.Add(Rnd);
                }
            }
            int ReturnValue = TheFuture[0];
            if (ReturnValue_DoNotConsume == false)
            {
                // Consuming pops the front and appends one new index so the queue keeps its
                // length. Unlike the initial fill, the appended value may equal the one before it.
                TheFuture.RemoveAt(0);
                TheFuture.Add(Game1.Rnd.Next(0, 6));
            }
            return ReturnValue;
        }

        /// <summary>
        /// Sets wave and location back to -1, meaning no tracker, and marks today's tracker as
        /// claimed until SetUpNewDay clears that flag.
        /// </summary>
        public void ClaimTreasuerTracker()
        {
            WaveOfTresureTracks = -1;
            LocationOfTreasureTracker = -1;
            TreasureTrackerHasBeenClaimedToday = true;
        }

        /// <summary>
        /// Each call consumes the pre-rolled result for this percent and advances only that
        /// percent's pair.
        /// </summary>
        public bool GetMergeResult(int Percent)
        {
            return bools_CntFromZero[Percent].getThisDropResult(true);
        }

        /// <summary>
        /// Writes date ticks, streak, unique days, tracker flag, wave, location and daily flag.
        /// LoadCheckInSystem reads the same fields in the same order, so a field added to one
        /// method must be added to the other. DS and cond are saved separately by SaveV29.
        /// </summary>
        public void SaveCheckInSystem(SEngine.Writer writer)
        {
            writer.WriteLong("cc", this.DayOfLastCheckIn.Ticks);
            writer.WriteInt("cc", this.ConsecutiveDaysCheckedIn);
            writer.WriteInt("cc", this.TotalUniqueDaysCheckedIn);
            writer.WriteBool("cc", this.TreasureTrackerHasBeenClaimedToday);
            writer.WriteInt("cc", this.WaveOfTresureTracks);
            writer.WriteInt("cc", this.LocationOfTreasureTracker);
            writer.WriteBool("cc", HasClaimedDailyToday);
        }

        public void LoadCheckInSystem(SEngine.Reader reader, int VersionNumber_ForLoad)
        {
            long bob = 0L;
            reader.ReadLong("cc", ref bob);
            // The ticks restore the same date and time, but DateTimeKind is not stored, so the
            // loaded value has Kind Unspecified.
            this.DayOfLastCheckIn = new DateTime(bob);
            reader.ReadInt("cc", ref this.ConsecutiveDaysCheckedIn);
            reader.ReadInt("cc", ref this.TotalUniqueDaysCheckedIn);
            reader.ReadBool("cc", ref this.TreasureTrackerHasBeenClaimedToday);
            reader.ReadInt("cc", ref this.WaveOfTresureTracks);
            reader.ReadInt("cc", ref this.LocationOfTreasureTracker);
            reader.ReadBool("cc", ref HasClaimedDailyToday);
        }

        /// <summary>
        /// Writes DS and then cond's own data; LoadV29 reads them back in that order and hands
        /// Game1.Rnd to cond for its reload.
        /// </summary>
        public void SaveV29(SEngine.Writer writer)
        {
            writer.WriteInt("cc", DS);
            cond.SaveObfiscator(writer);
        }

        public void LoadV29(SEngine.Reader reader)
        {
            reader.ReadInt("cc", ref DS);
            cond.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }

        /// <summary>
        /// Replaces the drop queue with a count followed by that many indices, then reads the event
        /// id, matching SaveV31.
        /// </summary>
        public void LoadV31(SEngine.Reader reader)
        {
            int Count = 0;
            TheFuture = new List<int>();
            reader.ReadInt("cc", ref Count);
            int Number = 0;
            for (int i = 0; i < Count; i++)
            {
                reader.ReadInt("cc", ref Number);
                TheFuture.Add(Number);
            }
            reader.ReadInt("cc", ref TheFutureEventID_Offline);
        }

        public void SaveV31(SEngine.Writer writer)
        {
            // A queue that was never built is filled first through a peek, so a count and its
            // values are always written.
            if (TheFuture == null)
            {
                GetNextDrop(true);
            }
            writer.WriteInt("cc", TheFuture.Count);
            for (int i = 0; i < TheFuture.Count; i++)
            {
                writer.WriteInt("cc", TheFuture[i]);
            }
            writer.WriteInt("cc", TheFutureEventID_Offline);
        }

        /// <summary>
        /// Reads two bools for each of the 100 percents in index order, matching SaveV32. Each
        /// entry's Percent comes from the constructor, not from the file.
        /// </summary>
        public void LoadV32(SEngine.Reader reader)
        {
            for (int i = 0; i < bools_CntFromZero.Length; i++)
            {
                bools_CntFromZero[i].LoadDoubleBool(reader);
            }
        }

        public void SaveV32(SEngine.Writer writer)
        {
            for (int i = 0; i < bools_CntFromZero.Length; i++)
            {
                bools_CntFromZero[i].SaveDoubleBool(writer);
            }
        }

        /// <summary>
        /// Reads the gold, hero and resource lists in that order, each as a count followed by its
        /// entries, matching SaveV33.
        /// </summary>
        public void LoadV33(SEngine.Reader reader, int VersionNumberForLoad)
        {
            int Count = 0;
            reader.ReadInt("cc", ref Count);
            bpred_Gold = new List<Bpredict>();
            Bpredict NewPred;
            for (int i = 0; i < Count; i++)
            {
                NewPred = new Bpredict();
                NewPred.LoadThisBred(reader);
                bpred_Gold.Add(NewPred);
            }
            reader.ReadInt("cc", ref Count);
            bpred_Hero = new List<Bpredict>();
            for (int i = 0; i < Count; i++)
            {
                NewPred = new Bpredict();
                NewPred.LoadThisBred(reader);
                bpred_Hero.Add(NewPred);
            }
            reader.ReadInt("cc", ref Count);
            bpred_Res = new List<Bpredict>();
            for (int i = 0; i < Count; i++)
            {
                NewPred = new Bpredict();
                NewPred.LoadThisBred(reader);
                bpred_Res.Add(NewPred);
            }
            // Saves older than version 59 are still read through, so the reader moves past their
            // data, and then all three lists are emptied.
            if (VersionNumberForLoad < 59)
            {
                bpred_Res = new List<Bpredict>();
                bpred_Hero = new List<Bpredict>();
                bpred_Gold = new List<Bpredict>();
            }
        }

        public void SaveV33(SEngine.Writer writer)
        {
            writer.WriteInt("cc", bpred_Gold.Count);
            for (int i = 0; i < bpred_Gold.Count; i++)
            {
                bpred_Gold[i].SaveThisBpre(writer);
            }
            writer.WriteInt("cc", bpred_Hero.Count);
            for (int i = 0; i < bpred_Hero.Count; i++)
            {
                bpred_Hero[i].SaveThisBpre(writer);
            }
            writer.WriteInt("cc", bpred_Res.Count);
            for (int i = 0; i < bpred_Res.Count; i++)
            {
                bpred_Res[i].SaveThisBpre(writer);
            }
        }

        /// <summary>
        /// Date of the last counted new day, compared against the current date in CheckForNewDay.
        /// </summary>
        public DateTime DayOfLastCheckIn;

        /// <summary>
        /// Holds a second copy of the streak. CheckForNewDay writes it together with the plain
        /// field, and GetRewards and ConfirmGachaPair read it.
        /// </summary>
        private SEngine.Objects.NumberObfiscatorV1 cond;

        public int ConsecutiveDaysCheckedIn;

        public int TotalUniqueDaysCheckedIn;

        public bool TreasureTrackerHasBeenClaimedToday;

        /// <summary>
        /// -1 means no tracker is offered; SetUpNewDay sets it to a wave, and it stays paired with
        /// LocationOfTreasureTracker.
        /// </summary>
        public int WaveOfTresureTracks;

        public int LocationOfTreasureTracker;

        public bool HasClaimedDailyToday;

        /// <summary>
        /// Set to TotalUniqueDaysCheckedIn*5+3 on each counted new day and cleared to 0 by a
        /// successful GetRewards.
        /// </summary>
        public int DS;

        bool SubscriptionActive;

        SEngine.Objects.NumberObfiscatorV1 Sub;

        /// <summary>
        /// Start of the subscription period; a full IsPlayerSubscribed check ends the subscription
        /// once more than 30 days have passed since it.
        /// </summary>
        public DateTime SubStartDate;

        SEngine.Objects.NumberObfiscatorV1 SubTwo;

        bool SubHasBeenClaimedToday;

        SEngine.Objects.NumberObfiscatorV1 Subsclaimed;

        /// <summary>
        /// Queue of upcoming drop indices from 0 to 5, null until it is first built.
        /// </summary>
        List<int> TheFuture;

        /// <summary>
        /// Event id the current drop queue was built for, or -1 before any.
        /// </summary>
        public int TheFutureEventID_Offline;

        private DoubleBool[] bools_CntFromZero;

        public List<Bpredict> bpred_Gold;

        public List<Bpredict> bpred_Hero;

        public List<Bpredict> bpred_Res;
    }
}
