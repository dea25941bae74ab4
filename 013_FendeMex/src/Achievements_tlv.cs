/*
 * Tracks 29 achievement slots, each an AchievementPair, and decides which ones are complete by
 * comparing player counters against fixed thresholds. The check methods can be called one at a
 * time as events happen, or all together through ScrubAllAchievements, which reads the current
 * Player state and feeds each check. Every completion goes through SetComplete with the shared
 * HasNewAchievementsToUpload flag passed by reference, so SetComplete can change that flag. Saving
 * rebuilds the flag from each earned slot's sent state for the current platform, and loading lets
 * each slot raise it. UpdateAchievements_tlv builds the ID table once the flag is raised.
 */
using System;

using SEngine;
using SEngine.Localization;

using FendeMex.HeroInfo;
using FendeMex.TownMenu;
using FendeMex.TownMenu.ShortCuts;
using FendeMex.Weapons;
using FendeMex.Annalytics.gpgs;

namespace FendeMex
{
    internal class Achievements_tlv
    {
        /// <summary>
        /// Static, so these sign-in flags are shared by every instance; they are written and read
        /// only by SaveV17 and LoadV17, not per slot.
        /// </summary>
        public static bool HasEverSignedInToGameCentre_IOS;

        public static bool HasEverSignedInToGPGS_Android;

        /// <summary>
        /// Null until ConstructAchievements fills it; index i holds the ID string for status slot
        /// i.
        /// </summary>
        public string[] AchievementIDs;

        /// <summary>
        /// The constructor fixes this at 29 slots, and each check method writes to its own
        /// hard-coded indices in the range 0 to 28.
        /// </summary>
        public AchievementPair[] achievemnts_Statuses;

        /// <summary>
        /// Passed by reference into SetComplete and LoadSaveThisStatus, and cleared then recomputed
        /// by SaveAchievements; UpdateAchievements_tlv acts only while it is true.
        /// </summary>
        public bool HasNewAchievementsToUpload;

        public Achievements_tlv()
        {
            // Every slot gets an object up front, because the check methods and save/load index
            // into the array without null checks.
            this.achievemnts_Statuses = new AchievementPair[29];
            for (int i = 0; i < this.achievemnts_Statuses.Length; i++)
            {
                this.achievemnts_Statuses[i] = new AchievementPair();
            }
        }

        /// <summary>
        /// Clears the earned flag and the Google sent flag on every slot; the Apple sent flag and
        /// HasNewAchievementsToUpload are not touched here.
        /// </summary>
        public void StripAchievements()
        {
            for (int i = 0; i < this.achievemnts_Statuses.Length; i++)
            {
                this.achievemnts_Statuses[i].HasBeenEarned = false;
                this.achievemnts_Statuses[i].HasBeenSetToServer_Google = false;
            }
        }

        /// <summary>
        /// Does nothing until a completion or a load has raised HasNewAchievementsToUpload.
        /// </summary>
        public void UpdateAchievements_tlv()
        {
            if (this.HasNewAchievementsToUpload)
            {
                this.ConstructAchievements();
            }
        }

        public void ConstructAchievements()
        {
            // Because of the null check this fills the table once per instance, and later calls
            // keep the existing array.
            if (this.AchievementIDs == null)
            {
                this.AchievementIDs = new string[29];
                this.AchievementIDs[0] = "YOUR_ACHIEVEMENT_ID_00";
                this.AchievementIDs[1] = "YOUR_ACHIEVEMENT_ID_01";
                this.AchievementIDs[2] = "YOUR_ACHIEVEMENT_ID_02";
                this.AchievementIDs[3] = "YOUR_ACHIEVEMENT_ID_03";
                this.AchievementIDs[4] = "YOUR_ACHIEVEMENT_ID_04";
                this.AchievementIDs[5] = "YOUR_ACHIEVEMENT_ID_05";
                this.AchievementIDs[6] = "YOUR_ACHIEVEMENT_ID_06";
                this.AchievementIDs[7] = "YOUR_ACHIEVEMENT_ID_07";
                this.AchievementIDs[8] = "YOUR_ACHIEVEMENT_ID_08";
                this.AchievementIDs[9] = "YOUR_ACHIEVEMENT_ID_09";
                this.AchievementIDs[10] = "YOUR_ACHIEVEMENT_ID_10";
                this.AchievementIDs[11] = "YOUR_ACHIEVEMENT_ID_11";
                this.AchievementIDs[12] = "YOUR_ACHIEVEMENT_ID_12";
                this.AchievementIDs[13] = "YOUR_ACHIEVEMENT_ID_13";
                this.AchievementIDs[14] = "YOUR_ACHIEVEMENT_ID_14";
                this.AchievementIDs[15] = "YOUR_ACHIEVEMENT_ID_15";
                this.AchievementIDs[16] = "YOUR_ACHIEVEMENT_ID_16";
                this.AchievementIDs[17] = "YOUR_ACHIEVEMENT_ID_17";
                this.AchievementIDs[18] = "YOUR_ACHIEVEMENT_ID_18";
                this.AchievementIDs[19] = "YOUR_ACHIEVEMENT_ID_19";
                this.AchievementIDs[20] = "YOUR_ACHIEVEMENT_ID_20";
                this.AchievementIDs[21] = "YOUR_ACHIEVEMENT_ID_21";
                this.AchievementIDs[22] = "YOUR_ACHIEVEMENT_ID_22";
                this.AchievementIDs[23] = "YOUR_ACHIEVEMENT_ID_23";
                this.AchievementIDs[24] = "YOUR_ACHIEVEMENT_ID_24";
                this.AchievementIDs[25] = "YOUR_ACHIEVEMENT_ID_25";
                this.AchievementIDs[26] = "YOUR_ACHIEVEMENT_ID_26";
                this.AchievementIDs[27] = "YOUR_ACHIEVEMENT_ID_27";
                this.AchievementIDs[28] = "YOUR_ACHIEVEMENT_ID_28";
            }
        }

