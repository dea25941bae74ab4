/*
 * Tracks the state of one boat run and the leaderboard lists around it, and stores the player's
 * party and pets along with their save and load routines. StartGame resets the run counters.
 * Repeated calls to UpdateLiveStatsDuringGame then turn boat position into distance, or on the
 * WorldBoss route into an event score weighted by EvLev. DoNewxtWave folds a finished wave into
 * the running total, and RunComplete or CompleteEventRun commits the result to the player.
 * PetInventory owns one PetStatus per pet type, and tokens given through GiveToken first unlock a
 * pet and then raise its level while enough remain. Party and pet data are written and read field
 * by field in a fixed order, so every Load routine must mirror its Save routine exactly.
 */
using SEngine;
using FendeMex.Pets.InGame.PetDataStuff;
using SEngine.Objects;
using System;
using System.Collections.Generic;
using FendeMex.Events.CurrentEvent;
using FendeMex.Game.World.Data;
using FendeMex.LandBattles.SpecialAttack;
using FendeMex.Network;
using FendeMex.Network.Leaderboard;
using FendeMex.Processors;
using FendeMex.TownMenu.MapViewer.PhoenixBar;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.WorldLayout;
using Localization = SEngine.Localization;
namespace FendeMex
{
    /// <summary>
    /// Mixes static flags, which are shared by every instance and outlive any one run, with
    /// per-instance run and leaderboard state.
    /// </summary>
    internal class LiveStats
    {
        /// <summary>
        /// Static, so it is shared with all other code; StartGame clears it at the start of each
        /// run.
        /// </summary>
        internal static bool BarricadeJustDestroyed = false;
        public string FriendCodeToFind = null;
        public bool HasShownUnassignedWeaponsReminder;
        public bool HasShownHeroreadyToAscend;
        public bool HasShownForgeReminder;
        public bool HasShownBuyBoat;
        public bool HasShownOdinTakeRelic;
        /// <summary>
        /// Set together with EventID and consumed once by UpdateLiveStats, which clears it before
        /// comparing IDs. An EventID of -1 or below means the server reported no event.
        /// </summary>
        internal static bool EventIDRetrievedFromServer = false;
        internal static int EventID;
        public bool WasPVPLoss;
        public bool WasPVPDraw;
        public bool WasNemesisLoss;

        public bool IsDownloadingLongestDistanceScore_ToOverwriteLocal = false;
        /// <summary>
        /// set to player worls when run starts and substract when finishes
        /// </summary>
        public float RunStartPoint;
        /// <summary>
        /// Distance in display units: the raw distance of this wave times 0.01, plus the display
        /// distance of earlier waves. For example, 5000 raw with 35 carried over gives 85.
        /// </summary>
        public int CurrentDistainceForRun;
        /// <summary>
        /// Display-unit total of earlier waves, recomputed by DoNewxtWave from the raw total below.
        /// </summary>
        public int CurrentDistainceDoneInPreviousWaves_AddToCurrent = 0;
        /// <summary>
        /// Raw total carried over from earlier waves. On the WorldBoss route it instead accumulates
        /// each closed segment's distance multiplied by EvLev.
        /// </summary>
        public float CurrentDistainceForRun_PreviousWvesAddToCurrent = 0;
        public string csrun;
        public int TownsGonePast = 0;
        /// <summary>
        /// Best raw distance reached in the current wave. Within a wave it only grows, so moving
        /// backwards never lowers it.
        /// </summary>
        public float UnmodifiedDistanceForRun = 0;
        public bool LocalPlayerHasBestScore = false;
        public string cs;
        /// <summary>
        /// Last town seen, kept so that a change of EnemyProjectilesWaveData.currenttown can be
        /// counted in TownsGonePast.
        /// </summary>
        private TownName townname;
        public int PreviousBest;
        public bool getLocalPlayersScoreFromleaderboard = false;
        public bool HasGotScoreFromServer = false;
        public int PreviousUploadedBestScore_Unmultiplied;
        public DateTime NextAllowedLeaderBoardRequestForFriends;
        public bool WaitingForFriendsLeaderBoards = false;
        /// <summary>
        /// Null until AssignLeaderBoard receives a friends list. The two display helpers below
        /// check for null before reading it.
        /// </summary>
        public List<LeaderBoardEntry> Friendleaderboardentries;
        /// <summary>
        /// Recreated empty by StartGame, so it only holds friends beaten in the current run.
        /// </summary>
        public List<LeaderBoardEntry> LeaderboardFriendsJustBeaten;
        public DateTime NextAllowedLeaderBoardRequestForGlobal;
        public bool WaitingForGlobalLeaderBoards = false;
        internal static bool JustRecievedGlobalLeaderBoards;
        public List<LeaderBoardEntry> GloballeaderboardentriesAroundMe;
        public int CurrentEvLB;
        public int ELBID;
        public DateTime NextAllowedWorldBest;
        public bool WaitingForWorldBestLeaderBoards = false;
        internal static bool JustRecievedWorldBestLeaderBoards;
        public List<LeaderBoardEntry> WorldBestLeaderboards;

