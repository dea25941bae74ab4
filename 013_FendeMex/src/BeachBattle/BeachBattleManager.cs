/*
 * Runs one beach raid from the boat's arrival to the fade back to the menu. The constructor builds
 * the subsystems around one arrival boat and one list of army controllers.
 * UpdateBeachBattleManager advances a state machine each frame: boat arrival, an optional treasure
 * tracker reveal, the run across the beach, the battle effects (or the barricade), an optional
 * new-hero sequence, then the gashapon panel while the army returns and the boat exits. The checks
 * are separate ifs rather than else-ifs, so one frame can pass through several states.
 * BoatBoardingManager and BoatUnboardingManager move seated vikings with the same kind of
 * controllers, counting down finished jumps.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using PixelCharacter;
using FendeMex.BeachBattle.BattleCameraShakeEndEffects;
using FendeMex.BeachBattle.HeroFinding;
using FendeMex.BeachBattle.PresetBeachEnvironment;
using FendeMex.Boats;
using FendeMex.Game.GameBoat.BoatArmy;
using FendeMex.Game.GameBoat.WaterSplash;
using FendeMex.Game.World.Data;
using FendeMex.Gashapon;
using FendeMex.HeroInfo;
using FendeMex.Pets.InGame;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.TownMenu.World;
using FendeMex.VikingCharacters;
using FendeMex.VikingCharacters.VillagePeople.TreasureTrackerGirl;
using FendeMex.BeachBattle.NotACheckpoint;
using FendeMex.BeachBattle.Barricade;
using FendeMex.Audio;
using FendeMex.TownMenu;
using SEngine;

namespace FendeMex.BeachBattle
{
    class BeachBattleManager
    {

        //CLASSES
        BeachBattleState beachbattlestate;

        NotACheckPointManager notacheckpoinmanager;
        BeachEnvironmentManager beachenvironment;
        /// <summary>
        /// Static and read by the constructor, so it must be set before a BeachBattleManager is
        /// created.
        /// </summary>
        internal static TownName townnameUnderAttack;
        BoatArrivalManager boatarrivalmanager;
        GashaponPanelManager gashaponmanageer;

        //TIMERs,floats
        bool BoatHasStartedExiting, ShowingGashapon;
        internal static int ShorePoint = 45;
        /// <summary>
        /// Static fields initialise in textual order, so ShorePoint is already 45 and this is (195,
        /// 0).
        /// </summary>
        internal static Vector2 ArmyLandingPoint = new Vector2(ShorePoint + 150, 0);
        /// <summary>
        /// Default X where the pillage run ends when no barricade is active.
        /// </summary>
        internal static int ShoreEndPoint = 1000;

        float Timer;
        //bools
        bool Exiting;
        BeachBattleArmyManager armyManager;

        Boat arrivalBoat;
        public WaterSplashManager watersplashManager;

        BattleEffectsManager battleeffectsmanager;

        HeroFindingManager herofindingmanager;

        bool vikingsReachedEndActivated;

        Player playerr;

        TreasureTrackerGirlManager TreasureTrackerGirl;
        bool UsingTreassuertracker;

        //BOOLEANS BarricadeHasBeenDestroyed
        BarricadeRenderManager barricademanager;

        bool startReturnToShip = false;
        bool waitingToReturnToShip = false;
        /// <summary>
        /// The treasure tracker is used only when it is unclaimed today, the current wave matches
        /// its wave and the attacked town matches its location. That decision comes first because
        /// NotACheckPointManager takes it.
        /// </summary>
        public BeachBattleManager(Player player)
        {
            UsingTreassuertracker = false;
            if (!player.checkInSystem.TreasureTrackerHasBeenClaimedToday
                && WaveWrapManager.CurrentWave == player.checkInSystem.WaveOfTresureTracks
                && (int)townnameUnderAttack == player.checkInSystem.LocationOfTreasureTracker)
            {
                UsingTreassuertracker = true;
                TreasureTrackerGirl = new TreasureTrackerGirlManager();
            }


            notacheckpoinmanager = new NotACheckPointManager(townnameUnderAttack, UsingTreassuertracker, player);

            playerr = player;
            player.livestats.RunComplete(player);
            //Music
            MusicManager.playsong(SongTitle.BeachBattle, ref Game1.MusicMngr, true, true);

            beachbattlestate = BeachBattleState.BattleSetUp;
            Exiting = false;
            BoatHasStartedExiting = false;
            Game1.gamestate = GameState.Battle;

            beachenvironment = new BeachEnvironmentManager();

            CheckForPresetEnvironment.SetUpPresetEnvironment(ref beachenvironment, townnameUnderAttack);

            boatarrivalmanager = new BoatArrivalManager(player);

            Game1.gamestate = GameState.Battle;


            ShowingGashapon = false;

            //world data and references
            armyManager = new BeachBattleArmyManager(player, boatarrivalmanager.GetBoatFromArrival(), BarricadeRenderManager.BarricadeIsActive);

            arrivalBoat = boatarrivalmanager.GetBoatFromArrival();

            watersplashManager = new WaterSplashManager(arrivalBoat);

            herofindingmanager = new HeroFindingManager(townnameUnderAttack, player, WaveWrapManager.CurrentWave);

            vikingsReachedEndActivated = false;

            BeachBattleCameraManager.SetCameraAtStartOfBoatArrival();

            // Built last because it receives the army's controller list itself, so both managers
            // act on the same controllers.
            barricademanager = new BarricadeRenderManager(townnameUnderAttack, WaveWrapManager.CurrentWave, player, UsingTreassuertracker, armyManager.runAndJumpControllers);
        }

        public void UpdateBeachBattleManager(float DeltaTime, Player player)
        {
            Timer += DeltaTime;
            beachenvironment.UpdateBeachEnvironmentManager(DeltaTime, player);

            bool hasBoatArrived = boatarrivalmanager.UpdateBoatArrivalManager(DeltaTime);



            watersplashManager.UpdateWaterSplashManager(DeltaTime);

            // DeltaTime is passed by ref, so any change this call makes carries into every later
            // update this frame.
            notacheckpoinmanager.UpdateNotACheckPointManager(ref DeltaTime, player, hasBoatArrived);


            barricademanager.UpdateBarricadeRenderManager(DeltaTime, armyManager.runAndJumpControllers, player);

            if (UsingTreassuertracker)
            {
                TreasureTrackerGirl.UpdateTreasureTrackerGirlManager(DeltaTime, player);
            }

            //Pre-army setup
            if (beachbattlestate != BeachBattleState.WaitingForBoatToReachShore)
            {
                hasBoatArrived = false;
            }


            // BattleSetUp lasts one frame. Since hasBoatArrived was already cleared above, an
            // arrival reported on that first frame is ignored.
            if (beachbattlestate == BeachBattleState.BattleSetUp)
            {
                beachbattlestate = BeachBattleState.WaitingForBoatToReachShore;
            }

            //Boat Arrival and beach intro
            if (beachbattlestate == BeachBattleState.WaitingForBoatToReachShore)
            {
                // On the arrival frame the state becomes GuysRunningAcrossBeachOnArrival, and the
                // pillage block below runs in the same frame with hasBoatArrived still true,
                // starting the run at once.
                if (hasBoatArrived)
                {
                    if(!UsingTreassuertracker)
                    {
                        BeachBattleCameraManager.BeginPanOverBattleField(BarricadeRenderManager.BarricadeIsActive);
                    }
                    

                    //Big Stop!
                    watersplashManager.PlayStoppingAnimation();

                    if(!UsingTreassuertracker)
                    {
                        beachbattlestate = BeachBattleState.GuysRunningAcrossBeachOnArrival;
                    }
                    else
                    {
                        beachbattlestate = BeachBattleState.TreassureTrackerReveal;
                    }

                }
            }
            if (beachbattlestate == BeachBattleState.TreassureTrackerReveal)
            {
                // When the reveal finishes, hasBoatArrived is forced true so the army block below
                // starts the pillage run in this same frame.
                if (TreasureTrackerGirl.IsComplete)
                {
                    BeachBattleCameraManager.BeginPanOverBattleField(BarricadeRenderManager.BarricadeIsActive);
                    beachbattlestate = BeachBattleState.GuysRunningAcrossBeachOnArrival;
                    hasBoatArrived = true;
                }
            }

            //Pillaging Stage
            if (beachbattlestate == BeachBattleState.GuysRunningAcrossBeachOnArrival | beachbattlestate == BeachBattleState.ShowGacha_StartRunningOffArmy)
            {
                bool haveVikingsReachedEndOfVillage;
                bool StartedPillage;
                // This also runs during ShowGacha_StartRunningOffArmy, to move the army back to
                // the ship, but only the arrival state moves on to Effects.
                armyManager.UpdateArmyManager(DeltaTime, hasBoatArrived, out haveVikingsReachedEndOfVillage, out StartedPillage);

                // Runs on every frame the end check holds while the barricade is active, not just
                // once.
                if (haveVikingsReachedEndOfVillage && BarricadeRenderManager.BarricadeIsActive)
                {
                    barricademanager.StartAttack(armyManager.runAndJumpControllers, player);
                }
                if (haveVikingsReachedEndOfVillage & beachbattlestate == BeachBattleState.GuysRunningAcrossBeachOnArrival)
                {
                    beachbattlestate = BeachBattleState.Effects;
                    battleeffectsmanager = new BattleEffectsManager();
                }
            }

            //Killing Stage/Effects
            if (beachbattlestate == BeachBattleState.Effects)
            {
                bool complete = battleeffectsmanager.UpdateBattleEffectsManager(DeltaTime);
                
                if (BarricadeRenderManager.BarricadeIsActive)
                {
                    // CheckComplete receives the flag by ref, so the barricade can change whether
                    // this stage is done.
                    BarricadeRenderManager.CheckComplete(ref complete);
                }
                
                if (complete)
                {
                    if (HeroFindingManager.PlayerFoundNewHero)
                    {
                        beachbattlestate = BeachBattleState.HeroRunOn_ShowHeroBox;
                    }
                    else
                    {
                        beachbattlestate = BeachBattleState.ShowGacha_StartReturnSetUp;
                    }
                }
            }

            //Finding New Hero
            if (beachbattlestate == BeachBattleState.HeroRunOn_ShowHeroBox ||
                beachbattlestate == BeachBattleState.ShowGacha_StartRunningOffArmy && HeroFindingManager.PlayerFoundNewHero)
            {
                herofindingmanager.newheropixelcharacter.UpdateNewHero_PixelCharactermanager(DeltaTime, arrivalBoat, arrivalBoat.GetBoatPositionWithOscillatorOffset());
                if (herofindingmanager.UpdateHeroFindingManager(DeltaTime, player))
                {
                    if (beachbattlestate == BeachBattleState.HeroRunOn_ShowHeroBox)
                    {
                        beachbattlestate = BeachBattleState.ShowGacha_StartReturnSetUp;
                    }
                }
            }

            //Show the Gacha
            if (beachbattlestate == BeachBattleState.ShowGacha_StartReturnSetUp)
            {
                // This state lasts one frame: it creates the panel, pans back toward the boat and
                // starts the army's return, then moves on.
                gashaponmanageer = new GashaponPanelManager(player, (int)townnameUnderAttack, RouteSelectionManager.CurrentWave, false, HEROTYPE.None, false, PETTYPE.None, 0);

                BeachBattleCameraManager.BeginPanBAckToBoat();

                beachbattlestate = BeachBattleState.ShowGacha_StartRunningOffArmy;
                armyManager.ReturnToShip();
            }


            //Army Leaving Stage
            if (beachbattlestate == BeachBattleState.ShowGacha_StartRunningOffArmy)
            {
                bool RoundHasStarted = true;
                // When a new-hero character exists, the boat waits until it has reached the boat.
                if (herofindingmanager.newheropixelcharacter != null)
                {
                    RoundHasStarted = herofindingmanager.newheropixelcharacter.HasHeroReachedBoat;
                }

                // Starts the exit at most once, after the camera pan has brought the world origin
                // X below 20 and every viking is back on board.
                if (((!BoatHasStartedExiting && SEngine.Sengine.WorldOriginandScale.X < 20f && armyManager.allVikingsHaveReachedTheShip)) && RoundHasStarted)
                {
                    boatarrivalmanager.StartExiting();
                    BoatHasStartedExiting = true;
                }

                // Panel completion is independent of the boat exit, so the fade can begin before
                // the boat leaves. Exiting makes the raid get recorded only once.
                if (gashaponmanageer.UpdateGashaponPanelManager(DeltaTime, player))
                {
                    if (!Exiting)
                    {
                        Exiting = true;

                        player.trophy_andworldprogress.PlayerCompletedASinglePlayerRaid(RouteSelectionManager.currentlyselectedRoute, townnameUnderAttack, WaveWrapManager.CurrentWave, ref player.stats.ConecutivetrophiesLostToOdin_SinceGettingAFreshBranNewTrophy);

                        Game1.screenfade.BeginFade(true);
                        Game1.nextgamestate = GameState.MenuSetUp;

                        // Beating any leaderboard friends sends the game to the relic smash
                        // instead of the menu.
                        if (player.livestats.LeaderboardFriendsJustBeaten.Count > 0)
                        {
                            Game1.nextgamestate = GameState.RelicSmashSetUp;
                        }
                    }
                }
            }
        }
        public void DrawBeachBattleManager(SpriteBatch pointspritebatch)
        {
            // Read once per frame and shared by the army and the hero, so both sit on the boat at
            // the same oscillation.
            Vector2 boatPosition = arrivalBoat.GetBoatPositionWithOscillatorOffset();



            // Calls are made in layer order: environment, checkpoint and barricade first, then the
            // army, hero, boat and splash, with overlays last.
            beachenvironment.DrawBeachEnvironmentManager(pointspritebatch, true);

            notacheckpoinmanager.DrawNotACheckPointManager(pointspritebatch);

            barricademanager.DrawBarricadeRenderManager(pointspritebatch);

            beachenvironment.DrawBeachEnvironmentManagerAfterBarricade(pointspritebatch);
            if (UsingTreassuertracker)
            {
                TreasureTrackerGirl.DrawTreasureTrackerGirlManager(pointspritebatch);
            }

            notacheckpoinmanager.PostDrawNotACheckpoint(pointspritebatch);

            if(FlagSettings.UsenewTapBarricadeMode)
            {
                barricademanager.PostDrawBarricadeRenderManager(pointspritebatch);           
            }

            // The army is not drawn in BattleSetUp or HeroRunOn_ShowHeroBox.
            if (beachbattlestate == BeachBattleState.GuysRunningAcrossBeachOnArrival |
                 beachbattlestate == BeachBattleState.TreassureTrackerReveal |
                 beachbattlestate == BeachBattleState.ShowGacha_StartRunningOffArmy |
                 beachbattlestate == BeachBattleState.WaitingForBoatToReachShore |
                 beachbattlestate == BeachBattleState.Effects)
            {
                armyManager.DrawArmyManager(pointspritebatch,boatPosition);
            }

            if (beachbattlestate == BeachBattleState.HeroRunOn_ShowHeroBox |
                beachbattlestate == BeachBattleState.ShowGacha_StartRunningOffArmy)
            {
                herofindingmanager.DrawHeroFindingManager(pointspritebatch, boatPosition);
            }

            boatarrivalmanager.DrawBoatArrivalManager(pointspritebatch);
            watersplashManager.DrawWaterSplashManager(pointspritebatch);

            if (beachbattlestate == BeachBattleState.Effects)
            {
                battleeffectsmanager.DrawBattleEffectsManager(pointspritebatch);
            }

            if (beachbattlestate == BeachBattleState.ShowGacha_StartRunningOffArmy)
            {
                gashaponmanageer.DrawGashaponPanelManager(pointspritebatch, Vector2.Zero);
            }

            if (UsingTreassuertracker)
            {
                TreasureTrackerGirl.PostDraw(pointspritebatch);
            }
        }
    }

    class BoatBoardingManager
    {
        Boat boatRef;

        List<CharacterRunThenJumpController> runAndJumpControllers;

        List<Vector2> seatPositions;

        bool doBoarding;
        int jumpCount;

        public BoatBoardingManager(List<Character> vikings, Boat arrivalBoat)
        {
            boatRef = arrivalBoat;

            doBoarding = false;

            runAndJumpControllers = new List<CharacterRunThenJumpController>();

            // Seat positions are treated as offsets from the boat; StartBoarding adds them to the
            // boat position.
            seatPositions = boatRef.GetSeatPositions();
            //Adjust for Rower
            for (int i = 0; i < seatPositions.Count; i++)
            {
                // The rower offset is the same for every seat; only its Y is scaled by the screen
                // ratio multiplier.
                Vector2 Rower_offsset = RowerOffset.GetRowerOffset(boatRef.boatType);
                Rower_offsset.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
                seatPositions[i] += Rower_offsset;
            }



            // Each viking takes the seat with its index, so there must be at least as many seats
            // as vikings.
            int vikingsAlreadyAdded = vikings.Count;
            for (int i = 0; i < vikingsAlreadyAdded; i++)
            {
                vikings[i].vLocation = vikings[i].TargetLocation = seatPositions[i];
                if (vikings[i].texturePointer == null)
                {
                    // Characters without a texture fall back to the shared people sheet.
                    vikings[i].texturePointer = AssetContainer.PeopleSheet;
                }
                runAndJumpControllers.Add(new CharacterRunThenJumpController(vikings[i], vikings[i].texturePointer));
            }


            // Counts down in OnJumpAndRunEnd; boarding is finished when it reaches zero.
            jumpCount = runAndJumpControllers.Count;
        }

        public void StartBoarding()
        {
            doBoarding = true;

            Vector2 boatPosition = boatRef.GetBoatPositionWithOscillatorOffset();

            for (int i = 0; i < runAndJumpControllers.Count; i++)
            {
                Vector2 targetPos = boatPosition + seatPositions[i];

                float distance = BeachBattleManager.ArmyLandingPoint.X - targetPos.X;

                runAndJumpControllers[i].SetRunSpeed(GetViking.GetRunSpeedForVikingsMovingOnToBoat());
                // The jump speed never drops below 300: a gap of 250 gives 300, a gap of 450 gives
                // 450.
                runAndJumpControllers[i].SetHorizontalSpeedWhileJumping(Math.Max(300, distance));

                runAndJumpControllers[i].DoRunThenJump(targetPos, BeachBattleManager.ArmyLandingPoint + new Vector2(50, 0), 50,
                    distance * .3f, 100, Game1.Rnd, OnJumpAndRunEnd);
            }
        }

        public bool UpdateBoatBoardingManager(float DeltaTime)
        {
            // Returns false before boarding starts and again after the count hits zero, so true is
            // returned only on the frame the last jump finishes.
            if (!doBoarding || jumpCount == 0)
                return false;

            for (int i = 0; i < runAndJumpControllers.Count; i++)
                runAndJumpControllers[i].UpdateRunAndJumpController(DeltaTime);

            return jumpCount == 0;
        }

        public void LockVikingsToBoat()
        {
            for (int i = 0; i < runAndJumpControllers.Count; i++)
            {
                runAndJumpControllers[i].characterLocation =
                runAndJumpControllers[i].characterTargetLocation =
                boatRef.GetBoatPositionWithOscillatorOffset() + seatPositions[i];
            }
        }

        public void DrawArmyManager(SpriteBatch pointspritebatch)
        {


            Vector2 boatPosition = boatRef.BoatPosition;
        }

        void OnJumpAndRunEnd()
        {
            jumpCount--;
        }


    }
    class BoatUnboardingManager
    {
        Boat boatRef;

        List<CharacterRunThenJumpController> runAndJumpControllers;

        List<Vector2> seatPositions;

        bool doUnboarding;
        int jumpCount;

        public BoatUnboardingManager(List<Character> vikings, Boat arrivalBoat)
        {
            boatRef = arrivalBoat;
            doUnboarding = false;

            runAndJumpControllers = new List<CharacterRunThenJumpController>();

            seatPositions = boatRef.GetSeatPositions();
            //Adjust for Rower
            for (int i = 0; i < seatPositions.Count; i++)
            {
                Vector2 Rower_offsset = RowerOffset.GetRowerOffset(boatRef.boatType);
                Rower_offsset.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
                seatPositions[i] += Rower_offsset;
            }
            int vikingsAlreadyAdded = vikings.Count;
            for (int i = 0; i < vikingsAlreadyAdded; i++)
                runAndJumpControllers.Add(new CharacterRunThenJumpController(vikings[i], vikings[i].texturePointer));

            // Vikings start pinned to their seats on the boat.
            LockVikingsToBoat();

            jumpCount = runAndJumpControllers.Count;
        }

        public void StartUnboarding(float endPtXMin, float endPtXMax)
        {
            doUnboarding = true;

            Vector2 boatPosition = boatRef.GetBoatPositionWithOscillatorOffset();

            for (int i = 0; i < runAndJumpControllers.Count; i++)
            {
                Vector2 targetPos = boatPosition + seatPositions[i];

                float distance = BeachBattleManager.ArmyLandingPoint.X - targetPos.X;

                runAndJumpControllers[i].SetRunSpeed(GetViking.GetRunSpeedForVikingsMovingOnToBoat());
                // The jump speed here has a floor of 400.
                runAndJumpControllers[i].SetHorizontalSpeedWhileJumping(Math.Max(distance, 400));
                runAndJumpControllers[i].DoJumpThenRun(BeachBattleManager.ArmyLandingPoint, new Vector2(
                    endPtXMin + (float)Game1.Rnd.NextDouble() * (endPtXMax - endPtXMin), 0), 100,
                    distance * .5f, 100, Game1.Rnd, OnRunAndJumpEnd);
            }
        }

        public bool UpdateBoatUnboardingManager(float DeltaTime)
        {
            // Unlike boarding, there is no zero-count guard, so true is returned on every call
            // after all vikings have finished.
            if (!doUnboarding)
                return false;

            for (int i = 0; i < runAndJumpControllers.Count; i++)
                runAndJumpControllers[i].UpdateRunAndJumpController(DeltaTime);

            return jumpCount == 0;
        }

        public void LockVikingsToBoat()
        {
            for (int i = 0; i < runAndJumpControllers.Count; i++)
            {
                runAndJumpControllers[i].characterLocation =
                runAndJumpControllers[i].characterTargetLocation =
                boatRef.GetBoatPositionWithOscillatorOffset() + seatPositions[i];
            }
        }

        void OnRunAndJumpEnd()
        {
            jumpCount--;
        }
    }
}
