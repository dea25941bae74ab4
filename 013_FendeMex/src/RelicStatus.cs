/*
 * Holds the state of one town: the relic's status, barricade health, raid timestamps, the
 * land-battle status and win and loss counters. HitBarricade and ThisTownWasJustRaided wear the
 * barricade down to zero and raise LiveStats.BarricadeJustDestroyed. IsLandBattleAvailable needs
 * the relic not held and the barricade down, and then allows one battle per calendar day.
 * LandBattleWasJustCompleted updates the status and counters and sets static flags in
 * TrophyCollection and GaneOverHandler. The versioned save and load methods must mirror each
 * other. The V18 pair also adds to shared LiveStats totals.
 */
using System;
using FendeMex;
using FendeMex.Game;
using FendeMex.Game.World.Data;
using FendeMex.BeachBattle.Barricade;

using Spring.Comms;

namespace FendeMex
{
    class RelicStatus
    {

        public RELICSTATUS Thisrelicstatus;
        public int NumberOfTimesThisRelicUsedAsAStartpoint;
        public int NumberOfTimesThisPortRaided;
        public int BarricadeHealthRemaining;
        /// <summary>
        /// Timestamps here are stored as DateTime ticks.
        /// </summary>
        public long TimeOceanLastRaided;

        public TOWNSTATUS ThisTownStatus;
        public long TimeThisTownLastBeaten;

        public int TimesThisLandBattleBeaten;
        public int TimesThisLandBattleLost;
        public int TimesPlayerDiedWhileAproachingThisPort;


        /// <summary>
        /// Both are persisted only when the relic status is neither NOTHELD nor HELDBYPLAYER.
        /// </summary>
        public String EnemyPlayerName;
        public String EnemyPlayerUID;

        public RelicStatus(int TownID, int Wave)
        {
            Thisrelicstatus = RELICSTATUS.NOTHELD;
            EnemyPlayerName = "";
            EnemyPlayerUID = "";
            ThisTownStatus = TOWNSTATUS.NeverTaken;

            BarricadeHealthRemaining = BarricadeSmashData.GetDefaultBarricadeSmashCounter((TownName)TownID, Wave);
        }

        /// <summary>
        /// Health is clamped at zero. For example, health 5 hit for 7 becomes 0 and sets the flag.
        /// A hit on a barricade that is already down also sets the flag again.
        /// </summary>
        public void HitBarricade(int DamageDone)
        {
            BarricadeHealthRemaining -= DamageDone;

            if (BarricadeHealthRemaining <= 0)
            {
                BarricadeHealthRemaining = 0;

                LiveStats.BarricadeJustDestroyed = true;
            }
        }

        public void ThisTownWasJustRaided(int VikingsLeftbehind)
        {
            if (BarricadeHealthRemaining > 0)
            {
                // Raid damage applies only outside the tap-barricade mode: each raid removes one
                // more than the number of Vikings left behind, so 2 left behind deals 3.
                if (!FlagSettings.UsenewTapBarricadeMode)
                {
                    BarricadeHealthRemaining -= (VikingsLeftbehind + 1);
                    if (BarricadeHealthRemaining <= 0)
                    {
                        BarricadeHealthRemaining = 0;

                        LiveStats.BarricadeJustDestroyed = true;
                    }
                }
            }

            bool IsOnliner;
            long now = Game1.timemanager.GetDateTimeNow(out IsOnliner).Ticks;

            // The current time is used when it is online or later than the stored time. Otherwise
            // the stored time moves forward one hour, so an offline clock that is not ahead still
            // advances the raid time.
            if (now > TimeOceanLastRaided || IsOnliner)
            {
                TimeOceanLastRaided = now;
            }
            else
            {
                TimeOceanLastRaided = new DateTime(TimeOceanLastRaided).AddHours(1).Ticks;
            }
        }

