/*
 * Keeps a player's trophy (relic) progress as a list of TrophyCollection objects, one per wave,
 * plus a list of defeated guardian (wave, town) pairs. Raid, sinking and PvP results come in
 * through methods that look up one relic entry by wave index and stage or town index and change
 * its relic or town status. Query methods scan the waves in order, either to pick a random
 * eligible entry in two passes or to turn (wave, stage) into one running town index by adding up
 * the lengths of earlier waves. AddWaves grows the list so a wave index is valid before it is
 * used. Saving writes the wave count and then each collection; the V18 and V21 passes loop over
 * the collections already in the list, so they must run after LoadTrophyCollection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendeMex
{
    class Trophy_AndWorldProgress
    {
        /// <summary>
        /// List index is the wave number. The constructor seeds wave 0, and
        /// IsLandBattleAvailableInFirstFiveStates reads index 0 directly.
        /// </summary>
        public List<TrophyCollection> trophiesandprogress_FullWave = null;
        
        /// <summary>
        /// Each entry stores the wave in X and the town name cast to int in Y.
        /// SetGuardianCompleteAfterCutSCene keeps the pairs distinct, so Count is the number of
        /// different guardians beaten.
        /// </summary>
        public List<SEngine.Vector2Int> GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage;

        /// <summary>
        /// Starts with one collection built with 0, so wave 0 exists before any AddWaves call.
        /// </summary>
        public Trophy_AndWorldProgress() {

            trophiesandprogress_FullWave = new List<TrophyCollection>();
            TrophyCollection e = new TrophyCollection(0);
            trophiesandprogress_FullWave.Add(e);

            GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage = new List<SEngine.Vector2Int>();
        }

        /// <summary>
        /// Records (Wave, town) unless that pair is already stored. Reporting (2, 5) twice leaves
        /// one entry. The unlock check runs either way.
        /// </summary>
        public void SetGuardianCompleteAfterCutSCene(Game.World.Data.TownName Townname,int Wave, PlayerStats stats) {
            SEngine.Vector2Int V = new SEngine.Vector2Int(Wave, (int) Townname);
            bool WasFoundFlag = false;
            for (int i = 0; i < this.GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage.Count; i++) {
                if (this.GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage[i].X == V.X &
                    this.GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage[i].Y == V.Y) {
                    WasFoundFlag = true;
                }
            }
            if (WasFoundFlag == false) {
                this.GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage.Add(V);
            }

            this.CheckGuardianForUnlockingEvents(stats);
        }

        /// <summary>
        /// Events unlock once two or more distinct pairs are stored. This method only ever sets the
        /// flag to true, never back to false.
        /// </summary>
        public void CheckGuardianForUnlockingEvents(PlayerStats stats)
        {
            if (this.GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage.Count > 1)
            {
                stats.EventsAreUnlocked = true;
            }
        }

        public int GetMostPopularStartingCheckPoint() {
            return 0;
        }

        public int GetMostPopularPortToRaid() {
            return 0;
        }

        public int GetMostPopularPortToDieAt() {
            return 0;
        }

        /// <summary>
        /// Checks the first five relic entries of wave 0. It returns true if any of them has
        /// barricade health at or below zero and reports a land battle as available. Wave 0 needs
        /// at least five entries, or the indexing throws.
        /// </summary>
        public bool IsLandBattleAvailableInFirstFiveStates() {
            Boolean FoundFlag = false;
            for (int i = 0; i < 5; i++) {
                if (FoundFlag == false) {

                    if (this.trophiesandprogress_FullWave[0].relicstatuses[i].BarricadeHealthRemaining <= 0) {
                        if (this.trophiesandprogress_FullWave[0].relicstatuses[i].IsLandBattleAvailable()) {
                            FoundFlag = true;
                        }                        
                    }

                }

            }
            return FoundFlag;
        }

        /// <summary>
        /// If the town status is Held, only the town status changes, to DestroyedInPVPRace, and the
        /// method returns. The relic status and enemy names are left alone in that case. Otherwise
        /// a relic held by the player records the other player's name and UID and is marked
        /// destroyed.
        /// </summary>
        public void SetTrophyDestroyedByOtherPlayer(int Wave,int RelicIndex, String OtherPlayerUID, String OtherPlayerDisplayName) {

            if (this.trophiesandprogress_FullWave[Wave].relicstatuses[RelicIndex].ThisTownStatus == TOWNSTATUS.Held) {
                this.trophiesandprogress_FullWave[Wave].relicstatuses[RelicIndex].ThisTownStatus = TOWNSTATUS.DestroyedInPVPRace;
                return;
            }

            if (this.trophiesandprogress_FullWave[Wave].relicstatuses[RelicIndex].Thisrelicstatus == RELICSTATUS.HELDBYPLAYER) {
                this.trophiesandprogress_FullWave[Wave].relicstatuses[RelicIndex].EnemyPlayerName = OtherPlayerDisplayName;
                this.trophiesandprogress_FullWave[Wave].relicstatuses[RelicIndex].EnemyPlayerUID = OtherPlayerUID;
                this.trophiesandprogress_FullWave[Wave].relicstatuses[RelicIndex].Thisrelicstatus = RELICSTATUS.DESTROYEDBYOTHERPLAYERBYROWINGFURTHER;
            }

        }

        /// <summary>
        /// Picks a held trophy across all waves in two passes. The first pass counts HELDBYPLAYER
        /// entries, and a random number is drawn below that count. The second pass walks the same
        /// order and counts down, choosing the entry where the counter goes below zero. Example:
        /// with 3 held and a draw of 1, the first held entry leaves 0 and the second gives -1, so
        /// the second is chosen. With none held, the outputs stay -1.
        /// </summary>
        public void GetIndexOfRandomTrophyToDestroy(out int TrophyIndex,out int Wave, Player player,Boolean SetForSinkingShip = true) {
            TrophyIndex = -1;
            Wave = -1;

            int HeldTrophyCountdown = 0;

            for (int i = 0; i < this.trophiesandprogress_FullWave.Count; i++) {
                for (int j = 0; j < this.trophiesandprogress_FullWave[i].relicstatuses.Length; j++) {
                    if (this.trophiesandprogress_FullWave[i].relicstatuses[j].Thisrelicstatus == RELICSTATUS.HELDBYPLAYER) {
                        HeldTrophyCountdown++;
                    }
                }
            }

            HeldTrophyCountdown = Game1.Rnd.Next(0, HeldTrophyCountdown);

            for (int i = 0; i < this.trophiesandprogress_FullWave.Count; i++) {
                for (int j = 0; j < this.trophiesandprogress_FullWave[i].relicstatuses.Length; j++) {
                    // After a pick, TrophyIndex is no longer negative, so later entries are
                    // skipped and the first match is kept.
                    if (TrophyIndex < 0) {
                        if (this.trophiesandprogress_FullWave[i].relicstatuses[j].Thisrelicstatus == RELICSTATUS.HELDBYPLAYER) {
                            if (TrophyIndex < 0) {
                                HeldTrophyCountdown--;
                                if (HeldTrophyCountdown < 0) {
                                    TrophyIndex = j;
                                    Wave = i;
                                }
                            }

                        }
                    }
                }
            }


            // The checks below can cancel the pick by setting both outputs back to -1. Each one is
            // checked independently, so any one of them can cancel it.
            if (SetForSinkingShip) {
                if (player.stats.Consecutive_ProfitAndLoss_On_ODinTakingTrophies > 2) {
                    // A count of 3 cancels on a coin flip; 4 or more always cancels. The single |
                    // evaluates both sides, so the random draw is consumed either way.
                    if (Game1.Rnd.Next(0, 2) == 0 | (player.stats.Consecutive_ProfitAndLoss_On_ODinTakingTrophies >= 4)) {
                        TrophyIndex = -1;
                        Wave = -1;
                    }
                }


                if (player.stats.ConecutivetrophiesLostToOdin_SinceGettingAFreshBranNewTrophy > 1) {
                    // Both the coin flip and a count above 4 are needed to cancel here. Any other
                    // case falls to the one-in-four draw. Example: a count of 3 skips this branch
                    // whatever the coin shows and cancels with chance 1/4.
                    if (Game1.Rnd.Next(0, 2) == 0 && (player.stats.ConecutivetrophiesLostToOdin_SinceGettingAFreshBranNewTrophy > 4)) {
                        TrophyIndex = -1;
                        Wave = -1;
                    }
                    else {
                        if (Game1.Rnd.Next(0, 4) == 0) {
                            TrophyIndex = -1;
                            Wave = -1;
                        }
                    }

                }


                {
                    int tempHighestWave = 0;
                    // Reads the player's own progress object, not necessarily this one. No trophy
                    // is taken while the highest running town index is below 5.
                    if (player.trophy_andworldprogress.GetHighestTownIndexEvereReached(false, out tempHighestWave) < 5) {
                        TrophyIndex = -1;
                        Wave = -1;
                    }
                }
            }
        }
        
        /// <summary>
        /// A town in Held status gets DestroyedBySinkingShip. Otherwise the relic status is
        /// overwritten whatever it was before.
        /// </summary>
        public void SwitchRelicStatusAfterSinkingShip(int RelicIndex,int WaveIndex) {
            if (this.trophiesandprogress_FullWave[WaveIndex].relicstatuses[RelicIndex].ThisTownStatus == TOWNSTATUS.Held) {
                this.trophiesandprogress_FullWave[WaveIndex].relicstatuses[RelicIndex].ThisTownStatus = TOWNSTATUS.DestroyedBySinkingShip;
            }
            else {
                this.trophiesandprogress_FullWave[WaveIndex].relicstatuses[RelicIndex].Thisrelicstatus = RELICSTATUS.DESTROYEDBYPLAYERSINKINGSHIP;
            }
         }

        /// <summary>
        /// Picks a random eligible (wave, stage) with the same count-then-walk scheme as the trophy
        /// pick. Normally an entry counts when its relic status is not NOTHELD. With
        /// ForceLandBattle, it counts when its town status is not Held. If nothing counts, both
        /// outputs stay 0.
        /// </summary>
        public void GetStageToPlayForMissions(out int Wave, out int  Stage, Boolean ForceLandBattle) {
            int TotalWavesToPickFrom = 0;
            Wave = 0;
            Stage = 0;

            for (int i = 0; i < this.trophiesandprogress_FullWave.Count; i++) {
                for (int j = 0; j < this.trophiesandprogress_FullWave[i].relicstatuses.Length; j++) {

                    if (!ForceLandBattle) {
                        if (this.trophiesandprogress_FullWave[i].relicstatuses[j].Thisrelicstatus != RELICSTATUS.NOTHELD) {
                            TotalWavesToPickFrom++;
                        }
                    }
                    else {

                        if (this.trophiesandprogress_FullWave[i].relicstatuses[j].ThisTownStatus != TOWNSTATUS.Held) {
                            TotalWavesToPickFrom++;
                        }
                    }
                    
                }
            }

            int WaveNumberToPickFrom = Game1.Rnd.Next(0, TotalWavesToPickFrom);

            TotalWavesToPickFrom = 0;
            for (int i = 0; i < this.trophiesandprogress_FullWave.Count; i++) {
                for (int j = 0; j < this.trophiesandprogress_FullWave[i].relicstatuses.Length; j++) {
                    if (!ForceLandBattle) {
                        if (this.trophiesandprogress_FullWave[i].relicstatuses[j].Thisrelicstatus != RELICSTATUS.NOTHELD) {
                            // The running count equals the draw at only one entry, so the
                            // assignment happens once even though the loop keeps going.
                            if (TotalWavesToPickFrom == WaveNumberToPickFrom) {
                                Wave = i;
                                Stage = j;
                            }
                            TotalWavesToPickFrom++;
                        }
                    }
                    else {
                        if (this.trophiesandprogress_FullWave[i].relicstatuses[j].ThisTownStatus != TOWNSTATUS.Held) {
                            if (TotalWavesToPickFrom == WaveNumberToPickFrom) {
                                Wave = i;
                                Stage = j;
                            }
                            TotalWavesToPickFrom++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With the flag set, returns the largest stage index j held in any wave, and HighestWave
        /// stays 0. Without it, returns the running index of the last non-NOTHELD entry in scan
        /// order and sets its wave. Example: if wave 0 had 25 entries and wave 1 stage 3 were held,
        /// it returns 28 with HighestWave 1. Nothing held returns 0, the same as holding stage 0 of
        /// wave 0.
        /// </summary>
        public int GetHighestTownIndexEvereReached(Boolean getHighestTownFromAnyWaveForRelicDisplay,out int HighestWave) {
            HighestWave = 0;
            int FinalReturnValueHighest = 0;
            int IndexBreach = 0;

            for (int i = 0; i < this.trophiesandprogress_FullWave.Count; i++) {
                for (int j = 0; j < this.trophiesandprogress_FullWave[i].relicstatuses.Length; j++) {
                    if (this.trophiesandprogress_FullWave[i].relicstatuses[j].Thisrelicstatus != RELICSTATUS.NOTHELD) {
                        if (getHighestTownFromAnyWaveForRelicDisplay) {
                            if (FinalReturnValueHighest < j) {
                                FinalReturnValueHighest = j;
                            }

                        }
                        else {
                            FinalReturnValueHighest = IndexBreach + j;
                            HighestWave = i;
                        }
                        
                    }
                }
                // Adds this wave's length after scanning it, so entry j of wave i maps to the sum
                // of earlier lengths plus j.
                IndexBreach += this.trophiesandprogress_FullWave[i].relicstatuses.Length;
            }

            return FinalReturnValueHighest;
        }


        /// <summary>
        /// Does the reverse of the running index. It adds up wave lengths and returns the first
        /// wave whose end passes the index. Example: lengths 25 and 25 with index 30 give totals 25
        /// (not above 30) and then 50, so the result is 1. An index past every wave returns 0.
        /// </summary>
        public int GetWhichWaveIsThisTownIndexFrom(int TwonIndex) {
            int Breach = 0;
            for (int i = 0; i < this.trophiesandprogress_FullWave.Count; i++) {

                Breach += this.trophiesandprogress_FullWave[i].relicstatuses.Length;
                if (Breach > TwonIndex) {
                    return i;
                }
            }

            return 0;
        }


        public bool HasThisThisCityComplete(TownMenu.RoutePicker.Route route, Game.World.Data.TownName townname,int Wave) {
            Boolean returnvalue = false;
            // A wave beyond the list returns false instead of throwing.
            if (Wave < this.trophiesandprogress_FullWave.Count) {
                if (this.trophiesandprogress_FullWave[Wave].relicstatuses[(int)townname].Thisrelicstatus == RELICSTATUS.HELDBYPLAYER) {
                    returnvalue = true;
                }
            }
            return returnvalue;
        }

        public void PlayerJustCompletedThisLandBattle(int Wave, int TownIndex, Boolean PlayerLostGame) {
            this.trophiesandprogress_FullWave[Wave].relicstatuses[TownIndex].LandBattleWasJustCompleted(PlayerLostGame);
        }

        /// <summary>
        /// Makes sure the wave exists, lowers the Odin profit-and-loss counter by one but not below
        /// zero, and turns every just-taken relic in the wave into HELDBYPLAYER.
        /// </summary>
        public void GiveRelicNow(int Wave, PlayerStats stats) {

            this.AddWaves(Wave);


            stats.Consecutive_ProfitAndLoss_On_ODinTakingTrophies -= 1;
            if (stats.Consecutive_ProfitAndLoss_On_ODinTakingTrophies < 0) { stats.Consecutive_ProfitAndLoss_On_ODinTakingTrophies = 0; }
            int LastHeldTrophyWave = -1;

            for (int j = 0; j < this.trophiesandprogress_FullWave[Wave].relicstatuses.Length; j++) {
                if (this.trophiesandprogress_FullWave[Wave].relicstatuses[j].Thisrelicstatus == RELICSTATUS.RELIC_JUST_TAKEN_IN_LAST_RAID_HOLDINGTOSHOWINREWARDSSCREEN) {
                    LastHeldTrophyWave = j;
                    this.trophiesandprogress_FullWave[Wave].relicstatuses[j].Thisrelicstatus = RELICSTATUS.HELDBYPLAYER;
                }
            }
            // If the last relic promoted is the final stage of the last wave, a new wave is
            // appended, opening the next wave once the current one is finished.
            if (LastHeldTrophyWave == (this.trophiesandprogress_FullWave[Wave].relicstatuses.Length - 1)) {
                if (Wave == (this.trophiesandprogress_FullWave.Count - 1)) {
                    this.AddWaves(Wave,true);
                }
            }
        }

        /// <summary>
        /// With ForceAdd, exactly one collection is appended and Wave is ignored. Otherwise
        /// collections are appended until Wave is a valid index. Example: Count 1 and Wave 3 add
        /// waves 1, 2 and 3. Each new collection is built with its own index.
        /// </summary>
        public void AddWaves(int Wave,Boolean ForceAdd = false) {
            
            if (ForceAdd) {
                TrophyCollection e = new TrophyCollection(this.trophiesandprogress_FullWave.Count);

                this.trophiesandprogress_FullWave.Add(e);
            }
            else {
                while (Wave >= this.trophiesandprogress_FullWave.Count) {
                    TrophyCollection d = new TrophyCollection(this.trophiesandprogress_FullWave.Count);

                    this.trophiesandprogress_FullWave.Add(d);

                }
            }


        }

        public void PlayerCompletedASinglePlayerRaid(TownMenu.RoutePicker.Route route,Game.World.Data.TownName townname,int Wave,ref int ConecutivetrophiesLostToOdin_SinceGettingAFreshBranNewTrophy) {
            
            this.AddWaves(Wave);

            // Raiding town index 24 or higher in the newest wave appends the next wave straight
            // away.
            if ((int)townname >= 24) {
                if (Wave == (this.trophiesandprogress_FullWave.Count - 1)) {
                    this.AddWaves(Wave, true);
                }
            }

            // The relic hand-over runs only when the entry's status is not NOTHELD. The raid
            // counter and the just-raided update run in every case.
            if (this.trophiesandprogress_FullWave[Wave].relicstatuses[(int)townname].Thisrelicstatus != RELICSTATUS.NOTHELD) {
                this.trophiesandprogress_FullWave[Wave].PlayerTookRelicFromCompletingTown((int)townname,ref ConecutivetrophiesLostToOdin_SinceGettingAFreshBranNewTrophy);
            }

            this.trophiesandprogress_FullWave[Wave].NumberOfTimeseEachStageRaided[(int) townname]++;
            
            // Passes the army's live unit count minus one to the town entry.
            this.trophiesandprogress_FullWave[Wave].relicstatuses[(int)townname].ThisTownWasJustRaided(Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAlive - 1);

        }

        /// <summary>
        /// Counts HELDBYPLAYER relics in one wave. A wave not yet in the list gives 0.
        /// </summary>
        public int GetNumberOfMedalsProgress(TownMenu.RoutePicker.Route route,int Wave = 0) {
            int IterativeStage = 0;
            if (Wave < this.trophiesandprogress_FullWave.Count) {

                for (int j = 0; j < this.trophiesandprogress_FullWave[Wave].relicstatuses.Length; j++) {
                    if (this.trophiesandprogress_FullWave[Wave].relicstatuses[j].Thisrelicstatus == RELICSTATUS.HELDBYPLAYER) {
                        IterativeStage++;
                    }
                }
                }
            

            return IterativeStage;
        }

        /// <summary>
        /// Writes the wave count under key "d" and then each collection in list order.
        /// LoadTrophyCollection reads the same layout back.
        /// </summary>
        public void SaveTrophyCollection(SEngine.Writer writer) {
            writer.WriteInt("d", this.trophiesandprogress_FullWave.Count);
            for (int i = 0; i < this.trophiesandprogress_FullWave.Count; i++) {
                this.trophiesandprogress_FullWave[i].SaveTrophyCollection(writer);
            }
        }

        /// <summary>
        /// Replaces the whole list. Each collection is built and loaded with its wave index, so
        /// waves come back in saved order. A count of zero leaves the list empty.
        /// </summary>
        public void LoadTrophyCollection(SEngine.Reader reader,int VersionNumber_ForLoad) {
            int WaveCollectionsToLoad = 0;
            reader.ReadInt("d", ref WaveCollectionsToLoad);
            this.trophiesandprogress_FullWave = new List<TrophyCollection>();
            for (int i = 0; i < WaveCollectionsToLoad; i++) {
                TrophyCollection t = new TrophyCollection(i);
                t.LoadTrophyCollection(reader,VersionNumber_ForLoad,i);
                this.trophiesandprogress_FullWave.Add(t);
            }
        }

        /// <summary>
        /// Reads one block per collection already loaded, so it must run after
        /// LoadTrophyCollection, and the count must match the one used by SaveV18.
        /// </summary>
        public void LoadV18(SEngine.Reader reader) {
            for (int i = 0; i < this.trophiesandprogress_FullWave.Count; i++) {
                this.trophiesandprogress_FullWave[i].LoadV18(reader, i);
            }
        }

        public void SaveV18(SEngine.Writer writer) {
            for (int i = 0; i < this.trophiesandprogress_FullWave.Count; i++) {
                this.trophiesandprogress_FullWave[i].SaveV18(writer, i);
            }
        }

        /// <summary>
        /// Same rule as LoadV18: it depends on the wave list already loaded and reads in list order
        /// to match SaveV21.
        /// </summary>
        public void LoadV21(SEngine.Reader reader) {
            for (int i = 0; i < this.trophiesandprogress_FullWave.Count; i++) {
                this.trophiesandprogress_FullWave[i].LoadV21(reader);
            }
        }

        public void SaveV21(SEngine.Writer writer) {
            for (int i = 0; i < this.trophiesandprogress_FullWave.Count; i++) {
                this.trophiesandprogress_FullWave[i].SaveV21(writer);
            }
        }

        /// <summary>
        /// Replaces the guardian list with a count under "d" followed by that many vectors, in the
        /// layout SaveV22 writes.
        /// </summary>
        public void loadV22(SEngine.Reader reader) {
            this.GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage = new List<SEngine.Vector2Int>();
            int NumberToLoad = 0;
            reader.ReadInt("d", ref NumberToLoad);
            for (int i = 0;  i< NumberToLoad; i++) {
                SEngine.Vector2Int v = new SEngine.Vector2Int();
                v.LoadVector2Int(reader);
                this.GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage.Add(v);
            }
        }
        /// <summary>
        /// Writes the count and then each (wave, town) pair in list order for loadV22 to read back.
        /// </summary>
        public void SaveV22(SEngine.Writer writer) {

            writer.WriteInt("d", this.GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage.Count);
            for (int i = 0; i < this.GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage.Count; i++) {
                this.GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage[i].SaveVector2Int(writer);
            }
        }
    }
}