        /// <summary>
        /// Re-derives every achievement from stored player state rather than from a live event. It
        /// only calls the check methods, which only call SetComplete, so running it again never
        /// clears a slot.
        /// </summary>
        public void ScrubAllAchievements(Player player)
        {
            // Starts at 0, so no boat achievement is granted when no boat has seats built. The
            // loop keeps the last index with seats, which is the highest one.
            int highestBoatIndex = 0;
            for (int i = 0; i < player.boatdatamanager.playerboatdata.Length; i++)
            {
                if (player.boatdatamanager.playerboatdata[i].SeatsBuilt > 0)
                {
                    highestBoatIndex = i;
                }
            }
            this.PlayerBuiltBoat(highestBoatIndex);
            this.HasMetTreasureTracker(player.stats.MariaTreasureTaken);
            this.CheckIn(player.checkInSystem.TotalUniqueDaysCheckedIn);
            // Holding relic 4 or relic 14 in the first FullWave entry counts as having beaten that
            // stage at wave 0; any status other than NOTHELD qualifies.
            if (player.trophy_andworldprogress.trophiesandprogress_FullWave[0].relicstatuses[4].Thisrelicstatus != RELICSTATUS.NOTHELD)
            {
                this.BeatenStage(4, 0);
            }
            if (player.trophy_andworldprogress.trophiesandprogress_FullWave[0].relicstatuses[14].Thisrelicstatus != RELICSTATUS.NOTHELD)
            {
                this.BeatenStage(14, 0);
            }
            this.BuildStatusPiece(player.stats.HighestWaveEverReached);
            this.UnlockedHero(player.stats.TotalHeroesUnlocked);
            // Finds the highest ascension level across all heroes. Heroes at level 0 are skipped,
            // and if no hero has ascended the value passed on stays 0, which completes nothing.
            int ascendedHeroCount = 0;
            int highestAscensionLevel = 0;
            for (int j = 0; j < player.herostatusinfo.herostatuses.Length; j++)
            {
                if (player.herostatusinfo.herostatuses[j].GetAsscensionLevel() > 0)
                {
                    ascendedHeroCount++;
                    if (highestAscensionLevel < player.herostatusinfo.herostatuses[j].GetAsscensionLevel())
                    {
                        highestAscensionLevel = player.herostatusinfo.herostatuses[j].GetAsscensionLevel();
                    }
                }
            }
            this.HasAsscendedUpAHero(highestAscensionLevel);
            this.HasFoundAWeapon(player.stats.TotalUniqueWeaponsFound);
            // Starts at 0 and keeps the largest CurrentUpgradeLevel of any weapon, so slot 22 can
            // be granted if any one weapon sits at the maximum level.
            int highestUpgradeLevel = 0;
            for (int k = 0; k < player.inventory.weaponsInventory.WeaponInventoryStatus.Length; k++)
            {
                if (highestUpgradeLevel < player.inventory.weaponsInventory.WeaponInventoryStatus[k].CurrentUpgradeLevel)
                {
                    highestUpgradeLevel = player.inventory.weaponsInventory.WeaponInventoryStatus[k].CurrentUpgradeLevel;
                }
            }
            this.hasForgedAweapon(player.stats.TotalWeaponsMergedSuccessfully, highestUpgradeLevel);
            this.HasDoneRelicResults(player.stats.SmashesToFriends, player.stats.MercyShownToFriends);
        }