        public void LandBattleWasJustCompleted(bool PlayerLostGame)
        {
            if (!PlayerLostGame)
            {

                GaneOverHandler.PlayerLostSinglePlayerGame = false;

                bool IsOnline;
                TimeThisTownLastBeaten = Game1.timemanager.GetDateTimeNow(out IsOnline).Ticks;


                // The first capture of a town, or recapture after it was lost to a sinking ship or
                // a PvP race, moves it to JustTaken and flags a new relic. A repeat win does not
                // flag one.
                if ((ThisTownStatus == TOWNSTATUS.NeverTaken || ThisTownStatus == TOWNSTATUS.DestroyedBySinkingShip) || ThisTownStatus == TOWNSTATUS.DestroyedInPVPRace)
                {
                    TrophyCollection.NewRelicWasTakenThisRound = true;

                    ThisTownStatus = TOWNSTATUS.JustTaken_WaitingToShowInRewardsScreen;
                    TrophyCollection.NewRelicWasTakenThisRound = true;
                }
                else
                {
                    TrophyCollection.NewRelicWasTakenThisRound = false;
                }


                TimesThisLandBattleBeaten++;
            }
            else
            {
                TrophyCollection.NewRelicWasTakenThisRound = false;
                TimesThisLandBattleLost++;

                GaneOverHandler.PlayerLostSinglePlayerGame = true;
            }
        }

        public bool IsLandBattleAvailable()
        {
            bool isLandBattleAvailable = false;

            if ((Thisrelicstatus == RELICSTATUS.NOTHELD) && (BarricadeHealthRemaining <= 0))
            {
                bool berul;
                int dayOfYear = Game1.timemanager.GetDateTimeNow(out berul).DayOfYear;
                int year = 0;

                // When the current time is not online, the last server time is used; if that also
                // fails, the device time is used.
                if (!berul)
                {
                    bool betul;
                    dayOfYear = Game1.timemanager.GetLastServerTime(out betul).DayOfYear;
                    year = Game1.timemanager.GetLastServerTime(out betul).Year;
                    if (!betul)
                    {
                        dayOfYear = Game1.timemanager.GetDateTimeNow(out berul).DayOfYear;
                        year = Game1.timemanager.GetDateTimeNow(out berul).Year;
                    }
                }
                else
                {
                    year = Game1.timemanager.GetDateTimeNow(out berul).Year;
                }

                // The comparison is skipped when the chosen time has year 1, the year of a default
                // DateTime.
                if (year > 1)
                {
                    DateTime LastBeatenAsDateTime = new DateTime(TimeThisTownLastBeaten);

                    int lastBeatenDayOfYear = LastBeatenAsDateTime.DayOfYear;
                    int lastBeatenYear = LastBeatenAsDateTime.Year;

                    // A later day or a later year reopens the battle. For example, beaten on day
                    // 100 means no battle on day 100 of the same year, but one is available on day
                    // 101.
                    if (((dayOfYear > lastBeatenDayOfYear) || (year > lastBeatenYear)))
                    {
                        isLandBattleAvailable = true;
                    }
                }

                // A town never taken is available whenever the relic is not held and the barricade
                // is down, whatever the date.
                if (ThisTownStatus == TOWNSTATUS.NeverTaken)  // true first time around
                {
                    isLandBattleAvailable = true;
                }
            }

            return isLandBattleAvailable;
        }



        public void SaveThisRelic(SEngine.Writer writer)
        {

            writer.WriteByte("d", (byte)Thisrelicstatus);

            // LoadThisRelic uses this same condition to decide whether to read the names, so the
            // two conditions must stay the same.
            if (!(Thisrelicstatus == RELICSTATUS.NOTHELD || Thisrelicstatus == RELICSTATUS.HELDBYPLAYER))
            {
                writer.WriteString("d", EnemyPlayerName);
                writer.WriteString("d", EnemyPlayerUID);
            }


            writer.WriteInt("d", NumberOfTimesThisRelicUsedAsAStartpoint);
            writer.WriteInt("d", NumberOfTimesThisPortRaided);
            writer.WriteLong("d", TimeOceanLastRaided);

            writer.WriteInt("d", BarricadeHealthRemaining);
        }

