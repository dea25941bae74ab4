/*
 * Holds a player's lifetime counters and flags, plus a list of per-event score sets, and writes
 * them to and reads them from a save stream. Gameplay code bumps counters through small methods.
 * The four raid counters feed a random pick of an overdue resource. The best-distance pair keeps a
 * raw value, a display value at one hundredth of it, and a CS string taken from the display value.
 * Event scores enter through SetEventScore, leave through GetEventCS_ForSubmittingToLeaderboard
 * and come back through EventScoreSubmitted, which recomputes NewEventScoreHasBeenSubmitted.
 * Saving is split into SavePlayerStats plus numbered SaveVn/LoadVn pairs, and each load must read
 * fields in exactly the order its save wrote them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FendeMex.LootUsage;
using SEngine;
using SpringAdvert;
using FendeMex.Events.PreBattleDisplay;

namespace FendeMex
{
    /// <summary>
    /// One instance carries every stat; most fields are public and changed directly by callers, and
    /// only the fields listed in the save and load methods persist.
    /// </summary>
    class PlayerStats
    {
        /// <summary>
        /// Indexed by casting a NEWTUTORIALS value to int; the constructor and LoadV19 both size it
        /// to NEWTUTORIALS.Count.
        /// </summary>
        public bool[] NEWTUTORIALS_Shown;
        public int TutorialProgress;
        public long TotalRaidsAttempted;
        public int TotalSeatsPurchased;
        public int TotalMissionsExitedWithoutFinishing;
        public int HighestWaveEverReached;
      
        public bool PlayerDidNotFinishLastMission;
        /// <summary>
        /// Best raw distance; BestDistance_int_DisplayValue is derived from it as raw times 0.01,
        /// truncated, and CheckDistanceStatParrity tests that the two still agree.
        /// </summary>
        int RawDistance_int_From_Float=0;
        /// <summary>
        /// Set only from player.leaderboardevents.GetCS of the display value, or from a save, and
        /// returned unchanged by GetCS.
        /// </summary>
        string CS;
        int BestDistance_int_DisplayValue=0;


        public bool BestScoreHasBeenSubmittedToLEaderboard;
        public bool GetScoreFromServerAndOverwriteLocalOne;

        public int HackSilverSpent;
        public int HackSilverPurchased;

        public long GoldSpent;
        public int RopeSpent;
        public int NailsSpent;
        public int ClothSpent;
        public int WoodSpent;
        public CheatType CheatIndex;
        public float CashSpendUSD;
        public int MostBoatSeatsEverHeld;

        //Heroes
        public int TotalHeroesUnlocked;
        public int TotalHerosKilledThroughCheating;
        public int TotalConsecutiveHeroesLost;

        //Consecutive
        public int PremiumGachas_SinceHeroes;


        //Relics
        public int RelicsLostToOdin;
        public int Consecutive_ProfitAndLoss_On_ODinTakingTrophies;
        public int ConecutivetrophiesLostToOdin_SinceGettingAFreshBranNewTrophy;
        public int RelicsLostToPVP;
        public int RelicsLostToLeaderboards;

        //Battles/weapons ETC
        public int SinglePlayerGamesPlayed_IncludingLost;
        public int SinglePlayerGamesLost;

        public int TotalTimesHeroLevelledUp;
        public int TotalWeaponsMergedSuccessfully;
        public int TotalWeaponMergesFailed;
        public int TotalConsecutiveWeaponMergeFails;
        public int TotalUniqueWeaponsFound;
        public int BlackHandUses;

        //Adverts
        public int TotalVideoViews;
        public int VideoViewsInVallhalla;

        public int VideoViewer_PremiumStacker;
        public int VideoViewer_HeroStacker;
        public int VideoViewer_WeaponStacker;

        /// <summary>
        /// Each of these four counts raids since that resource last came from a raid gacha;
        /// PlayerGotGachaFromRaid updates them and GetOverrideForNormalGachaDrop reads them against
        /// a threshold of 5.
        /// </summary>
        public int RaidsSinceWoodWasGiven;
        public int RaidsSinceClothWasGiven;
        public int RaidsSinceRopeWasGiven;
        public int RaidsSinceNailsWasGiven;

        public int GachaA_Resource_Opened;
        public int GachaB_GoldPotion_Opened;
        public int GachaC_GachaWeaponHero_Opened;
        public int MariaTreasureTaken;

        public int NumberOfTimesFishingVillageHarvested;
        public int ThingsGivenFromMerchent;


        //Kongregate ranges
        public int MercyShownToOtherPlayers_AllPlayers;
        public int MercyShownToFriends;
        public int SmashesToToOtherPlayers_AllPlayers;
        public int SmashesToFriends;

        public int PVPNattlesAgainstFreinds;
        public int PVPBattlesTotal;
        public int TotalNemeseisSwitched;

        //SOCIAL GRAPH
        public int MaxFBFriends;
        public int TotalFriends;

        public int SelvanexRewardsEarned;

        //Cross promo
        public int TDDCrossPromoViewed;
        public bool TDDCrossPromoClicked;
        public int PixCrossPromoWatched;
        public bool PixCrossPromoClicked;
        public int KongCrosPromoWatched;
        public int KongCrossPromosClicked;
        public bool RateOurGameClicked;

        public int PotionsConsumedLvl0;
        public int PotionsConsumedLvl1;
        public int PotionsConsumedLvl2;
        public int PotionsConsumedLvl3;

        public int pvp_remoteBattlesLost_localplayergotmessagesayingotherplayerwonagainstthem;
        public int pvp_remoteBattlesDefendedAgainst_thisplayerWon_remoteplayerLost;
        public int pvp_remotenemesisDefences;

        /// <summary>
        /// Only ever set to true in this class, by the two TryToUnlockPVP methods or by LoadV13.
        /// </summary>
        public bool PVPIsUnlocked;

        public bool EventsAreUnlocked;
        //Events


        public int LandBattlesWon, LandBattlesLost;
        int TotalNumberOfTimesAlchemistUsed;
        public bool IsUsingAutoFire;


        /// <summary>
        /// Built from Game1.Rnd and persisted only through its own save and load calls in SaveV29
        /// and LoadV29.
        /// </summary>
        public SEngine.Objects.NumberObfiscatorV1 speed;
        public int CheatCount;

        public int HeroSoulsSpent;
        /// <summary>
        /// True when no event score set is waiting to be committed; SetEventScore clears it and
        /// CheckEventScoreSubmission recomputes it.
        /// </summary>
        public bool NewEventScoreHasBeenSubmitted = true;

        /// <summary>
        /// Holds one EventScoreSet per event ID as created by SetEventScore; LoadV34 replaces the
        /// whole list.
        /// </summary>
        List<EventScoreSet> eventscores;

        public bool PlayerHasUsedCloudSave = false;
        public bool PlayerHasUsedAutoFire;

        public PlayerStats()
        {
            // These repeat the field initialisers so the starting state is explicit in one place.
            PlayerHasUsedCloudSave=false;
            NewEventScoreHasBeenSubmitted = true;
            HighestWaveEverReached = 0;
        
            CheatIndex=CheatType.None;
            GetScoreFromServerAndOverwriteLocalOne=false;
            // Sized from the enum's Count entry, so adding a tutorial before Count grows
            // the array automatically.
            NEWTUTORIALS_Shown = new bool[((int)NEWTUTORIALS.Count)];
            // Game1.Rnd is handed over at construction, so it has to exist before any PlayerStats
            // is created.
            speed = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            eventscores = new List<EventScoreSet>();
        }

        /// <summary>
        /// The index must be below NEWTUTORIALS.Count, or this throws.
        /// </summary>
        public void SetNewTutorialsShown(NEWTUTORIALS _type)
        {
            // The enum value is used as a raw array index, so it must be below NEWTUTORIALS.Count.
            NEWTUTORIALS_Shown[(int)_type] = true;
        }

        public void JustFinishedLandBattle(bool PlayerLostGame, Player player, int Wave, int TownIndex)
        {
            // A loss and a win each bump their own counter and report to a different analytics
            // call; only the win passes the wave and town index on.
            if (PlayerLostGame)
            {
                LandBattlesLost++;
                Annalytics.gpgs.Gpgs_Battle.LostALandBattle(player);
              
            }
            else
            {
                LandBattlesWon++;
                player.annalyicsSaveFlags.WonLandBattle(Wave,TownIndex, player);
            }
        }

#region//EVENTS
        public int GetEventScoreFullScoreLocal(int EventID, Player player)
        {
            // Returns -1 when no set has this ID. The loop runs from the end and overwrites D on
            // every match, so with duplicate IDs the set nearest the start of the list wins.
            int D = -1;
            for (int i = eventscores.Count - 1; i > -1; i--)
            {
                if (eventscores[i].EventID == EventID)
                {
                    D = eventscores[i].GetFullScore(player);
                }
            }
            return D;
        }
        public int GetEventScoreAtmicRemainingLocal(int EventID, Player player)
        {
            // Same search as GetEventScoreFullScoreLocal: -1 when the ID is absent, and the
            // lowest-index match wins on duplicates.
            int D = -1;
            for (int i = eventscores.Count - 1; i > -1; i--)
            {
                if (eventscores[i].EventID == EventID)
                {
                    D = eventscores[i].GetEvScoreToSendScore(player);
                }
            }
            return D;
        }
        /// <summary>
        /// Only returns CS if it hasn't been sent already
        /// </summary>
        public string GetEventCS_ForSubmittingToLeaderboard(ref int Score, ref int EventID, Player player)
        {
            // With no uncommitted set, this returns an empty string and EventID -1 while Score
            // keeps whatever the caller passed in.
            string D = "";
            EventID = -1;
            bool HasBeenSet=false;
            // Scanning from the end means the most recently added uncommitted set is offered
            // first; HasBeenSet stops any earlier one from overwriting it.
            for (int i = eventscores.Count - 1; i > -1; i--)
            {
                if (HasBeenSet == false)
                {
                    if (eventscores[i].HasCommited == false)
                    {
                        HasBeenSet = true;
                        Score = eventscores[i].GetEvScoreToSendScore(player);
                        EventID = eventscores[i].EventID;
                        D = eventscores[i].cs;
                    }
                }
            }
            return D;
        }
        /// <summary>
        /// Retires every set with this ID, not only the first match, and flags the event score as
        /// submitted.
        /// </summary>
        public void RetireEventScoreSubmitted(int EventID, Player player)
        {
            // Each matching set is told to retire; the submitted flag is then set to true without
            // re-checking the other sets.
            for (int i = eventscores.Count - 1; i > -1; i--)
            {
                if (eventscores[i].EventID == EventID)
                {
                    eventscores[i].RetireScore(player);
                }
            }
            NewEventScoreHasBeenSubmitted = true;
        }
        public void EventScoreSubmitted(int EventID, int Score, Player player)
        {
            // Commits only one set: the last uncommitted one in the list with this ID. The Score
            // passed in is handed on unchanged.
            bool hasbeenset=false;
            for (int i = eventscores.Count - 1; i > -1; i--)
            {
                if (hasbeenset == false)
                {
                    if (eventscores[i].HasCommited == false)
                    {
                        if (eventscores[i].EventID == EventID)
                        {
                            hasbeenset = true;
                            eventscores[i].CommitScoreAfterServerCallBack(Score, player);
                        }
                    }
                }
            }
            // Recomputed after the commit so the flag turns true only once no set anywhere is
            // still uncommitted.
            CheckEventScoreSubmission();
        }

        private void CheckEventScoreSubmission()
        {
            // Starts true, so an empty list counts as fully submitted; any uncommitted set turns
            // it back to false.
            NewEventScoreHasBeenSubmitted = true;

            for (int i = eventscores.Count - 1; i > -1; i--)
            {
                if (eventscores[i].HasCommited == false)
                {
                    NewEventScoreHasBeenSubmitted = false;
                }
            }

        }

       public int GetEventScore_Sctret(int EventID,Player player)
        {
            // Unlike the other lookups this returns 0, not -1, when the ID is absent. It scans
            // forward, so the last matching set wins.
            int d = 0;
            for (int i = 0; i < eventscores.Count; i++)
            {
                if (eventscores[i].EventID == EventID)
                {
                   d= eventscores[i].GetTotalScoreForEventSecretFunction(player);
                }
            }
            return d;
        }
        public void SetEventScore(int Score, bool ch, int EventID, Player player)
        {
            // Raised on every call, whether or not the ID already has a set.
            ScoreManager.NewScoreRecorded = true;
            bool exists = false;
            // Adds the score to every set with a matching ID, not just the first, computing a CS
            // for each from the same Score.
            for (int i = 0; i < eventscores.Count; i++)
            {
                if (eventscores[i].EventID == EventID)
                {
                    exists = true;
                    string cs = player.leaderboardevents.GetCS(Score);
                    eventscores[i].AddNewScore_CanBeFromZero(Score, cs, ch, player);
                }
            }
            // A new set is created only when no set carries this ID, so repeat calls for one event
            // grow that set rather than the list.
            if (exists == false)
            {
                EventScoreSet e = new EventScoreSet(EventID);
                string cs = player.leaderboardevents.GetCS(Score);
                e.AddNewScore_CanBeFromZero(Score, cs,ch, player);
                eventscores.Add(e);
            }
           
            // The new score is always treated as unsent until EventScoreSubmitted commits it and
            // CheckEventScoreSubmission finds nothing pending.
            NewEventScoreHasBeenSubmitted = false;
        }
#endregion




        /// <summary>
        /// Returns false while the array is null. Otherwise it expects _type to be below
        /// NEWTUTORIALS.Count.
        /// </summary>
        public bool IsNewTutorialShown(NEWTUTORIALS _type)
        {
            // A null array reads as not shown rather than throwing; a non-null array still needs
            // an in-range index.
            if (NEWTUTORIALS_Shown != null)
            {
                return NEWTUTORIALS_Shown[(int)_type] ;
            }
            else return false;
        }

        public void VideoWasJustCompleted(Annalytics.gpgs.ADVERTLOCATION location, AdvertResult result)
        {
            // The counter is bumped before either analytics call, so the count rises even if a
            // later call fails.
            TotalVideoViews++;
            Annalytics.gpgs.Gpgs_Adverts.FinishedWatchingAnAdvert(location);

            Annalytics.AnalyticsHelper.LogAdvertWatched(location, result);
        }
        public void BuyNewSeatIncreaseCount(int NumberToAdd)
        {
            // Adds the given amount directly, with no range check.
            TotalSeatsPurchased+=NumberToAdd;
        }
        
        public void TryToUnlockPVP(int Stage, int Wave)
        {
            int ReqStage=5;


            // Either test alone unlocks; for example Stage 2 with Wave 1 unlocks, and so does
            // Stage 5 with Wave 0. Failing both leaves the flag as it was rather than clearing it.
            if (Stage >= ReqStage || Wave>0)
            {
                PVPIsUnlocked = true;
            }
        }
        public void TryToUnlockPVP_ForOldPlayers(Trophy_AndWorldProgress trophy_andworldprogress)
        {
            int ReqStage = 4;
            //check through highest stage ever reached
            int out_currentHighestection= -1;
            // Only the returned town index is used; the section written to the out parameter is
            // ignored.
            int HighestTown = trophy_andworldprogress.GetHighestTownIndexEvereReached(false, out out_currentHighestection);
            // The check is strictly greater than 4, so town index 5 or above unlocks. That matches
            // the Stage >= 5 rule in TryToUnlockPVP.
            if (HighestTown > ReqStage)
            {
                PVPIsUnlocked = true;
            }
            else
            {
                // The fallback unlocks for anyone who has reached any wave at all.
                if (HighestWaveEverReached > 0 )
                {
                    PVPIsUnlocked = true;
                }
            }
        }

        public int GetMinutesSinceLastSinglePlayerGame()
        {
            int d = 0;

            return d;
        }
        public int GetMinutesSinceLastPVPGame()
        {
            int d = 0;

            return d;
        }
        public int GetMinutesSinceLastEventBattle()
        {
            int d = 0;

            return d;
        }

        public int GetRawDistance_PreCalc_nondisplay()
        {
            // Returns the stored raw value, about 100 times the display value.
            return RawDistance_int_From_Float;
        }

        public int GetBestDistance_DisplayInt()
        {
            return BestDistance_int_DisplayValue;
        }

        public void SetRawDistanceDONOTCALL(int NewValue)
        {

        }

        public void SetScoreAfterEventRun(Player player)
        {
            // The flag passed on as ch to SetEventScore turns true if the live stats already mark
            // the run with EvCht, or if the stored score disagrees with the run distance.
            bool CHeatedAsTheyHadNoIAP = false;
            if (player.livestats.EvCht)
            {
                CHeatedAsTheyHadNoIAP = true;
            }

            // The expected score is the unmodified distance times 0.01, truncated. For example,
            // 12345 gives 123, so a CurrentEventScore of 123 passes and 124 sets the flag.
            if (player.livestats.CurrentEventScore != (int)(player.livestats.UnmodifiedDistanceForRun*0.01f))
            {
                CHeatedAsTheyHadNoIAP = true;
            }

          
            // Without an active event nothing is recorded, although the checks above have still
            // run.
            if (Events.CurrentEvent.CurrentEventStaticHolder.HasCurrentlyActiveEvent)
            {
                SetEventScore(player.livestats.CurrentEventScore, CHeatedAsTheyHadNoIAP,
                    Events.CurrentEvent.CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID, player);
            }
        }

        /// <summary>
        /// The display value is the raw value times 0.01, truncated. The CS here is taken from the
        /// display value, the score that is submitted with it.
        /// </summary>
        public void SetBestRunFromDL(int NewScore, Player player)
        {
            // Both fields are set together, so CheckDistanceStatParrity holds right after this
            // call. For example, 1999 gives a display value of 19.
            RawDistance_int_From_Float = NewScore;
            BestDistance_int_DisplayValue = (int) (RawDistance_int_From_Float*0.01f) ;
            CS = player.leaderboardevents.GetCS(BestDistance_int_DisplayValue);
        }

        /// <summary>
        /// As in SetBestRunFromDL, the CS here is taken from the display value.
        /// SetRawAlso and DoCS are not read.
        /// </summary>
        public void SetBestDistance_flotPreClalc(bool SetRawAlso,int NewValue, bool DoCS, Player player)
        {
            // Same calculation as SetBestRunFromDL: 250 stores raw 250 and display 2.
            RawDistance_int_From_Float = NewValue;
            BestDistance_int_DisplayValue = (int)(RawDistance_int_From_Float*0.01f);
            CS = player.leaderboardevents.GetCS(BestDistance_int_DisplayValue);
        }

        public bool CheckDistanceStatParrity()
        {
            // Compares the stored display value with one recomputed from raw. For example, raw
            // 1999 and display 19 give true; a display value changed on its own gives false.
            if (BestDistance_int_DisplayValue == (int)(RawDistance_int_From_Float*0.01f))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public string GetCS()
        {
            return CS;
        }

#region//ODIN

        public LootType GetOverrideForNormalGachaDrop()
        {
            // Returns None unless at least one resource has gone more than 5 raids without being
            // given.
            LootType loottype=LootType.None;
              
                int AvailableTypes = 0;

                // The check is strictly greater than, so a counter needs 6 or more raids.
                int RequiredToShow = 5;


                 
                if (RaidsSinceRopeWasGiven > RequiredToShow)
                {
                    AvailableTypes++;
                }
                if (RaidsSinceNailsWasGiven > RequiredToShow)
                {
                    AvailableTypes++;
                }
                if (RaidsSinceClothWasGiven > RequiredToShow)
                {
                    AvailableTypes++;
                }
                if (RaidsSinceWoodWasGiven > RequiredToShow)
                {
                    AvailableTypes++;
                }

                // Each overdue resource takes one slot in the fixed order Rope, Nails, Cloth,
                // Wood. RandomPick is counted down at each overdue one, and the type whose
                // decrement first takes it below 0 is chosen.
                if (AvailableTypes > 0)
                {
                    // For example, with Rope 7, Nails 3, Cloth 6 and Wood 10, AvailableTypes is 3.
                    // A pick of 1 passes Rope (0), skips Nails, and lands on Cloth (-1).
                    int RandomPick = Game1.Rnd.Next(0, AvailableTypes);
                    if (RaidsSinceRopeWasGiven > RequiredToShow)
                    {
                        RandomPick--;
                        if (RandomPick < 0)
                        {
                            // The None checks keep the first match; later slots still decrement
                            // RandomPick but cannot replace it.
                            if (loottype==LootType.None)
                            {
                                loottype = LootType.Rope;
                            }
                           
                        }
                    }
                    if (RaidsSinceNailsWasGiven > RequiredToShow)
                    {
                        RandomPick--;
                        if (RandomPick < 0)
                        {
                            if (loottype == LootType.None)
                            {
                                loottype = LootType.Nails;
                            }
                            
                        }
                    }
                    if (RaidsSinceClothWasGiven > RequiredToShow)
                    {
                        RandomPick--;
                        if (RandomPick < 0)
                        {
                            if (loottype == LootType.None)
                            {
                                loottype = LootType.Cloth;
                            }
                           
                        }
                    }
                    if (RaidsSinceWoodWasGiven > RequiredToShow)
                    {
                        RandomPick--;
                        if (RandomPick < 0)
                        {
                            if (loottype == LootType.None)
                            {
                                loottype = LootType.Wood;
                            }
                            
                        }
                    }
                }
            return loottype;
        }

        public void PlayerGotGachaFromRaid(LootType loottype)
        {
            // Every counter other than the given type goes up by one. Passing None or any other
            // type bumps all four.
            if (loottype != LootType.Rope)
            {
                RaidsSinceRopeWasGiven++;
            }
            if (loottype != LootType.Nails)
            {
                RaidsSinceNailsWasGiven++;
            }
            if (loottype != LootType.Cloth)
            {
                RaidsSinceClothWasGiven++;
            }
            if (loottype != LootType.Wood)
            {
                RaidsSinceWoodWasGiven++;
            }
            // Only the given resource is reset to 0. For example, Rope leaves Rope at 0 and raises
            // Nails, Cloth and Wood by one each.
            if (loottype == LootType.Rope)
            {
                RaidsSinceRopeWasGiven = 0;
            }
            else
                if (loottype == LootType.Nails)
                {
                    RaidsSinceNailsWasGiven = 0;
                }
                else if (loottype == LootType.Cloth)
                    {
                        RaidsSinceClothWasGiven = 0;
                    }
                    else if (loottype == LootType.Wood)
                    {
                        RaidsSinceWoodWasGiven = 0;
                    }
        }
#endregion

#region//PREMIUM GACHA OPENED

        public void OpenPremiumGacha(int Index)
        {
            // Only indexes 0, 1 and 2 are counted; any other index changes nothing.
            if (Index == 0)
            {
                GachaA_Resource_Opened++;
            }
            else
                if (Index == 1)
                {
                    GachaB_GoldPotion_Opened++;
                }
                else
                    if (Index == 2)
                    {
                        GachaC_GachaWeaponHero_Opened++;
                    }
        }

#endregion


        public void SavePlayerStats(Writer writer)
        {
            //Stats for PLaying Area
            writer.WriteLong("c", TotalRaidsAttempted);
            writer.WriteInt("c", TutorialProgress);
            writer.WriteInt("c", TotalSeatsPurchased);
            writer.WriteInt("c", TotalMissionsExitedWithoutFinishing);
            writer.WriteInt("c", TotalHerosKilledThroughCheating);
            writer.WriteBool("c", PlayerDidNotFinishLastMission);
            // CS is written before the two distance values, and the load reads it in the same
            // position.
            writer.WriteString("c", CS);
            writer.WriteInt("c", BestDistance_int_DisplayValue);
            writer.WriteInt("c", RawDistance_int_From_Float);
            writer.WriteBool("c", BestScoreHasBeenSubmittedToLEaderboard);
            writer.WriteInt("c", HackSilverSpent);
            writer.WriteInt("c", HackSilverPurchased);
            writer.WriteLong("c", GoldSpent);
            // Wood is written before Nails here, unlike the field declarations, and
            // LoadPlayerStats reads it in that same order.
            writer.WriteInt("c", RopeSpent);
            writer.WriteInt("c", WoodSpent);
            writer.WriteInt("c", NailsSpent);
            writer.WriteInt("c", ClothSpent);

            // The enum is stored as its int value and cast back on load.
            writer.WriteInt("c", (int)CheatIndex);

            writer.WriteFloat("c", CashSpendUSD);
            writer.WriteInt("c", MostBoatSeatsEverHeld);

            //Heroes
            writer.WriteInt("c", TotalHeroesUnlocked);
            writer.WriteInt("c", TotalTimesHeroLevelledUp);

            //Relics
            writer.WriteInt("c", RelicsLostToOdin);
            writer.WriteInt("c", RelicsLostToLeaderboards);
            writer.WriteInt("c", RelicsLostToPVP);

            //Battle/infos
            writer.WriteInt("c", SinglePlayerGamesPlayed_IncludingLost);
            writer.WriteInt("c", SinglePlayerGamesLost);


            //weapons //adverts //Kongtips
            writer.WriteInt("c", TotalWeaponsMergedSuccessfully);
            writer.WriteInt("c", TotalWeaponMergesFailed);
            writer.WriteInt("c", BlackHandUses);
            writer.WriteInt("c", TotalVideoViews);
            writer.WriteInt("c", VideoViewsInVallhalla);
            writer.WriteInt("c", MercyShownToOtherPlayers_AllPlayers);
            writer.WriteInt("c", MercyShownToFriends);
            writer.WriteInt("c", SmashesToToOtherPlayers_AllPlayers);
            writer.WriteInt("c", SmashesToFriends);
            //war
            writer.WriteInt("c", PVPNattlesAgainstFreinds);
            writer.WriteInt("c", PVPBattlesTotal);
            writer.WriteInt("c", TotalNemeseisSwitched);
            //Friends and Personal
            writer.WriteInt("c", MaxFBFriends);
            writer.WriteInt("c", TotalFriends);
            writer.WriteInt("c", SelvanexRewardsEarned);
            //Cross promo
            writer.WriteInt("c", TDDCrossPromoViewed);
            writer.WriteBool("c", TDDCrossPromoClicked);
            writer.WriteInt("c", PixCrossPromoWatched);
            writer.WriteBool("c", PixCrossPromoClicked);
            writer.WriteInt("c", KongCrosPromoWatched);
            writer.WriteInt("c", KongCrossPromosClicked);
            writer.WriteBool("c", RateOurGameClicked);
            writer.WriteInt("c", PotionsConsumedLvl0);
            writer.WriteInt("c", PotionsConsumedLvl1);
            writer.WriteInt("c", PotionsConsumedLvl2);
            writer.WriteInt("c", PotionsConsumedLvl3);
            writer.WriteInt("c", VideoViewer_PremiumStacker);
            writer.WriteInt("c", VideoViewer_HeroStacker);
            writer.WriteInt("c", VideoViewer_WeaponStacker);
            //GOLD MAKING
            writer.WriteInt("c", Consecutive_ProfitAndLoss_On_ODinTakingTrophies);
            writer.WriteInt("c", TotalConsecutiveWeaponMergeFails);
            writer.WriteInt("c", PremiumGachas_SinceHeroes);
          
            //GACHA
            writer.WriteInt("c", RaidsSinceRopeWasGiven);
            writer.WriteInt("c", RaidsSinceNailsWasGiven);
            writer.WriteInt("c", RaidsSinceClothWasGiven);
            writer.WriteInt("c", RaidsSinceWoodWasGiven);
            writer.WriteInt("c", ConecutivetrophiesLostToOdin_SinceGettingAFreshBranNewTrophy);
            //P-----P-----PREMIUM GACHAS OPENED
            writer.WriteInt("c", GachaA_Resource_Opened);
            writer.WriteInt("c", GachaB_GoldPotion_Opened);
            writer.WriteInt("c", GachaC_GachaWeaponHero_Opened);
            writer.WriteInt("c", ThingsGivenFromMerchent);
            writer.WriteInt("c", MariaTreasureTaken);
            writer.WriteInt("c", NumberOfTimesFishingVillageHarvested);
            writer.WriteInt("c", HighestWaveEverReached);
            // The V4 field is appended to this base block; LoadPlayerStats stops at
            // HighestWaveEverReached, so this int is left for LoadV4 to read.
            SaveV4(writer);
        }
        public void SaveV4(Writer writer)
        {
            writer.WriteInt("c", TotalUniqueWeaponsFound);
        }
        public void SaveV11(Writer writer)
        {
            // Defended comes before lost here and in LoadV11, which is not the declaration order.
            writer.WriteInt("c", pvp_remoteBattlesDefendedAgainst_thisplayerWon_remoteplayerLost);
            writer.WriteInt("c", pvp_remoteBattlesLost_localplayergotmessagesayingotherplayerwonagainstthem);
            writer.WriteInt("c", pvp_remotenemesisDefences);
        }
        public void LoadPlayerStats (Reader reader, int VersionNumber_ForLoad)
        {
            reader.ReadLong("c", ref TotalRaidsAttempted);
            reader.ReadInt("c", ref TutorialProgress);
            reader.ReadInt("c", ref TotalSeatsPurchased);
            reader.ReadInt("c", ref TotalMissionsExitedWithoutFinishing);
            reader.ReadInt("c", ref TotalHerosKilledThroughCheating);
            reader.ReadBool("c", ref PlayerDidNotFinishLastMission);
          
                reader.ReadString("c", ref CS);
                reader.ReadInt("c", ref BestDistance_int_DisplayValue);
                reader.ReadInt("c", ref RawDistance_int_From_Float);
                reader.ReadBool("c", ref BestScoreHasBeenSubmittedToLEaderboard);
                reader.ReadInt("c", ref HackSilverSpent);
                reader.ReadInt("c", ref HackSilverPurchased);
                reader.ReadLong("c", ref GoldSpent);
                reader.ReadInt("c", ref RopeSpent);
                reader.ReadInt("c", ref WoodSpent);
                reader.ReadInt("c", ref NailsSpent);
                reader.ReadInt("c", ref ClothSpent);
                // Read into a temporary int because the enum field cannot be passed to ReadInt by
                // ref; the value is cast with no range check.
                int n = 0;
                reader.ReadInt("c", ref n);
                CheatIndex = (CheatType)n;

                reader.ReadFloat("c", ref CashSpendUSD);
                reader.ReadInt("c", ref MostBoatSeatsEverHeld);

                reader.ReadInt("c", ref TotalHeroesUnlocked);
                reader.ReadInt("c", ref TotalTimesHeroLevelledUp);
                //Relics
                reader.ReadInt("c", ref RelicsLostToOdin);
                reader.ReadInt("c", ref RelicsLostToLeaderboards);
                reader.ReadInt("c", ref RelicsLostToPVP);


                //Battle/infos
                reader.ReadInt("c", ref SinglePlayerGamesPlayed_IncludingLost);
                reader.ReadInt("c", ref SinglePlayerGamesLost);


                //weapons //adverts //Kongchat
                reader.ReadInt("c", ref TotalWeaponsMergedSuccessfully);
                reader.ReadInt("c", ref TotalWeaponMergesFailed);
                reader.ReadInt("c", ref BlackHandUses);
                reader.ReadInt("c", ref TotalVideoViews);
                reader.ReadInt("c", ref VideoViewsInVallhalla);
                reader.ReadInt("c", ref MercyShownToOtherPlayers_AllPlayers);
                reader.ReadInt("c", ref MercyShownToFriends);
                reader.ReadInt("c", ref SmashesToToOtherPlayers_AllPlayers);
                reader.ReadInt("c", ref SmashesToFriends);
                //war
                reader.ReadInt("c", ref PVPNattlesAgainstFreinds);
                reader.ReadInt("c", ref PVPBattlesTotal);
                reader.ReadInt("c", ref TotalNemeseisSwitched); 
                //Friends and Personal
                reader.ReadInt("c", ref MaxFBFriends);
                reader.ReadInt("c", ref TotalFriends);
                reader.ReadInt("c", ref SelvanexRewardsEarned);
                 //Cross promo
                reader.ReadInt("c", ref TDDCrossPromoViewed);
                reader.ReadBool("c", ref TDDCrossPromoClicked);
                reader.ReadInt("c", ref PixCrossPromoWatched);
                reader.ReadBool("c", ref PixCrossPromoClicked);
                reader.ReadInt("c", ref KongCrosPromoWatched);
                reader.ReadInt("c", ref KongCrossPromosClicked);
                reader.ReadBool("c", ref RateOurGameClicked);
                reader.ReadInt("c", ref PotionsConsumedLvl0);
                reader.ReadInt("c", ref PotionsConsumedLvl1);
                reader.ReadInt("c", ref PotionsConsumedLvl2);
                reader.ReadInt("c", ref PotionsConsumedLvl3);
                reader.ReadInt("c", ref VideoViewer_PremiumStacker);
                reader.ReadInt("c", ref VideoViewer_HeroStacker);
                reader.ReadInt("c", ref VideoViewer_WeaponStacker);

                //GOLD MAKING
                reader.ReadInt("c", ref Consecutive_ProfitAndLoss_On_ODinTakingTrophies);
                reader.ReadInt("c", ref TotalConsecutiveWeaponMergeFails);
                reader.ReadInt("c", ref PremiumGachas_SinceHeroes);
           
                //Gacha
                reader.ReadInt("c", ref RaidsSinceRopeWasGiven);
                reader.ReadInt("c", ref RaidsSinceNailsWasGiven);
                reader.ReadInt("c", ref RaidsSinceClothWasGiven);
                reader.ReadInt("c", ref RaidsSinceWoodWasGiven);
                reader.ReadInt("c", ref ConecutivetrophiesLostToOdin_SinceGettingAFreshBranNewTrophy);
                //Premium GACHAS
                reader.ReadInt("c", ref GachaA_Resource_Opened);
                reader.ReadInt("c", ref GachaB_GoldPotion_Opened);
                reader.ReadInt("c", ref GachaC_GachaWeaponHero_Opened);
                reader.ReadInt("c", ref ThingsGivenFromMerchent);
                reader.ReadInt("c", ref MariaTreasureTaken);
                reader.ReadInt("c", ref NumberOfTimesFishingVillageHarvested);
                // The last field of the base block, matching the last write in SavePlayerStats
                // before SaveV4.
                reader.ReadInt("c", ref HighestWaveEverReached);
          
        }

        public void LoadV4(Reader reader)
        {
            reader.ReadInt("c", ref TotalUniqueWeaponsFound);
        }
        public void LoadV11(Reader reader)
        {
            reader.ReadInt("c", ref pvp_remoteBattlesDefendedAgainst_thisplayerWon_remoteplayerLost);
            reader.ReadInt("c", ref pvp_remoteBattlesLost_localplayergotmessagesayingotherplayerwonagainstthem);
            reader.ReadInt("c", ref pvp_remotenemesisDefences);
        }

        public void LoadV13(Reader reader)
        {
            // A saved false overwrites any earlier unlock, so this must run before the
            // TryToUnlockPVP methods if they are meant to win.
            reader.ReadBool("c", ref PVPIsUnlocked);
        }
        public void SaveV13(Writer writer)
        {
            writer.WriteBool("c", PVPIsUnlocked);
        }

        public void SaveV19(Writer writer)
        {
            // The length goes first so LoadV19 can read every saved flag even after
            // NEWTUTORIALS.Count changes.
            writer.WriteInt("c", NEWTUTORIALS_Shown.Length);
            for (int i = 0; i < NEWTUTORIALS_Shown.Length; i++)
            {
                writer.WriteBool("c", NEWTUTORIALS_Shown[i]);
            }
        }

        /// <summary>
        /// The array is rebuilt at the current tutorial count before reading. Every stored flag is
        /// still read so the reader stays in step, but flags past the current size are dropped. A
        /// shorter saved array leaves the newer tutorials false. For example, 12 saved flags with a
        /// Count of 10 reads all 12 and keeps the first 10.
        /// </summary>
        public void LoadV19(Reader reader)
        {
            NEWTUTORIALS_Shown = new bool[((int)NEWTUTORIALS.Count)];//just in case they had a larger one
            int length = 0;
            reader.ReadInt("c", ref length);
            for (int i = 0; i < length; i++)
            {
                bool shown = false;
                reader.ReadBool("c", ref shown);
                if (i < NEWTUTORIALS_Shown.Length)
                {
                    NEWTUTORIALS_Shown[i] = shown;
                }
            }
        }

        public void SaveV21(Writer writer)
        {
            // Lost is written before won, and LoadV21 reads them in the same order.
            writer.WriteInt("c", LandBattlesLost);
            writer.WriteInt("c", LandBattlesWon);
        }

        public void LoadV21(Reader reader)
        {
            reader.ReadInt("c", ref LandBattlesLost);
            reader.ReadInt("c", ref LandBattlesWon);
        }
       

        public void SaveV25(Writer writer)
        {
            // The alchemist count is private and appears only here and in LoadV25.
            writer.WriteInt("c", TotalNumberOfTimesAlchemistUsed);
            writer.WriteBool("c",IsUsingAutoFire);

        }
        public void LoadV25(Reader reader)
        {
            reader.ReadInt("c", ref TotalNumberOfTimesAlchemistUsed);
            reader.ReadBool("c", ref IsUsingAutoFire);

        }


        public void LoadV29(Reader reader)
        {
            // The speed values are read before CheatCount, matching the order in SaveV29.
            speed.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            reader.ReadInt("c", ref CheatCount);
        }
        public void SaveV29(Writer writer)
        {
            speed.SaveObfiscator(writer);
            writer.WriteInt("c", CheatCount);
        }

        public void LoadV34(Reader reader)
        {
            reader.ReadInt("c", ref HeroSoulsSpent);

            int lenthLim = 0;
            // This count controls how many sets are read next, so it must be the number SaveV34
            // wrote.
            reader  .ReadInt("c", ref lenthLim);

            // The old list is dropped, not merged, so the event sets held before this load are
            // replaced by the loaded ones.
            eventscores = new List<EventScoreSet>();

            for (int i = 0; i < lenthLim; i++)
            {
                // Uses the parameterless constructor and lets LoadThisEventScoreSet fill in the
                // event ID and scores.
                EventScoreSet eventscore = new EventScoreSet();
                eventscore.LoadThisEventScoreSet(reader);
                eventscores.Add(eventscore);
            }
        }
        public void SaveV34(Writer writer)
        {
            // HeroSoulsSpent is written first, then the set count, then each set in list order,
            // which is the order LoadV34 expects.
            writer.WriteInt("c", HeroSoulsSpent);
            writer.WriteInt("c", eventscores.Count);
            for (int i = 0; i < eventscores.Count; i++)
            {
                eventscores[i].SaveEventScoreSet(writer);
            }
        }
        public void LoadV35(Reader reader)
        {
            // One bool, read at the same position SaveV35 writes it.
            reader.ReadBool("c", ref PlayerHasUsedCloudSave);
        }
        public void SaveV35(Writer writer)
        {
            writer.WriteBool("c", PlayerHasUsedCloudSave);
        }

        public void LoadV43(Reader reader)
        {
            // Separate from IsUsingAutoFire, which LoadV25 loads; this one is persisted only by
            // the V43 pair.
            reader.ReadBool("c", ref PlayerHasUsedAutoFire);
        }
        public void SaveV43(Writer writer)
        {
            writer.WriteBool("c", PlayerHasUsedAutoFire);
        }
    }
}
