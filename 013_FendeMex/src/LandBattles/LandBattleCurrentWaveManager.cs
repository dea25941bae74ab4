/*
 * Runs one land-battle wave by routing each frame through combat, siege tower, start screen,
 * world, battle bar, world camera, pause and tutorial managers. It starts in
 * LandBattleWaitingToStart. When the start screen reports done, it charges stamina, starts the
 * combat run, switches to Battle and creates the battle bar. Combat outcomes drive tutorials,
 * camera moves, new squads and the battle bar. The update returns true when the wave should end.
 * StartNewWave_PostLevelZero reuses the same instance for later stages with the siege tower
 * switched off and a fresh world.
 */
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Economy;
using FendeMex.Game;
using FendeMex.Game.GameUI.PauseScreen;
using FendeMex.Game.World.Data;
using FendeMex.HeroInfo;
using FendeMex.LandBattles.BattleBar;
using FendeMex.LandBattles.Gacha;
using FendeMex.LandBattles.LandBattleCombat;
using FendeMex.LandBattles.LandBattleCombat.WorldScroll;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.LandBattles.LandBattleStartScreen;
using FendeMex.LandBattles.LandBattleTutorials;
using FendeMex.LandBattles.LandBattleWorld;
using FendeMex.LandBattles.SiegeTower;
using FendeMex.TownMenu;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.TownMenu.World;

namespace FendeMex.LandBattles
{
    class LandBattleCurrentWaveManager
    {
        CombatManager combatmanager;
        SiegeTowerManager siegetowermanager;
        LandBattleStartScreenManager landbattlestartscreen;
        LandBattleWorldManager landbattleworld;

        LANDBATTLESTATE battlestate;

        BattleBarManager battlebarmanager;

        /// <summary>
        /// Passed by ref into the combat update each frame, so combat can change it.
        /// </summary>
        bool IsRunning_NotAttacking;
        WorldCameraController worldcameracontroller;

        PauseScreenManager pausemanager;


        /// <summary>
        /// Set from the world camera's ResumeRun after a death. Once true, the exit countdown
        /// decides when the wave reports completion.
        /// </summary>
        bool ThisWaveIsComplete_OrPlayerDead;
        float WaveExitTime;//exit X seconds after wave complete, so we giave time to see water filling jar, at the end, and the power bar complete banner, and the wave cleared banner

        /// <summary>
        /// True only for the wave built by the constructor; StartNewWave_PostLevelZero clears it
        /// for later stages.
        /// </summary>
        bool SiegeTowwerIsActive;

        landBattkleTutorialManager landbattletutorialmanager;



        bool IsExitingBackToMainMenu;
        public LandBattleCurrentWaveManager(Player player)
        {

            landbattletutorialmanager = new landBattkleTutorialManager(player);
            // Same tutorial check used when the special buttons scroll on.
            landbattletutorialmanager.ChecknewTutorial(player, false, false, false, true);

            ThisWaveIsComplete_OrPlayerDead = false;
            // The static raid-button block is cleared before a new siege tower is created.
            SiegeTowerManager.BlockLandBattleRaidButton = false;
            siegetowermanager = new SiegeTowerManager(player);
            SiegeTowwerIsActive = true;
            combatmanager = new CombatManager(player);
            landbattlestartscreen = new LandBattleStartScreenManager(player);




            worldcameracontroller = new WorldCameraController();

            battlestate = LANDBATTLESTATE.LandBattleWaitingToStart;

            // The world is rebuilt from the current location, wave and the shared horizon height;
            // the same call is repeated for each later stage.
            landbattleworld = new LandBattleWorldManager((int)LandBattleLocationManager.LandBattleLocation, WaveWrapManager.CurrentWave, LandBattleManager.HorizonHeight);


            pausemanager = new PauseScreenManager();
            IsExitingBackToMainMenu = false;
        }


        /// <summary>
        /// Later stages keep the existing managers. Combat restarts at the new stage, the world is
        /// rebuilt, the completion flag is reset and the world camera is repositioned.
        /// </summary>
        public void StartNewWave_PostLevelZero(Player player)
        {
            combatmanager.StartNewRun(LandBattleLocationManager.CurrentStageInLandBattle, player);
            SiegeTowwerIsActive = false;

            landbattleworld = new LandBattleWorldManager((int)LandBattleLocationManager.LandBattleLocation, WaveWrapManager.CurrentWave, LandBattleManager.HorizonHeight);

            ThisWaveIsComplete_OrPlayerDead = false;

            worldcameracontroller.ResetForNextStageInExistingBattle();
            
        }