        /// <summary>
        /// The thresholds are cumulative: index 4 passes the checks for 1, 2 and 4, completing
        /// slots 0, 1 and 2, while index 0 completes nothing.
        /// </summary>
        public void PlayerBuiltBoat(int BoatIndexJustBuilt)
        {
            if (BoatIndexJustBuilt >= 1)
            {
                this.achievemnts_Statuses[0].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (BoatIndexJustBuilt >= 2)
            {
                this.achievemnts_Statuses[1].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (BoatIndexJustBuilt >= 4)
            {
                this.achievemnts_Statuses[2].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (BoatIndexJustBuilt >= 9)
            {
                this.achievemnts_Statuses[3].SetComplete(ref this.HasNewAchievementsToUpload);
            }
        }

        /// <summary>
        /// More than 0 meetings completes slot 4; more than 49, that is 50 or more, also completes
        /// slot 5.
        /// </summary>
        public void HasMetTreasureTracker(int NumberOfTimesMet)
        {
            if (NumberOfTimesMet > 0)
            {
                this.achievemnts_Statuses[4].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (NumberOfTimesMet > 49)
            {
                this.achievemnts_Statuses[5].SetComplete(ref this.HasNewAchievementsToUpload);
            }
        }

        /// <summary>
        /// Each threshold is checked on its own, so 30 days completes slots 6 and 7 but not 8 or 9.
        /// </summary>
        public void CheckIn(int DaysCheckedIn)
        {
            if (DaysCheckedIn >= 10)
            {
                this.achievemnts_Statuses[6].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (DaysCheckedIn >= 25)
            {
                this.achievemnts_Statuses[7].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (DaysCheckedIn >= 50)
            {
                this.achievemnts_Statuses[8].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (DaysCheckedIn >= 100)
            {
                this.achievemnts_Statuses[9].SetComplete(ref this.HasNewAchievementsToUpload);
            }
        }

        /// <summary>
        /// Only stage 4 and stage 14 at wave 0 count. The return after stage 4 skips the second
        /// test, which could not match then anyway, and any other pair completes nothing.
        /// </summary>
        public void BeatenStage(int SategaNumber, int Wave)
        {
            if (SategaNumber == 4 && Wave == 0)
            {
                this.achievemnts_Statuses[10].SetComplete(ref this.HasNewAchievementsToUpload);
                return;
            }
            if (SategaNumber == 14 && Wave == 0)
            {
                this.achievemnts_Statuses[11].SetComplete(ref this.HasNewAchievementsToUpload);
            }
        }

        /// <summary>
        /// Takes the highest wave reached: 1 completes slot 12, 2 adds slot 13, and 14 adds slot
        /// 14.
        /// </summary>
        public void BuildStatusPiece(int WavesComplete)
        {
            if (WavesComplete >= 1)
            {
                this.achievemnts_Statuses[12].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (WavesComplete >= 2)
            {
                this.achievemnts_Statuses[13].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (WavesComplete >= 14)
            {
                this.achievemnts_Statuses[14].SetComplete(ref this.HasNewAchievementsToUpload);
            }
        }

        /// <summary>
        /// 9 heroes completes slot 15, and 39 also completes slot 16.
        /// </summary>
        public void UnlockedHero(int NumberOfHeros)
        {
            if (NumberOfHeros >= 9)
            {
                this.achievemnts_Statuses[15].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (NumberOfHeros >= 39)
            {
                this.achievemnts_Statuses[16].SetComplete(ref this.HasNewAchievementsToUpload);
            }
        }

        /// <summary>
        /// Any ascension above 0 completes slot 17; reaching HeroData.MaximumHeroLevel_StartsAtZero
        /// or beyond also completes slot 18.
        /// </summary>
        public void HasAsscendedUpAHero(int AscensionLevel)
        {
            if (AscensionLevel > 0)
            {
                this.achievemnts_Statuses[17].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (AscensionLevel >= HeroData.MaximumHeroLevel_StartsAtZero)
            {
                this.achievemnts_Statuses[18].SetComplete(ref this.HasNewAchievementsToUpload);
            }
        }

        /// <summary>
        /// 10 unique weapons completes slot 19 and 50 also completes slot 20; ActiveWeapon calls
        /// this each time a new unique weapon is found.
        /// </summary>
        public void HasFoundAWeapon(int TotalNumberOfUniqueWeaponsFound)
        {
            if (TotalNumberOfUniqueWeaponsFound >= 10)
            {
                this.achievemnts_Statuses[19].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (TotalNumberOfUniqueWeaponsFound >= 50)
            {
                this.achievemnts_Statuses[20].SetComplete(ref this.HasNewAchievementsToUpload);
            }
        }

        /// <summary>
        /// Forge counts of 1, 10, 100 and 1000 map to slots 21, 23, 24 and 25. Slot 22 depends only
        /// on the level, and only when it equals WeaponData.MaxNumberOfLevelsForWeaponUpgrades
        /// exactly. For example, 12 forges at a lower level completes slots 21 and 23.
        /// </summary>
        public void hasForgedAweapon(int TotalSuccesfulForges, int ThisForgeLevel)
        {
            if (TotalSuccesfulForges > 0)
            {
                this.achievemnts_Statuses[21].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (ThisForgeLevel == WeaponData.MaxNumberOfLevelsForWeaponUpgrades)
            {
                this.achievemnts_Statuses[22].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (TotalSuccesfulForges >= 10)
            {
                this.achievemnts_Statuses[23].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (TotalSuccesfulForges >= 100)
            {
                this.achievemnts_Statuses[24].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (TotalSuccesfulForges >= 1000)
            {
                this.achievemnts_Statuses[25].SetComplete(ref this.HasNewAchievementsToUpload);
            }
        }

        /// <summary>
        /// Slot 28 needs any mercy and slot 26 needs any smash. Slot 27 is nested under the smash
        /// test and needs 10 or more, so 10 smashes and no mercy completes slots 26 and 27.
        /// </summary>
        public void HasDoneRelicResults(int TotalSmashes, int TotalMercy)
        {
            if (TotalMercy > 0)
            {
                this.achievemnts_Statuses[28].SetComplete(ref this.HasNewAchievementsToUpload);
            }
            if (TotalSmashes > 0)
            {
                this.achievemnts_Statuses[26].SetComplete(ref this.HasNewAchievementsToUpload);
                if (TotalSmashes >= 10)
                {
                    this.achievemnts_Statuses[27].SetComplete(ref this.HasNewAchievementsToUpload);
                }
            }
        }

        /// <summary>
        /// The flag is cleared first, then set again for any earned slot not yet sent to the
        /// current platform's server: the Apple flag on iOS, the Google flag everywhere else. After
        /// a save the flag therefore reflects the uploads those sent flags still mark as pending.
        /// </summary>
        public void SaveAchievements(SEngine.Writer writer)
        {
            this.HasNewAchievementsToUpload = false;
            // The count goes first so LoadAchievements knows how many statuses follow.
            writer.Write("a", this.achievemnts_Statuses.Length);
            for (int i = 0; i < this.achievemnts_Statuses.Length; i++)
            {
                this.achievemnts_Statuses[i].SaveThisStatus(writer);
                if (this.achievemnts_Statuses[i].HasBeenEarned)
                {
                    if (SEngine.Flags.PlatformIsIOS)
                    {
                        if (!this.achievemnts_Statuses[i].HasBeenSetToServer_Apple)
                        {
                            this.HasNewAchievementsToUpload = true;
                        }
                    }
                    else if (!this.achievemnts_Statuses[i].HasBeenSetToServer_Google)
                    {
                        this.HasNewAchievementsToUpload = true;
                    }
                }
            }
        }

        public void LoadAchievements(SEngine.Reader reader)
        {
            // Cleared before reading so that only the loaded statuses, through LoadSaveThisStatus,
            // can raise it again.
            this.HasNewAchievementsToUpload = false;
            int count = 0;
            reader.ReadInt("a", ref count);
            // The loop follows the stored count rather than the array length.
            for (int i = 0; i < count; i++)
            {
                this.achievemnts_Statuses[i].LoadSaveThisStatus(reader, ref this.HasNewAchievementsToUpload);
            }
        }

        public void SaveV17(SEngine.Writer writer)
        {
            // LoadV17 must read these two flags in the same order, iOS then Android.
            writer.WriteBool("a", Achievements_tlv.HasEverSignedInToGameCentre_IOS);
            writer.WriteBool("a", Achievements_tlv.HasEverSignedInToGPGS_Android);
        }

        public void LoadV17(SEngine.Reader reader)
        {
            reader.ReadBool("a", ref Achievements_tlv.HasEverSignedInToGameCentre_IOS);
            reader.ReadBool("a", ref Achievements_tlv.HasEverSignedInToGPGS_Android);
        }
    }
}
