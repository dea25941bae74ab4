/*
 * Top level of a land battle. It starts the battle at the selected town and creates a camera
 * manager and, on stage 0, the wave manager. Each frame it updates the fade, the camera and the
 * wave. When the wave reports completion, a finished game records results once, then shows the
 * gacha after a win or exits after a loss. An unfinished game fades to black and starts the next
 * zone. Each new stage gets a new camera manager, and later stages reuse the existing wave
 * manager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Audio;
using FendeMex.Game.World.Data;
using FendeMex.HeroInfo;
using FendeMex.LandBattles.Gacha;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.LandBattles.LandBattleTutorials;
using FendeMex.TownMenu.RoutePicker;
using SEngine;

namespace FendeMex.LandBattles
{
    class LandBattleManager
    {

        LandBattleCurrentWaveManager landbattlewavemanager;

        /// <summary>
        /// Static so the wave manager can read it when building the world; reset to 0 in the
        /// constructor.
        /// </summary>
        internal static float HorizonHeight;
        bool WaitingForFadeToCompleteNowThatSubLevelIsDone;


        LANDBATTLESTATE battlestate;



        /// <summary>
        /// Ensures stats and trophy progress for a finished battle are recorded only once.
        /// </summary>
        bool HasDoneResultsForStats;


        LandBattleCameraManager lanbattlecameramanager;


        ScreenFade screenfade;





        LandBattleGachaManager landbattlegacha;
        bool ShowingGacha;







        public LandBattleManager(Player player)
        {

            lanbattlecameramanager = new LandBattleCameraManager();

            HasDoneResultsForStats = false;

            TrophyCollection.NewRelicWasTakenThisRound = false;
            screenfade = new ScreenFade(Game1.WHitePixelRect, false);

            WaitingForFadeToCompleteNowThatSubLevelIsDone = false;
            HorizonHeight = 0;





            // While this flag is set, the battle starts at wave 0, and any town index above 3 is
            // replaced by town 0.
            if (landBattkleTutorialManager.SpecialFlagForShowingNewTutorialsToOldPlayers)
            {
                RouteSelectionManager.CurrentWave = 0;
                if (RouteSelectionManager.GetIndexForTown() > 3)
                {
                    RouteSelectionManager.SetIndexForTown(0);
                }


            }


            // The location is set up before StartNewStageInLevel, which reads the current stage
            // from it.
            LandBattleLocationManager.StartNewLandBattleFromStart((TownName)RouteSelectionManager.GetIndexForTown());
            StartNewStageInLevel(player);
            ShowingGacha = false;


        }

        private void StartNewStageInLevel(Player player)
        {

            // A new camera manager per stage; its constructor hard-sets the camera position.
            lanbattlecameramanager = new LandBattleCameraManager();

            if (LandBattleLocationManager.CurrentStageInLandBattle == 0)
            {

                // Town index 10 plays the Spooky song; every other town plays random battle music.
                if(RouteSelectionManager.GetIndexForTown() == 10)
                {
                    MusicManager.playsong(SongTitle.Spooky, ref Game1.MusicMngr, true, true);
                }
                else
                {
                    MusicManager.playsong(SongTitle.RandomBattleMusic, ref Game1.MusicMngr, true, true);
                }


                landbattlewavemanager = new LandBattleCurrentWaveManager(player);
            }
            else
            {
                // Later stages reuse the wave manager. The camera's run start is triggered here
                // because the wave manager only triggers it on the first stage.
                landbattlewavemanager.StartNewWave_PostLevelZero(player);

                lanbattlecameramanager.PlayerStartedRun(player);
            }





            // Later stages follow the BeginFade(true) that ended the previous stage, so the fade
            // runs the other way here.
            if (LandBattleLocationManager.CurrentStageInLandBattle != 0)
            {
                screenfade.BeginFade(false);
            }
        }



        public void UpdateLandBattleManager(float DeltaTime, Player player, ref HSData hsdata)
        {
            screenfade.UpdateScreenFade(DeltaTime);
            // The camera updates before the wave manager, which may call PlayerStartedRun on it
            // during this frame.
            lanbattlecameramanager.UpdateCameraManager(DeltaTime);
            if (landbattlewavemanager.UpdateLandBattleCurrentWaveManager(DeltaTime, player,ref hsdata,lanbattlecameramanager))//bool return - IsComplete
            {
                // While the gacha is showing, completion signals from the wave are ignored.
                if (!ShowingGacha)
                {



                    if (LandBattleLocationManager.GameIsOver)
                    {

                        if (!HasDoneResultsForStats)
                        {
                            HasDoneResultsForStats = true;
                            // The loss flag, wave and town index go to both stats and trophy/world
                            // progress.
                            player.stats.JustFinishedLandBattle(LandBattleLocationManager.PlayerLostGame, player, RouteSelectionManager.CurrentWave, RouteSelectionManager.GetIndexForTown());
                            player.trophy_andworldprogress.PlayerJustCompletedThisLandBattle(RouteSelectionManager.CurrentWave, RouteSelectionManager.GetIndexForTown(), LandBattleLocationManager.PlayerLostGame);
                            if (!LandBattleLocationManager.PlayerLostGame)
                            {
                                ShowingGacha = true;
                                landbattlegacha = new LandBattleGachaManager(player); 
                            }
                            else
                            {
                                TryExit();
                            }
                        }


                    }
                    else
                    {
                        // The next zone is started below only once the fade to black has
                        // completed.
                        WaitingForFadeToCompleteNowThatSubLevelIsDone = true;
                        screenfade.BeginFade(true);
                    }



                }
            }





            // The gacha is updated and drawn only while no tutorial is active. When it finishes,
            // the special flag is cleared and the battle exits.
            if (ShowingGacha && !landBattkleTutorialManager.TutorialActive)
            {
                bool result = landbattlegacha.UpdateLandBattleGachaManager(DeltaTime,player);
                if (result)
                {

                    if(landBattkleTutorialManager.SpecialFlagForShowingNewTutorialsToOldPlayers)
                    {
                        landBattkleTutorialManager.SpecialFlagForShowingNewTutorialsToOldPlayers = false;
                    }

                    TryExit();
                }
            }


            if (WaitingForFadeToCompleteNowThatSubLevelIsDone && screenfade.FadeToBlackComplete)
            {
                // The zone advances before StartNewStageInLevel reads the new stage.
                LandBattleLocationManager.StartNewZoneInExistingLandbattle(true);
                StartNewStageInLevel(player);
            }






        }



        /// <summary>
        /// Checks the next game state first, so repeated calls don't restart the global fade.
        /// </summary>
        private void TryExit()
        {
            if (Game1.nextgamestate != GameState.MenuSetUp)
            {
                Game1.nextgamestate = GameState.MenuSetUp;
                Game1.screenfade.BeginFade(true);
            }
        }






        public void DrawLandBattleManager(SpriteBatch pointspritebatch)
        {
            landbattlewavemanager.DrawLandBattleCurrentWaveManager(pointspritebatch);
            // The local fade is drawn over the battle, and the gacha is drawn over the fade.
            screenfade.DrawFade(pointspritebatch, AssetContainer.SpriteSheet);


            if (ShowingGacha && !landBattkleTutorialManager.TutorialActive)
            {
                landbattlegacha.DrawLandBattleGachaManager(pointspritebatch);
            }




        }



    }
}