        /// <summary>
        /// Pause and tutorial receive DeltaTime by ref and run first, so everything after them uses
        /// the time they leave. ReturnFlag starts false on every call, so completion is reported
        /// only on the frame it is detected.
        /// </summary>
        public bool UpdateLandBattleCurrentWaveManager(float DeltaTime, Player player, ref HSData hsdata, LandBattleCameraManager lanbattlecameramanager)//bool return - IsComplete
        {
            if(battlestate == LANDBATTLESTATE.Battle)
            {
                pausemanager.UpdatePauseScreenManager(ref DeltaTime, player);
            }




            landbattletutorialmanager.UpdatelandBattkleTutorialManager(ref DeltaTime, player);




            bool ReturnFlag = false;
            landbattleworld.UpdateLandBattleWorldManager(DeltaTime);

            // Acts on the start screen's signal only while still waiting to start, so the setup
            // below runs once per wave manager.
            if (landbattlestartscreen.UpdateLandBattleStartScreenManager(DeltaTime, player))
            {
                if (battlestate == LANDBATTLESTATE.LandBattleWaitingToStart)
                {




                    StaminaCosts repairCosts = new StaminaCosts();
                    // Cost is looked up from the selected town index and current wave, then
                    // deducted from the player's stamina.
                    int ThisCost = repairCosts.GetCostForPlay(true,RouteSelectionManager.GetIndexForTown(), RouteSelectionManager.CurrentWave);
                    player.stam.UseStamina(ThisCost); //take the stamina away


                    player.annalyicsSaveFlags.ClickedOnLandBattleGoToBattleSign();
                    combatmanager.StartNewRun(LandBattleLocationManager.CurrentStageInLandBattle, player);
                    battlestate = LANDBATTLESTATE.Battle;





                    IsRunning_NotAttacking = true;
                    // The battle bar exists only from this point. The Battle-state checks in
                    // update and draw keep its per-frame calls until then.
                    battlebarmanager = new BattleBarManager(player);



                    // The raid and the camera move start only on the first stage. For later stages
                    // LandBattleManager calls PlayerStartedRun itself.
                    if (SiegeTowwerIsActive)
                    {
                        siegetowermanager.StartRaid();
                        lanbattlecameramanager.PlayerStartedRun(player);
                    }

                }
            }



            if (SiegeTowwerIsActive)
            {



                bool ExitToMainMenu;
                // The tower can ask to leave the battle. That starts a global fade, blocks the
                // menu's return-from-raid path and queues the menu setup state.
                siegetowermanager.UpdateSiegeTowerManager(DeltaTime, player, out ExitToMainMenu, ref hsdata);

                if (ExitToMainMenu)
                {
                    IsExitingBackToMainMenu = true;
                    Game1.screenfade.BeginFade(true);
                    MenuManager.BlockReturnFromRaid = true;
                    Game1.nextgamestate = GameState.MenuSetUp;
                }


            }


            if (combatmanager != null)
            {


                // Three outcomes from one combat frame: a player casualty in a successful raid, a
                // whole squad cleared, and the player's death.
                bool PlayerCasualtySuccessfulRaid, WaveComplete_NotSubRunOnly, PlayerDied;

                combatmanager.UpdateCombatManager(DeltaTime,ref IsRunning_NotAttacking,out PlayerCasualtySuccessfulRaid,out WaveComplete_NotSubRunOnly,player, out PlayerDied);


                if(PlayerCasualtySuccessfulRaid || WaveComplete_NotSubRunOnly || PlayerDied)
                {
                    bool ForceFlag = false;

                    // A death during the final squad of the final sub level forces the tutorial
                    // check.
                    if(LandBattleLocationManager.IsFinalSquadInFanalSubLevel && PlayerDied)
                    {
                        ForceFlag = true;
                    }

                    landbattletutorialmanager.ChecknewTutorial(player,PlayerCasualtySuccessfulRaid,WaveComplete_NotSubRunOnly,ForceFlag,false);
                }



                // Static flag raised when the special buttons scroll on. It is cleared here after
                // the tutorial check and camera setup, so they run once per scroll.
                if(SpecialAttack.SpecialButton.AttackButtonManager_Internal.ButtonsJustScrolledOn_UsedForBringingOnValkyrie)
                {
                    


                    landbattletutorialmanager.ChecknewTutorial(player,false,false,false,true);
                    worldcameracontroller.SetUpOnTutorial();
                    SpecialAttack.SpecialButton.AttackButtonManager_Internal.ButtonsJustScrolledOn_UsedForBringingOnValkyrie = false;
                }




                if(PlayerCasualtySuccessfulRaid && LandBattleLocationManager.CurrentSquadIndex == 0)
                {//setup bits on first run only
                    battlebarmanager.ActivateOrResumeNewRun(player, PlayerDied, ThisWaveIsComplete_OrPlayerDead);
                }

                if(PlayerDied)
                {



                    // ResumeRun decides whether this death ends the wave; the answer goes to the
                    // battle bar and to combat.
                    ThisWaveIsComplete_OrPlayerDead = worldcameracontroller.ResumeRun();
                    
                    battlebarmanager.ActivateOrResumeNewRun(player, PlayerDied, ThisWaveIsComplete_OrPlayerDead);
                    





                    combatmanager.ResumeRun(ThisWaveIsComplete_OrPlayerDead);




                    if (ThisWaveIsComplete_OrPlayerDead)
                    {
                        // A 1.5 second delay before completion is reported.
                        WaveExitTime = 1.5f;
                    }


                    // When the whole game is over, completion is reported on this frame without
                    // waiting for the countdown.
                    if (LandBattleLocationManager.GameIsOver)
                    {
                        ThisWaveIsComplete_OrPlayerDead = true;
                        ReturnFlag = true;
                    }



                }


                // A cleared squad moves the world camera to the next combat position, brings in a
                // new squad and deactivates the battle bar's row bar.
                if (WaveComplete_NotSubRunOnly )
                {


                    worldcameracontroller.SetNextCombatPosition();

                    combatmanager.DoNewSquad(player);
                    battlebarmanager.SubRunComplete_DeactivateRowBar(player);


                }

            }

                // The world camera and battle bar update only during Battle; a pressed attack on
                // the bar completes the current combat chain.
                if (battlestate == LANDBATTLESTATE.Battle)
                {

                    worldcameracontroller.UpdateWorldCameraController(DeltaTime);






                bool BattleBarAttackPressed = battlebarmanager.UpdateBattleBarManager(DeltaTime, player);


                    if (BattleBarAttackPressed)
                    {
                        combatmanager.ChainComplet();
                    }


                }
            




            if(ThisWaveIsComplete_OrPlayerDead)
            {

                // Counts down once per frame. For example, 1.5 with 0.5-second frames reaches 0 on
                // the third frame, which returns true. After that the timer stays at or below zero
                // and later frames return false again.
                if(WaveExitTime > 0)
                {
                    WaveExitTime -= DeltaTime;

                    if(WaveExitTime <= 0)
                    {
                        ReturnFlag = true;
                    }
                }


            }










                return ReturnFlag;
        }