        public void LoadThisRelic(SEngine.Reader reader, int VersionNumberForSave, int Wave, int ArrayIndex)
        {
            byte status = 0;
            reader.ReadByte("d", ref status);
            Thisrelicstatus = (RELICSTATUS)status;

            if (!(Thisrelicstatus == RELICSTATUS.NOTHELD || Thisrelicstatus == RELICSTATUS.HELDBYPLAYER))
            {
                reader.ReadString("d", ref EnemyPlayerName);
                reader.ReadString("d", ref EnemyPlayerUID);
            }

            reader.ReadInt("d", ref NumberOfTimesThisRelicUsedAsAStartpoint);
            reader.ReadInt("d", ref NumberOfTimesThisPortRaided);
            reader.ReadLong("d", ref TimeOceanLastRaided);

            reader.ReadInt("d", ref BarricadeHealthRemaining);

            // Saves older than version 25 get their barricade reset to the default, with
            // ArrayIndex used as the town.
            if (VersionNumberForSave < 25)
            {
                BarricadeHealthRemaining = BarricadeSmashData.GetDefaultBarricadeSmashCounter((TownName)ArrayIndex, Wave);
            }
        }

        public void SaveRelicV18(SEngine.Writer writer, int townIndex, int Wave)
        {

            // Saving also adds to LiveStats.TotalLandShieldsHeld and updates
            // LiveStats.HighestLandBattleEverReached, so these statics grow with every save pass.
            writer.WriteInt("d", (int)ThisTownStatus);

            if (ThisTownStatus == TOWNSTATUS.Held)
            {
                LiveStats.TotalLandShieldsHeld++;
            }

            // The stored value is lowered to townIndex + Wave * 25 when that is smaller. For
            // example, town 3 in wave 1 gives 28, which replaces a stored 40.
            if ((ThisTownStatus != TOWNSTATUS.NeverTaken) && (townIndex + (Wave * 25) < LiveStats.HighestLandBattleEverReached))
            {
                LiveStats.HighestLandBattleEverReached = townIndex + (Wave * 25);
            }

            writer.WriteLong("d", (TimeThisTownLastBeaten));

        }

        public void LoadRelicV18(SEngine.Reader reader, int townIndex, int Wave)
        {
            Int32 townStatus = 0;
            reader.ReadInt("d", ref townStatus);

            ThisTownStatus = (TOWNSTATUS)townStatus;


            // The Held count is taken before the JustTaken-to-Held change below, so a town that
            // was just taken is not counted on this load.
            if (ThisTownStatus == TOWNSTATUS.Held)
            {
                LiveStats.TotalLandShieldsHeld++;
            }


            if (ThisTownStatus == TOWNSTATUS.JustTaken_WaitingToShowInRewardsScreen)
            {
                ThisTownStatus = TOWNSTATUS.Held;
            }

            if ((ThisTownStatus != TOWNSTATUS.NeverTaken) && (townIndex + (Wave * 25) < LiveStats.HighestLandBattleEverReached))
            {
                LiveStats.HighestLandBattleEverReached = townIndex + (Wave * 25);
            }


            reader.ReadLong("d", ref TimeThisTownLastBeaten);

        }

        /// <summary>
        /// Written in the same order that LoadRelicV21 reads.
        /// </summary>
        public void SaveRelicV21(SEngine.Writer writer)
        {

            writer.WriteInt("d", TimesThisLandBattleBeaten);
            writer.WriteInt("d", TimesThisLandBattleLost);
            writer.WriteInt("d", TimesPlayerDiedWhileAproachingThisPort);

        }

        public void LoadRelicV21(SEngine.Reader reader)
        {
            reader.ReadInt("d", ref TimesThisLandBattleBeaten);
            reader.ReadInt("d", ref TimesThisLandBattleLost);
            reader.ReadInt("d", ref TimesPlayerDiedWhileAproachingThisPort);
        }

    }


}