        public DateTime NextAllowedEventLEaderBoardRequest;
        public int TotalRelicsHeld;
        public int HighestLevelRelicHeld;
        public int TotalWeaponsHeld;
        public bool JustLostTrophyToOdin;
        /// <summary>
        /// Set when a friends leaderboard arrives and consumed on the next UpdateLiveStats call,
        /// which copies friends' current display names into the entries.
        /// </summary>
        private bool ForceSetNames = false;
        public bool HasRetrievedFriendsLeaderBoard;
        public bool HasTriedToSignInToSpringCentre = false;
        public bool LastestScoreHasBeenUploadedToSpringCenter = false;
        public bool WillTryToSignInToFacebook = false;
        public DateTime LastTimeNewNameRegistered = new DateTime();
        public bool HasTriedToResetPlayerServerBattleCounts;
        public bool TryToResetServerBattleCounts = false;
        internal static int TotalLandShieldsHeld = 0;
        internal static int HighestLandBattleEverReached = 0;
        public int PlayerHasReloadedThisManyTimes;
        public int CurrentEventScore = 0;
        public float MV = 0;
        private float Ev_Dist = 0;
        /// <summary>
        /// Copy of RunStartPoint taken when an event segment resumes; a later segment close
        /// compares the two.
        /// </summary>
        private float ScrtEv_Dist = 0;
        /// <summary>
        /// Multiplier applied to event segment distance; it follows EvSubLvl when the two differ at
        /// a segment close.
        /// </summary>
        public int EvLev = 0;
        public bool NewLevel = false;
        public int PreviousEvLvl;
        public bool IsOnHold = true;
        /// <summary>
        /// Remembers that counting was paused, so the first active call after a hold moves
        /// RunStartPoint to the current boat position.
        /// </summary>
        private bool WasOnHold = false;
        public bool EvCht = false;
        public int EvSubLvl;
        public int EnemyProjectilesDestroyed = 0;
        public bool ZodIn = false;
        /// <summary>
        /// Makes CompleteEventRun act only once per run; StartGame clears it.
        /// </summary>
        private bool ScorSub;
        /// <summary>
        /// Counts down in steps of 2; GetTKN converts it back to a count of AddTKN calls.
        /// </summary>
        private int Tkn = 0;
        /// <summary>
        /// -1 means no event ID is known yet; CompleteEventRun then fills it from the currently
        /// active event, if there is one.
        /// </summary>
        public int LastTriedEID;
        public bool EventScoreNotSavedDueToTimeOutException = false;

        public int EventID_LastSTarted;
        public int ScoreLastEventRun;
        public bool ShowAutoFireHint;
        public bool FindMyFriendWithACode = false;

        /// <summary>
        /// TotalLandShieldsHeld is static, so constructing any instance clears it for all of them.
        /// LastestScoreHasBeenUploadedToSpringCenter starts true, so no upload is pending until
        /// RunComplete records a new best.
        /// </summary>
        public LiveStats()
        {
            LastTimeNewNameRegistered = new DateTime();
            WillTryToSignInToFacebook = false;

            HasGotScoreFromServer = false;
            getLocalPlayersScoreFromleaderboard = false;
            LastestScoreHasBeenUploadedToSpringCenter = true;
            TotalLandShieldsHeld = 0;

            Ev_Dist = 0;
            EvLev = 0;
            IsOnHold = true;
            ScrtEv_Dist = 0;
            EvCht = false;
            EnemyProjectilesDestroyed = 0;
            ZodIn = false;
        }
        /// <summary>
        /// Must run before UpdateLiveStatsDuringGame, because the distance and town logic there is
        /// measured from RunStartPoint and townname set here. PreviousBest captures the best
        /// distance before this run starts.
        /// </summary>
        public void StartGame(float StartPointForRun, Player player)
        {
          
            SpecialAttackManager.SpecialAttackLerperForAllUI = 0;
            SpecialAttackManager.SpecialAttackIsActive = false;
            SpecialAttackManager.SpecialAttackJustFinished = false;
            Game.GameBoat.BoatArmy.SubSeatGroupManager.ResetOnBattleSTart();
            Game.TownAttackIcon.TownAttackIcon_O.ForceShowTapDueToCollosus = false;
            Tkn = 0;
            EnemyProjectilesDestroyed = 0;
            ScorSub = false;
            // Origin for this run; distance is always the current boat position minus this value.
            RunStartPoint = StartPointForRun;
            LeaderboardFriendsJustBeaten = new List<LeaderBoardEntry>();

            CurrentDistainceForRun_PreviousWvesAddToCurrent = 0;
            CurrentDistainceDoneInPreviousWaves_AddToCurrent = 0;
            TownsGonePast = 0;
            UnmodifiedDistanceForRun = 0;
            CurrentDistainceForRun = 0;
            PreviousBest = player.stats.GetBestDistance_DisplayInt();
            // Snapshot of the starting town, so only later town changes increment TownsGonePast.
            townname = EnemyProjectilesWaveData.currenttown;
            CurrentDistainceDoneInPreviousWaves_AddToCurrent = 0;
            BarricadeJustDestroyed = false;
            CurrentEventScore = 0;
          
            Tkn = 0;
            MV = 0;
            ShowAutoFireHint = false;
            // On the WorldBoss route the ID of the event being started is recorded, or -1 if no
            // event is active. CompleteEventRun only saves the score if the same event is still
            // active at the end.
            if (RouteSelectionManager.currentlyselectedRoute == Route.WorldBoss)
            {
                EventID_LastSTarted = -1;
                if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
                {
                    EventID_LastSTarted = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID;
                }
            }
            else
            {
                // Any run on another route with auto fire on permanently marks that the player has
                // used it.
                if (player.stats.IsUsingAutoFire)
                {
                    player.stats.PlayerHasUsedAutoFire = true;
                }
            }


        }