        /// <summary>
        /// Draw order puts the world first, then tower, combat, start screen, world overlay, battle
        /// bar, tower overlay, tutorial, and the pause screen on top.
        /// </summary>
        public void DrawLandBattleCurrentWaveManager(SpriteBatch pointspritebatch)
        {
            landbattleworld.DrawLandBattleWorldManager(pointspritebatch);


            if (SiegeTowwerIsActive)
            {
                siegetowermanager.DrawSiegeTowerManager(pointspritebatch);
            }


            if (combatmanager != null)
            {
                combatmanager.DrawCombatManager(pointspritebatch);
            }

            



            landbattlestartscreen.DrawLandBattleStartScreenManager(pointspritebatch);

            landbattleworld.PostDrawLandBattleWorldManager(pointspritebatch);


            if (battlestate == LANDBATTLESTATE.Battle)
            {

                battlebarmanager.DrawBattleBarManager(pointspritebatch);



            }


            // Checks for null rather than SiegeTowwerIsActive, so the tower's overlay keeps
            // drawing on later stages after the tower stops updating.
            if (siegetowermanager != null)
            {
                siegetowermanager.PostDrawSiegeTowerManager(pointspritebatch);
            }



            landbattletutorialmanager.DrawlandBattkleTutorialManager(pointspritebatch);




            if(battlestate == LANDBATTLESTATE.Battle)
            {
                pausemanager.DraePauseScreenManager(pointspritebatch);
            }




        }


    
    }








}