        /// <summary>
        /// Reads the token straight from the options handler each time; nothing is cached here.
        /// </summary>
        public string GetFaceBookAccessToken()
        {
            return TownMenu.Options.OptionsSubScreen.Selvanex.VikingFacebookHandler.FaceBookAccessToken;
        }

        /// <summary>
        /// Folds the finished wave into the carried totals and zeroes the per-wave values, so the
        /// next wave measures from position 0. For example, 1000 raw carried plus 2500 this wave
        /// gives 3500 raw and a display value of 35.
        /// </summary>
        public void DoNewxtWave()
        {

            CurrentDistainceForRun_PreviousWvesAddToCurrent += UnmodifiedDistanceForRun;
            CurrentDistainceDoneInPreviousWaves_AddToCurrent = (int)(CurrentDistainceForRun_PreviousWvesAddToCurrent * 0.01f);
            CurrentDistainceForRun = 0;
            UnmodifiedDistanceForRun = 0;
            RunStartPoint = 0;


        }
        /// <summary>
        /// Each call lowers Tkn by 2.
        /// </summary>
        public void AddTKN()
        {
            Tkn -= 2;
        }

        /// <summary>
        /// Undoes the step of -2. After three AddTKN calls Tkn is -6, and this returns 3.
        /// </summary>
        public int GetTKN()
        {
            return Tkn / -2;
        }
        /// <summary>
        /// Any type other than Friends or AllPlayers is stored as the world-best list. Only the
        /// friends list triggers the later name fix-up, and the other two raise their static "just
        /// received" flags for other code to read.
        /// </summary>
        public void AssignLeaderBoard(List<LeaderBoardEntry> leaderboardentries, LEADERBOARDTYPE leaderboardtype)
        {
            if (leaderboardtype == LEADERBOARDTYPE.Friends)
            {
                ForceSetNames = true;
                Friendleaderboardentries = leaderboardentries;
                HasRetrievedFriendsLeaderBoard = true;
            }
            else
            {
                if (leaderboardtype == LEADERBOARDTYPE.AllPlayers)
                {
                    JustRecievedGlobalLeaderBoards = true;
                    GloballeaderboardentriesAroundMe = leaderboardentries;
                }
                else
                {

                    WorldBestLeaderboards = leaderboardentries;
                    JustRecievedWorldBestLeaderBoards = true;
                }

            }
        }
        /// <summary>
        /// Requests a fresh event download when the server's event ID differs from the player's
        /// stored one, or when the server has no event but the player still holds one. For example,
        /// server 7 and player 5 sets GetEvent; server -1 and player 5 sets it; server -1 and
        /// player -1 does nothing.
        /// </summary>
        public void UpdateLiveStats(Player player)
        {
            if (EventIDRetrievedFromServer)
            {
                EventIDRetrievedFromServer = false;

                if (EventID > -1)
                {
                    if (player.worldbossstatus.CurrentEventUID != EventID)
                    {

                        PersistentNetworkManager.GetEvent = true;
                    }
                }
                else
                {
                    if (player.worldbossstatus.CurrentEventUID > -1)
                    {

                        PersistentNetworkManager.GetEvent = true;
                    }
                }


            }

            // The pending sign-in flag is dropped as soon as the game is back in the menu state.
            if (WillTryToSignInToFacebook)
            {
                if (Game1.gamestate == GameState.Menu)
                {
                    WillTryToSignInToFacebook = false;
                }

            }

            // For each friend whose UID can be found, every leaderboard entry with a matching
            // UserID gets that friend's current display name. Entries with no matching friend keep
            // the name they arrived with.
            if (ForceSetNames)
            {
                ForceSetNames = false;
                for (int i = 0; i < player.friendslist.friends.Count; i++)
                {
                    bool foundit;
                    string UID = player.friendslist.friends[i].GetThisUID(Spring.Comms.SocialType.Vikings_UID, out foundit);


                    if (foundit)
                    {
                        for (int y = 0; y < Friendleaderboardentries.Count; y++)
                        {
                            if (Friendleaderboardentries[y].UserID == UID)
                            {
                                Friendleaderboardentries[y].PlayerDisplayName = player.friendslist.friends[i].CurrentDisplayName;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Outside WorldBoss this tracks the furthest distance and the towns passed. On WorldBoss
        /// the run is split into segments separated by holds or level changes, and each closed
        /// segment adds its distance times EvLev to the carried total.
        /// </summary>
        public void UpdateLiveStatsDuringGame()
        {
            if (RouteSelectionManager.currentlyselectedRoute != Route.WorldBoss)
            {
                // Distance is frozen while SaviourIsActive, and it can only rise. For example,
                // position 5300 with start 300 gives 5000 raw, which is 50 plus the carried waves
                // in display units.
                if (!Pets.InGamePetManager.SaviourIsActive)
                {


                    int setCurDist = (int)(Game.GameBoat.inGameBoatPositionController.CurrentBoatPosition- RunStartPoint);

                    if (setCurDist > UnmodifiedDistanceForRun)
                    {
                        UnmodifiedDistanceForRun = setCurDist;
                        CurrentDistainceForRun = (int)(UnmodifiedDistanceForRun * 0.01f) + CurrentDistainceDoneInPreviousWaves_AddToCurrent;
                    }


                }
                // In the Tutorial, crossing town 0's location counts as passing one town, but only
                // while no town has been counted yet.
                if (townname == TownName.Tutorial)
                {
                    if (TownsGonePast == 0)
                    {

                        if (Game.GameBoat.inGameBoatPositionController.CurrentBoatPosition > WorldLayoutData.GetTownLocation(0))
                        {
                            TownsGonePast++;

                        }
                    }
                }
                // Every change of current town adds one more. In the Tutorial this can add to the
                // count above.
                if (townname != EnemyProjectilesWaveData.currenttown)
                {
                    TownsGonePast++;
                    townname = EnemyProjectilesWaveData.currenttown;
                }

            }

            else
            {

                // While held, and once the hold has been recorded, nothing happens; the first held
                // call (WasOnHold still false) falls through and closes the segment.
                if (IsOnHold && WasOnHold)
                {
                    WasOnHold = true;
                }
                else
                {
                    // Closes the segment when held, when a new level is requested, or when EvLev
                    // no longer matches EvSubLvl. For example, start 1000, position 1800 and EvLev
                    // 2 add 1600 to the carried total.
                    if (!(!IsOnHold && EvLev == EvSubLvl) || NewLevel)
                    {
                        int setCurDist = (int)(Game.GameBoat.inGameBoatPositionController.CurrentBoatPosition - RunStartPoint);

                        CurrentDistainceForRun_PreviousWvesAddToCurrent += (setCurDist) * EvLev;
                        WasOnHold = true;
                        // Flags EvCht when RunStartPoint has moved more than 10 units away from
                        // the value recorded at the segment's start.
                        if (Math.Abs(ScrtEv_Dist - RunStartPoint) > 10)
                        {
                            EvCht = true;
                        }
                        UnmodifiedDistanceForRun = CurrentDistainceForRun_PreviousWvesAddToCurrent;
                        // A requested new level raises EvLev by one, but if the result still
                        // differs from EvSubLvl, EvLev is overwritten with EvSubLvl and ZodIn is
                        // raised.
                        if (NewLevel)//new level
                        {
                            NewLevel = false;
                            EvLev++;
                        }
                        if(EvLev!=EvSubLvl)
                        {
                            ZodIn = true;
                            EvLev = EvSubLvl;
                        }
                      

                    }
                    else
                    {


                        // First active call after a hold or segment close: the new segment starts
                        // at the current boat position.
                        if (WasOnHold)
                        {
                            RunStartPoint = Game.GameBoat.inGameBoatPositionController.CurrentBoatPosition;
                            ScrtEv_Dist = RunStartPoint;

                            WasOnHold = false;
                        }


                        int setCurDist = (int)(Game.GameBoat.inGameBoatPositionController.CurrentBoatPosition - RunStartPoint);

                        // The live total is the segment distance times EvLev plus the carried
                        // total, and it only rises. For example, EvLev 3, a 400-unit segment and
                        // 1600 carried give 2800, which is an event score of 28.
                        if (((setCurDist * EvLev) + CurrentDistainceForRun_PreviousWvesAddToCurrent) > UnmodifiedDistanceForRun)
                        {
                            UnmodifiedDistanceForRun = (setCurDist * EvLev) + CurrentDistainceForRun_PreviousWvesAddToCurrent;
                        }
                        // The event score never goes down during a run.
                        if ((int)(UnmodifiedDistanceForRun * 0.01f) > CurrentEventScore)
                        {
                            CurrentEventScore = (int)(UnmodifiedDistanceForRun * 0.01f);
                        }
                    }

                }



            }



        }

        /// <summary>
        /// Acts once per run. The score is saved only on the WorldBoss route while an event with an
        /// ID above 0 is active and matches the ID recorded by StartGame. In every other case
        /// EventScoreNotSavedDueToTimeOutException is raised instead.
        /// </summary>
        public void CompleteEventRun(Player player)
        {
            if (!ScorSub)
            {
                ScorSub = true;
                if (LastTriedEID == -1)
                {
                    if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
                    {
                        LastTriedEID = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID;
                    }
                }

                bool DidEnterScoreInEvent = false;
                EventScoreNotSavedDueToTimeOutException = false;
                if (RouteSelectionManager.currentlyselectedRoute == Route.WorldBoss)
                {

                    if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
                    {
                        int index = CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(true).Event_ID;
                        if (index > 0)
                        {
                            if (EventID_LastSTarted == index)
                            {
                                ScoreLastEventRun = (int)(UnmodifiedDistanceForRun * 0.01f);
                                player.worldbossstatus.AddNewScore(LastTriedEID, (int)(UnmodifiedDistanceForRun * 0.01f), player, EvLev, Tkn);
                                player.SaveThisPlayer(false, false);
                                DidEnterScoreInEvent = true;
                            }
                        }
                    }
                }
                if (!DidEnterScoreInEvent)
                {
                    EventScoreNotSavedDueToTimeOutException = true;
                }

            }

        }
        /// <summary>
        /// The run total is this wave's raw distance plus the carried raw total, for example 1200 +
        /// 3500 = 4700. Only when it beats the stored raw best is the best replaced, both cached
        /// leaderboards re-sorted, and an upload marked as pending.
        /// </summary>
        public void RunComplete(Player player)
        {
           


            if (player.stats.GetRawDistance_PreCalc_nondisplay() < (int)(UnmodifiedDistanceForRun + CurrentDistainceForRun_PreviousWvesAddToCurrent))
            {

                player.stats.SetBestDistance_flotPreClalc(true, (int)(UnmodifiedDistanceForRun + CurrentDistainceForRun_PreviousWvesAddToCurrent), true, player);
                if (player.leaderboardevents == null)
                {
                    player.leaderboardevents = new LeaderBoardEvents();

                }
                player.stats.BestScoreHasBeenSubmittedToLEaderboard = false;
              

                LeaderBoardSorter.ReSortLeaderboardForPlayersNewScore(Friendleaderboardentries, player);
                WaitingForFriendsLeaderBoards = true;

                LeaderBoardSorter.ReSortLeaderboardForPlayersNewScore(GloballeaderboardentriesAroundMe, player);

                player.livestats.LastestScoreHasBeenUploadedToSpringCenter = false;
            }

        }
        /// <summary>
        /// Index must be a valid position in Friendleaderboardentries.
        /// </summary>
        public void JustBeatenThisriend_AddToLeaderboardLoasersList(int Index)
        {
            LeaderboardFriendsJustBeaten.Add(Friendleaderboardentries[Index]);
        }
        /// <summary>
        /// Fills Name, Value and IsPlayer from the friends entry at Index. A null list, an Index of
        /// -1 or an Index past the end instead yields localized text 1325, leaves Value unchanged,
        /// and marks the result as the player being best.
        /// </summary>
        public void GetnextFriendForScoreDislay(ref string Name, ref int Value, int Index, out bool PlayerIsBest, out bool IsPlayer)
        {
            PlayerIsBest = false;
            IsPlayer = false;
            if (Friendleaderboardentries != null)
            {
                if (Index < Friendleaderboardentries.Count)
                {
                    if (Index != -1)
                    {
                        Name = Friendleaderboardentries[Index].PlayerDisplayName;
                        Value = Friendleaderboardentries[Index].Score;
                        IsPlayer = Friendleaderboardentries[Index].IsPlayer;
                        return;
                    }
                }
            }
            Name = SEngine.Localization.Localization.GetText(1325);
            PlayerIsBest = true;
            IsPlayer = true;


        }
        /// <summary>
        /// Sets index to the first entry, in list order, that is not the player and whose score is
        /// at least CurrentPlayerScore and above PlayersBestScore. For example, with scores 90, 120
        /// and 150, current 100 and best 130, index becomes 2. If no entry qualifies, or the list
        /// is null, index is left unchanged.
        /// </summary>
        public void getNextBestFriendForScoreDislay(int CurrentPlayerScore, ref int index, int PlayersBestScore)
        {

            if (Friendleaderboardentries == null)
            {

                return;
            }
            else
            {
                for (int i = 0; i < Friendleaderboardentries.Count; i++)
                {
                    if (Friendleaderboardentries[i].Score >= CurrentPlayerScore)
                    {
                      
                        if (Friendleaderboardentries[i].Score> PlayersBestScore)
                        {
                            if (!Friendleaderboardentries[i].IsPlayer)
                            {
                                index = i;
                                return;
                               
                            }
                        }
                    }

                }

            }
        }
        internal static bool PlayerHasEarnedOrUsedResources = true;
        internal static bool CloudSaveFailedDidNotExist = false;


    }

}
namespace FendeMex
{
    /// <summary>
    /// Save and load handle the same three fields in the same order, so the two must change
    /// together.
    /// </summary>
    internal class PartyMember
    {
        public string VikingUID;

        public bool IsPartyLeader;
        public string DisplayName;

        public void SavePartyMeber(Writer writer)
        {
            writer.WriteString("p", VikingUID);
            writer.WriteBool("p", IsPartyLeader);
            writer.WriteString("p", DisplayName);
        }
        public void LoadPartyMember(Reader reader)
        {
            reader.ReadString("p", ref VikingUID);
            reader.ReadBool("p", ref IsPartyLeader);
            reader.ReadString("p", ref DisplayName);
        }

    }
    /// <summary>
    /// Saved as the member count, the leader flag and then each member. PartyID is not written.
    /// </summary>
    internal class Party_Current
    {
        public List<PartyMember> partymembers;
        public string PartyID;
        public bool PlayerIsPartyLeader;
        public Party_Current()
        {
            partymembers = new List<PartyMember>();
        }
        /// <summary>
        /// Replaces the member list entirely; a saved count of 0 leaves it empty.
        /// </summary>
        public void LoadParty_Current(Reader reader)
        {
            partymembers = new List<PartyMember>();
            int count = 0;
            reader.ReadInt("p", ref count);
            reader.ReadBool("p", ref PlayerIsPartyLeader);
            for (int i = 0; i < count; i++)
            {
                PartyMember partymember = new PartyMember();
                partymember.LoadPartyMember(reader);
                partymembers.Add(partymember);

            }
        }
        public void SaveParty(SEngine.Writer writer)
        {
            writer.WriteInt("p", partymembers.Count);
            writer.WriteBool("p", PlayerIsPartyLeader);
            for (int i = 0; i < partymembers.Count; i++)
            {
                partymembers[i].SavePartyMeber(writer);

            }
        }
    }
}
namespace FendeMex
{
    internal class PetInventory
    {
        /// <summary>
        /// Indexed by PETTYPE cast to int, with 18 slots, so pet types must be 0 to 17.
        /// </summary>
        public PetStatus[] petstatuses;
        /// <summary>
        /// EquipThisPet and EquipPet skip pets that are already listed; LoadPets adds whatever
        /// values were saved.
        /// </summary>
        public List<int> EquipedPets;//pettype
        /// <summary>
        /// Holds the sum of the indices of unlocked pets. VallidatePets compares against it before
        /// normal unlocks and rewrites it afterwards.
        /// </summary>
        private NumberObfiscatorV1 numbob;
        public int PhoenixTokens_Depricated;
        /// <summary>
        /// Counts boat sinks outside WorldBoss, capped at 5; AtivatePhoenix resets it to 0.
        /// </summary>
        public NumberObfiscatorV1 PhoenixCharge;

        /// <summary>
        /// Number of statuses written in the older block, remembered by LoadPets so that
        /// LoadOetsV47 reads the same number. LoadPets must therefore run first.
        /// </summary>
        private int LastSavedPetStatusesLength;
        public PetInventory()
        {

            numbob = new NumberObfiscatorV1(Game1.Rnd);
            EquipedPets = new List<int>();
            petstatuses = new PetStatus[18];
            for (int i = 0; i < petstatuses.Length; i++)
            {
                petstatuses[i] = new PetStatus();
            }
            PhoenixCharge = new NumberObfiscatorV1(Game1.Rnd);
        }
        /// <summary>
        /// True when the number of unlocked pets is below the party limit and greater than the
        /// number equipped. For example, limit 3, two unlocked and one equipped gives true, while
        /// three unlocked gives false.
        /// </summary>
        public bool HasSomething(Player player)
        {
            bool HasStuff = false;
            int CountTotal = 0;
            int LimitTotalCount;
            for (int i = 0; i < petstatuses.Length; i++)
            {
                if (petstatuses[i].GetUnlcoked())
                {
                    CountTotal++;
                }
            }
            bool PartyFull = IsPetPartyFull(player, out LimitTotalCount);
            if (CountTotal < LimitTotalCount)
            {

                if (CountTotal > EquipedPets.Count)
                {
                    HasStuff = true;
                }
            }




            return HasStuff;

        }
        /// <summary>
        /// The shop opens after more than two land battles won, or once any pet is unlocked.
        /// </summary>
        public bool IsShopOpen(Player player)
        {
            bool shopIsOpen = false;
            if (player.stats.LandBattlesWon > 2 || player.petinventory.HasPetsUnlocked())
            {
                shopIsOpen = true;
            }
            return shopIsOpen;
        }
        public bool HasPetsUnlocked()
        {
            for (int i = 0; i < petstatuses.Length; i++)
            {
                if (petstatuses[i].GetUnlcoked())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Adds the pet only if it is not already equipped and the party has room; otherwise the
        /// call does nothing.
        /// </summary>
        public void EquipThisPet(Pets.InGame.PETTYPE pet, Player player)
        {
            bool AlreadyEquipesd = false;
            int MaxPetSize;
            for (int i = 0; i < EquipedPets.Count; i++)
            {
                if (EquipedPets[i] == (int)pet)
                {
                    AlreadyEquipesd = true;
                }
            }
            if ((!AlreadyEquipesd)&&(!IsPetPartyFull(player, out MaxPetSize)))
            {
                EquipedPets.Add((int)pet);
            }

        }
        public bool IsThisPetEquipped(Pets.InGame.PETTYPE pettype)
        {

            for (int i = 0; i < EquipedPets.Count; i++)
            {
                if (EquipedPets[i] == (int)pettype)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Walks backwards so that RemoveAt does not shift unvisited items; every copy of the type
        /// is removed.
        /// </summary>
        public void UnEquipThisPet(Pets.InGame.PETTYPE pettype)
        {
            for (int i = EquipedPets.Count - 1; i >= 0; i--)
            {
                if (EquipedPets[i] == (int)pettype)
                {
                    EquipedPets.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// The limit is 3, or 5 with a subscription, and the party is full once the equipped count
        /// reaches it. MaxPetSize is always set so callers can read the limit.
        /// </summary>
        public bool IsPetPartyFull(Player player,out int MaxPetSize)
        {
            MaxPetSize = 3;
            if (player.checkInSystem.GetSubscription())
            {
                MaxPetSize = 5;
            }
            if (EquipedPets.Count < MaxPetSize)
            {
                return false;
            }
            else
            {

                if (player.checkInSystem.GetSubscription())
                {
                    if (EquipedPets.Count < MaxPetSize)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Routes the tokens to that pet, which may unlock it and level it up in the same call.
        /// </summary>
        public void FoundPetTockenInGacha(Pets.InGame.PETTYPE pettype, int Count)
        {
            petstatuses[(int)pettype].GiveToken(Count);
        }

        /// <summary>
        /// Outside WorldBoss each sink adds one charge up to 5. A read that fails validation resets
        /// the charge to 0 instead.
        /// </summary>
        public void BoatJustSank(Player player)
        {

            bool phoenixWillAutoActivate = false;

            PhoenixBarManager.WillPheonixAutoActivate(player, out phoenixWillAutoActivate);
            if (RouteSelectionManager.currentlyselectedRoute != Route.WorldBoss)
            {
                bool VallidatedObjectOK = false;
                int PETTING = PhoenixCharge.GetvallidateValue(ref VallidatedObjectOK);
                if (VallidatedObjectOK)
                {
                    if (PETTING < 5)
                    {
                        PhoenixCharge.SetNewValue(PETTING + 1);
                    }

                }
                else
                {
                    PhoenixCharge.SetNewValue(0);
                }
            }


        }
        public void AtivatePhoenix()
        {
            PhoenixCharge.SetNewValue(0);

        }
        /// <summary>
        /// A normal unlock proceeds only if the stored check value matches the current unlocked
        /// set; ForceOK skips that check and any token cost, and raises level 0 to 1. Afterwards
        /// the check value is rewritten so the next validation matches the new set.
        /// </summary>
        public void UnlockPet(Pets.InGame.PETTYPE pettype, bool ForceOK = false)
        {

            if (VallidatePets(false) || ForceOK)
            {
                if (!petstatuses[(int)pettype].GetUnlcoked())
                {
                    if (ForceOK)
                    {
                        petstatuses[(int)pettype].SetUnlocked(true);
                        if (petstatuses[(int)pettype].GetEXPLevel() == 0)
                        {
                            petstatuses[(int)pettype].SetEXPLevel(1);
                        }
                    }
                    else
                    {
                        petstatuses[(int)pettype].TryToUnlockNow();
                    }


                }
                VallidatePets(true);
            }
        }
        /// <summary>
        /// The check value is the sum of the unlocked indices; for example, pets 0, 3 and 5 give 8.
        /// With IsSet it stores the value and returns true, otherwise it returns whether the stored
        /// value reads back valid and equal.
        /// </summary>
        private bool VallidatePets(bool IsSet)
        {
            bool vallidstuffs = false;
            int TotalCheckVal = 0;
            for (int i = 0; i < petstatuses.Length; i++)
            {
                if (petstatuses[i].GetUnlcoked())
                {
                    TotalCheckVal += i;
                }
            }
            if (IsSet)
            {
                vallidstuffs = true;
                numbob.ForceSetNewValue(Game1.Rnd, TotalCheckVal);
            }
            else
            {
                bool PETTING = false;
                int value = numbob.GetvallidateValue(ref PETTING);
                if (PETTING && value == TotalCheckVal)
                {
                    vallidstuffs = true;
                }
            }
            return vallidstuffs;

        }

        /// <summary>
        /// Like EquipThisPet, but without the party size limit.
        /// </summary>
        public void EquipPet(Pets.InGame.PETTYPE pettype)
        {
            bool AlreadyEquipeds = false;
            for (int i = 0; i < EquipedPets.Count; i++)
            {
                if (EquipedPets[i] == (int)pettype)
                {
                    AlreadyEquipeds = true;
                }
            }
            if (!AlreadyEquipeds)
            {
                EquipedPets.Add((int)pettype);
            }
        }
        /// <summary>
        /// Order: the old token count, the equipped count and items, then the status count and each
        /// status. LoadPets reads the same order.
        /// </summary>
        public void SavePets(SEngine.Writer writer)
        {
            writer.WriteInt("p", PhoenixTokens_Depricated);
            writer.WriteInt("p", EquipedPets.Count);
            for (int i = 0; i < EquipedPets.Count; i++)
            {
                writer.WriteInt("p", EquipedPets[i]);
            }
            writer.WriteInt("p", petstatuses.Length);
            for (int i = 0; i < petstatuses.Length; i++)
            {
                petstatuses[i].SaveThisPet(writer);

            }
        }

        /// <summary>
        /// Always starts from 18 fresh statuses, then loads as many as were saved, so slots beyond
        /// the saved count keep their defaults.
        /// </summary>
        public void LoadPets(Reader reader)
        {
            reader.ReadInt("p", ref PhoenixTokens_Depricated);
            int ListCount = 0;
            reader.ReadInt("p", ref ListCount);
            EquipedPets = new List<int>();
            for (int i = 0; i < ListCount; i++)
            {
                int val = 0;
                reader.ReadInt("p", ref val);
                EquipedPets.Add(val);
            }
            petstatuses = new PetStatus[18];
            for (int i = 0; i < petstatuses.Length; i++)
            {
                petstatuses[i] = new PetStatus();
            }
            reader.ReadInt("p", ref ListCount);

            LastSavedPetStatusesLength = ListCount;

            for (int i = 0; i < ListCount; i++)
            {
                petstatuses[i].LoadThisPet(reader);
            }
        }
        /// <summary>
        /// This block holds only the phoenix charge.
        /// </summary>
        public void SavePetsV43(Writer writer)
        {
            PhoenixCharge.SaveObfiscator(writer);
        }

        public void LoadOetsV43(Reader reader)
        {
            PhoenixCharge.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }
        /// <summary>
        /// Writes the check value and then the newer fields for all 18 pets. LoadOetsV47 reads back
        /// only as many pets as the older block held.
        /// </summary>
        public void SavePetsV47(Writer writer)
        {
            numbob.SaveObfiscator(writer);
            for (int i = 0; i < petstatuses.Length; i++)
            {
                petstatuses[i].SaveV47(writer);


            }
        }

        public void LoadOetsV47(Reader reader)
        {
            numbob.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            for (int i = 0; i < LastSavedPetStatusesLength; i++)
            {
                petstatuses[i].LoadV47(reader);
            }

        }
    }
}
namespace FendeMex
{
    internal class PetStatus
    {
        /// <summary>
        /// Saved and loaded by the older routines; the token count used for unlocking and levelling
        /// is `tokens`.
        /// </summary>
        public int TokensHeld;
        public SEngine.Objects.NumberObfiscatorV1 tokens;
        private int EXPLevel;
        internal static int MaxPetLevel = 30;// 0-30 are valid 
        private bool IsUnlocked;
        public bool IsNew;
        public bool LeveledUp;
        public PetStatus()
        {
            LeveledUp = false;
            IsUnlocked = false;
            tokens = new NumberObfiscatorV1(Game1.Rnd);
            IsNew = false;

        }
        public void SetUnlocked(bool _IsUnlocked)
        {
            IsUnlocked = _IsUnlocked;
        }
        public bool GetUnlcoked()
        {
            return IsUnlocked;
        }
        /// <summary>
        /// The local named TokensRequired holds the tokens owned. Unlocking needs at least
        /// PetData.GetTokns(0), which is deducted, and the pet starts at level 1 marked new. For
        /// example, a cost of 10 with 14 held leaves 4. A read that fails validation zeroes the
        /// tokens and the pet stays locked.
        /// </summary>
        public bool TryToUnlockNow()
        {
            bool GotIt = false;
            if (!IsUnlocked)
            {

                bool VallidData = false;
                int TokensRequired = tokens.GetvallidateValue(ref VallidData);
                if (VallidData)
                {
                    if (PetData.GetTokns(0) <= TokensRequired)
                    {


                        tokens.ForceSetNewValue(Game1.Rnd, TokensRequired - PetData.GetTokns(0));

                        IsUnlocked = true;
                        EXPLevel = 1;
                        GotIt = true;
                        IsNew = true;
                    }
                }
                else
                {
                    tokens.ForceSetNewValue(Game1.Rnd, 0);//this shouldnt happen
                }

            }
            return GotIt;
        }
        /// <summary>
        /// Spends tokens one level at a time while the held amount covers the current level's cost.
        /// For example, at level 1 with costs 5 then 8 and 15 held, it reaches level 3 with 2 left.
        /// Reaching the maximum level stops the loop and marks the pet new.
        /// </summary>
        private void TryToLevelUp()
        {
            if (!IsAtMaxLevel())
            {


                bool VallidData = false;
                int TokensRequired = tokens.GetvallidateValue(ref VallidData);
                if (VallidData)
                {

                    bool Stoppp = false;
                    while (!Stoppp)
                    {


                        TokensRequired = tokens.GetvallidateValue(ref VallidData);
                        if (!VallidData)
                        {
                            tokens.ForceSetNewValue(Game1.Rnd, EXPLevel);//this shouldnt happen
                            TokensRequired = 0;
                        }
                        else if (PetData.GetTokns(EXPLevel) <= TokensRequired)
                         {
                            tokens.ForceSetNewValue(Game1.Rnd, TokensRequired - PetData.GetTokns(EXPLevel));
                            EXPLevel++;
                            if (IsAtMaxLevel())
                            {
                                Stoppp = true;
                                IsNew = true;
                            }
                        }
                        else
                        {
                            Stoppp = true;
                        }
                    }
                }
                else
                {
                    tokens.ForceSetNewValue(Game1.Rnd, 0);//this shouldnt happen
                }
            }
        }
        /// <summary>
        /// Levels 0 to MaxPetLevel are valid, so this is true at 30 or above.
        /// </summary>
        public bool IsAtMaxLevel()
        {

            return EXPLevel >= MaxPetLevel;
        }
        /// <summary>
        /// After a successful add, a locked pet first tries to unlock, and because IsUnlocked is
        /// checked again, a new unlock can level up in the same call. A failed add zeroes the
        /// tokens.
        /// </summary>
        public void GiveToken(int Count)
        {
            if (tokens.AddOrRemoveValue(Count))
            {
                if (!IsUnlocked)
                {
                    TryToUnlockNow();
                }
                if (IsUnlocked)
                {
                    TryToLevelUp();
                }
            }
            else
            {

                tokens.ForceSetNewValue(Game1.Rnd, 0);//reset speed hack
            }


        }
        /// <summary>
        /// QuickGet returns the value without validating it; otherwise a failed validation zeroes
        /// the tokens before they are returned.
        /// </summary>
        public int GetTokens(bool QuickGet)
        {
            if (QuickGet)
            {
                return tokens.GetUnvallidatedValue();
            }
            else
            {
                bool ok = false;
                tokens.GetvallidateValue(ref ok);
                if (!ok)
                {
                    tokens.ForceSetNewValue(Game1.Rnd, 0);//reset speed hack
                }
                return tokens.GetUnvallidatedValue();
            }
        }

        /// <summary>
        /// Adds a level with no token cost, capped at MaxPetLevel; SetEXPLevel below applies no
        /// cap.
        /// </summary>
        public void AddLevel()
        {
            if (EXPLevel < MaxPetLevel)
            {
                EXPLevel++;
            }
        }
        public int GetEXPLevel()
        {
            return EXPLevel;
        }
        public void SetEXPLevel(int NewLevel)
        {
            EXPLevel = NewLevel;
        }
        /// <summary>
        /// Reads TokensHeld, EXPLevel and IsUnlocked in the same order SaveThisPet writes them.
        /// </summary>
        public void LoadThisPet(Reader reader)
        {
            reader.ReadInt("p", ref TokensHeld);
            reader.ReadInt("p", ref EXPLevel);
            reader.ReadBool("p", ref IsUnlocked);








        }
        public void SaveThisPet(Writer writer)
        {
            writer.WriteInt("p", TokensHeld);
            writer.WriteInt("p", EXPLevel);
            writer.WriteBool("p", IsUnlocked);


        }
        /// <summary>
        /// Writes tokens, IsNew and LeveledUp; LoadV47 must read them in this order.
        /// </summary>
        public void SaveV47(Writer writer)
        {
            tokens.SaveObfiscator(writer);
            writer.WriteBool("p", IsNew);
            writer.WriteBool("p", LeveledUp);

        }
        public void LoadV47(Reader reader)
        {
            tokens.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            reader.ReadBool("p", ref IsNew);
            reader.ReadBool("p", ref LeveledUp);
        }
    }
}
