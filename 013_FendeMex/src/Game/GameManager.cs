/*
 * Runs one sea battle from setup to exit. The constructor builds the managers the chosen route
 * needs, UpdateUpdateGameManager advances them in a fixed order each frame, and DrawGameManager
 * draws them back to front. Within a frame, data flows in a chain: the row bar yields a TargetZone
 * that drives the boat, the enemy update reports damage and game over, and the attack buttons
 * decide whether the player fires. FlagSettings.UseNewRowMode chooses between the row-bar managers
 * and the swipe manager, and the WorldBoss route turns on event mode. Scene changes go through
 * Game1.screenfade and Game1.nextgamestate.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.EnemyAttacks.Projectiles;
using FendeMex.Game.Events;
using FendeMex.Game.RowBar.Balancing;
using FendeMex.Weapons;

namespace FendeMex.Game
{
    class GameManager
    {
        World.WorldManager worldmanager;

        Swipe.SwipeManager swipemanager;
        GameBoatManager Dragongameboat;
        Camera.GameCameraManager gamecameramanager;

        Camera.RevisedCameraManager revisedcameramanager;
        TownAttackIcon.TownAttackIconManager townattackiconmanger;

        //new mode stuff.
        RowBar.RowBarManager rowbarmanager;
        EnemyAttacks.EnemyAttackManager enemyattackmanager;
        PlayerProjectileSystem.ProjectileManager Playerprojectilemanager;
        AttackButton.AttackButtonManager attackbuttonmanager;

        GameBoat.ingame_BoatManager ingameboatmanager;
        GaneOverHandler gameovermanager;
        GameUI.GameUIManager uimanager;
        /// <summary>
        /// Static, so it outlives each battle: created only the first time a GameManager is built,
        /// then SetUp again with the player by every later constructor.
        /// </summary>
        internal static PlayerProjectileSystem.Criticals.CriticalManager criticalmanager;

        Tutorial.GameTutorialManager gametutorialmanager;

        HeroSpecials.HeroSpecialsManager herospecialsmanager;

        NewWave.NewWaveTransitionManager newwavedisplaymessage;

        GameUI.PauseScreen.PauseScreenManager pausemanager;

        internal static SocialGameStatus.Friends_ScoresBeaten freidsbeaten;

        EventStuff.EventStuffManager eventstuffmanager;

        Pets.InGamePetManager petmanager;

        /// <summary>
        /// Decided once in the constructor from the phoenix bar, keeping only the yes/no result. It
        /// is passed to the enemy attack manager on every frame and is not re-evaluated during the
        /// battle.
        /// </summary>
        bool WillUseSaviourPet = false;

        Colossus.ColosusManager colosusmanager;
       
        Pets.PhoenixSpawnScreen phoenixspecialscreen;

        EnemyAttacks.EnemyVehicles.Bosses.BossManager bossmanager;

        /// <summary>
        /// True only on the WorldBoss route; it picks the event manager over the normal game UI in
        /// both update and draw.
        /// </summary>
        bool IsEventMode = false;

        public GameManager(Player player, ref FendeMex.Events.CurrentEvent.EventHolder eventholder , Microsoft.Xna.Framework.Content.ContentManager Content)
        {

            this.WillUseSaviourPet = TownMenu.MapViewer.PhoenixBar.PhoenixBarManager.WillPheonixAutoActivate(player, out _);


            EnemyAttacks.Projectiles.TargetCalculator.SetUpAtStartOfNewGame();

            this.herospecialsmanager = new HeroSpecials.HeroSpecialsManager();
            if (criticalmanager == null)
            {
                criticalmanager = new PlayerProjectileSystem.Criticals.CriticalManager();

            }
            criticalmanager.SetUp(player);

            gameovermanager = new GaneOverHandler();
            townattackiconmanger = new TownAttackIcon.TownAttackIconManager();

            // Sets the global state before GameEventManager.Init and the manager constructors
            // below run.
            Game1.gamestate = GameState.Game;
            GameEventManager.Init();


            // The world manager takes the event holder by reference; the update loop repeats this
            // construction whenever a new wave's map is shown.
            worldmanager = new World.WorldManager( ref eventholder);
            Dragongameboat = new GameBoatManager(player);


            ParticleSystems.ParticleSystemControllerManager.Singleton.Reset();
            
            TrophyCollection.NewRelicWasTakenThisRound = false;
            EnemyAttacks.EnemyProjectileLauncher.ResetLauncher();

            // Row mode builds the row bar, player projectiles, attack buttons, in-game boat and
            // enemy attacks. The in-game boat manager must exist before RevisedCameraManager,
            // which is handed that manager's boat.
            if (FlagSettings.UseNewRowMode)
            {
                rowbarmanager = new RowBar.RowBarManager(player , false);
                
                Playerprojectilemanager = new PlayerProjectileSystem.ProjectileManager(player);
                
                
                attackbuttonmanager = new AttackButton.AttackButtonManager(player);

                ingameboatmanager = new GameBoat.ingame_BoatManager(player);
                revisedcameramanager = new Camera.RevisedCameraManager(ingameboatmanager.ingameboatpositioncontroller.boat);

                enemyattackmanager = new EnemyAttacks.EnemyAttackManager(player, eventholder);

            }
            else
            {
                // Swipe mode uses the beat time from GameplayData, and its camera follows the
                // movement controller of the Dragongameboat created above.
                swipemanager = new Swipe.SwipeManager(GameplayData.BEAT_TIME);
                gamecameramanager = new Camera.GameCameraManager(Dragongameboat.BoatMovementController);
            }
           
            // Fired after GameEventManager.Init and after the mode managers are built.
            GameEventManager.TriggerEvent(GameEventList.GameIsLoading);


            // Loads the currently equipped weapon indexes into the player projectile manager that
            // the row-mode branch created.
            this.Playerprojectilemanager.PopulateWeaponList(player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes);
            Tutorial.GameTutorialChecker.CheckGameTutorial(player);
            // Counted once for each constructed game, whether or not the run is finished.
            player.stats.TotalRaidsAttempted++;
         
            gametutorialmanager = new Tutorial.GameTutorialManager();
            this.newwavedisplaymessage = new NewWave.NewWaveTransitionManager();
            // The WorldBoss route gets event music and, further down, event mode; every other
            // route plays random battle music.
            if (TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute == TownMenu.RoutePicker.Route.WorldBoss)
            {
                Audio.MusicManager.playsong(Audio.SongTitle.Event, ref Game1.MusicMngr, true);
            }
            else
            {
                Audio.MusicManager.playsong(Audio.SongTitle.RandomBattleMusic, ref Game1.MusicMngr, true);
            }



            this.uimanager = new GameUI.GameUIManager(player);
            this.pausemanager = new GameUI.PauseScreen.PauseScreenManager();

            this.IsEventMode = false;
            if(TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute == TownMenu.RoutePicker.Route.WorldBoss)
            {
                this.IsEventMode = true;
                this.eventstuffmanager = new EventStuff.EventStuffManager(player, eventholder);
                // The event sheet texture lives in a static asset slot, so Content loads it only
                // the first time an event game starts and reuses it after that.
                if(AssetContainer.EventSheet1 == null)
                {
                    AssetContainer.EventSheet1 = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("EventSheet");
                }
            }

            this.petmanager = new Pets.InGamePetManager(player);
            this.colosusmanager = new Colossus.ColosusManager(player);

            phoenixspecialscreen = new Pets.PhoenixSpawnScreen();

            bossmanager = new EnemyAttacks.EnemyVehicles.Bosses.BossManager();
        }

        public void UpdateUpdateGameManager( float DeltaTime, Player player, ref FendeMex.Events.CurrentEvent.EventHolder eventholder)
        {
            // The pause screen is updated every frame, even while paused, and may change DeltaTime
            // through the ref; everything below is skipped while GameIsPaused is true.
            pausemanager.UpdatePauseScreenManager(ref DeltaTime, player);

            if (!pausemanager.GameIsPaused)
            {
                phoenixspecialscreen.UpdatePhoenixSpawnScreen(ref DeltaTime, player);

                TownMenu.World.WaveWrapManager.UpdateWaveWrappiny(this.newwavedisplaymessage);



               // Damage reported by the colossus manager triggers the enemy manager's
               // SuperDestruct in the same frame, before enemy attacks are updated.
               bool TakeDamageRegistered =  colosusmanager.UpdateColosusManager(DeltaTime , player);
                if(TakeDamageRegistered )
                {
                    enemyattackmanager.SuperDestruct();
                }

                // Updated ahead of the rest of gameplay, so its GameOver flag and its handling of
                // the touch input apply to this frame's later steps.
                this.gameovermanager.UpdateGameOverHandler(player.player.touchinput, DeltaTime, player);




                // New-wave transitions advance only while the game is not over. When the
                // transition reports that the new map should appear, the wave is wrapped, the
                // world manager is rebuilt from the event holder and the town attack icons start a
                // new wave.
                if (this.newwavedisplaymessage.Active && this.gameovermanager.GameOver == false)
                {
                   
                    bool DisplayNewMapImageNow = this.newwavedisplaymessage.UpdateNewWaveTransitionManager(DeltaTime);

                    if (DisplayNewMapImageNow)
                    {
                        TownMenu.World.WaveWrapManager.DoNewWaveNow(ingameboatmanager, revisedcameramanager , player);
                        this.worldmanager    = new World.WorldManager( ref eventholder);

                        this.townattackiconmanger.DoNewWave();
                    }
                }

               
                this.herospecialsmanager.UpdateHeroSpecialsManager(player, DeltaTime , Playerprojectilemanager, enemyattackmanager , ingameboatmanager , revisedcameramanager);
                // While a hero special blocks the game, DeltaTime is zeroed for every update after
                // this point in the frame. Rowing, enemies, projectiles, particles, camera, world,
                // town icons, criticals and UI then stand still, while the special itself has
                // already run with the real time.
                if (this.herospecialsmanager.BlockGame)
                {
                    DeltaTime = 0;
                }



                if (FlagSettings.UseNewRowMode)
                {
                    // The tutorial may change DeltaTime through the ref, and the change then
                    // applies to every later update this frame.
                    if (Tutorial.GameTutorialChecker.TutorialIsActive)
                    {
                        if (this.gametutorialmanager != null)
                        {
                            this.gametutorialmanager.UpdateGameTutorialManager(ref DeltaTime, rowbarmanager, attackbuttonmanager, ingameboatmanager , player);
                        }
                    }
                

                    //fire the row
                    
                    if (!TownAttackIcon.TownAttackIconManager.SaviourForceTownSelectNow)
                    {
                        // This block is skipped while SaviourForceTownSelectNow is set: there is
                        // no row, no enemy update, no attack buttons and, further down, no boat
                        // update. Player projectiles, particles and the camera still advance.
                        TargetZone targetzone = this.rowbarmanager.UpdateRowBarManager(player, DeltaTime);

                        if (Tutorial.GameTutorialChecker.TutorialIsActive)
                        {
                            if (this.gametutorialmanager != null)
                            {
                                // The reload tutorial may rewrite the target zone by ref before
                                // the boat acts on it.
                                this.gametutorialmanager.SpecialUpdateForReloadTutorial(ref DeltaTime, player , ref targetzone);
                            }
                        }

                        // The boat acts on the row result, the row bar's progress record, its
                        // combo flag and the new button touch. This happens before the enemies are
                        // updated against the boat's position.
                        this.ingameboatmanager.DoAction(targetzone, this.rowbarmanager.progressrecord, this.rowbarmanager.chainmanager.FireOffCombo, this.rowbarmanager.newbuttontouch);

                        bool TakeDamageRegisted = false;
                        //update the enemy first so create enemy attacks
                        //do the atatck buttons attack more enemy list
                        //collision detection between weapon / enemy / 

                        
                        bool GameOverNow = this.enemyattackmanager.UpdateEnemyAttackManager(DeltaTime, player.player.touchinput,
                       this.ingameboatmanager.ingameboatpositioncontroller.boat.BoatPosition, ingameboatmanager, player, this.gameovermanager.GameOver, WillUseSaviourPet, ref TakeDamageRegisted , this.revisedcameramanager );

                        // The enemy update above reads GameOver as it stood before this frame's
                        // SetGameOver. It sets TakeDamageRegisted by ref when damage is taken, and
                        // that flag activates the savior pet.
                        if(TakeDamageRegisted)
                        {
                            petmanager.ActivateSaviorPet(player);
                        }

                        if(GameOverNow)
                        {
                            // SetGameOver ignores calls once GameOver is set, so a game-over
                            // result on later frames does nothing more.
                            this.gameovermanager.SetGameOver(rowbarmanager, attackbuttonmanager, player, false);
                        }

                        bool PlayerFireOffProjectile = false;
                        
                        PlayerFireOffProjectile = this.attackbuttonmanager.UpdateAttackButtonManager(DeltaTime, player.player.touchinput, targetzone, this.rowbarmanager, player.inputmap, this.rowbarmanager.rowbaroffsetcontreoller.OffsetForATtackButton, player);

                        // A shot leaves from a random occupied seat on the boat and takes the
                        // boat's velocity and the enemy projectile list; seatIndex receives the
                        // chosen seat by ref.
                        if (PlayerFireOffProjectile)
                        {
                            int seatIndex = 0;
                            
                            Playerprojectilemanager.FireProjectile( this.ingameboatmanager.boatarmymanager.GetRandomOccupiedSeatLocation(ref seatIndex, out _),
                                enemyattackmanager.projectiles, true , ingameboatmanager.ingameboatpositioncontroller.velocity , Weapon.None , 
                                -200, 10 , -1 );
                        }

                     
                    }

                    // Player projectiles update every frame with the boat position, the enemy
                    // projectile list and the explosion manager, even while a forced town select
                    // skips the row block.
                    Playerprojectilemanager.UpdateProjectileManager(DeltaTime , this.ingameboatmanager.ingameboatpositioncontroller.boat.BoatPosition, enemyattackmanager.projectiles, enemyattackmanager.explosionmanager , player);

                    ParticleSystems.ParticleSystemControllerManager.Singleton.UpdateParticleSystemControllerManager(DeltaTime);
                    ParticleSystems.CharacterWaterSplashManager.GetInstance().UpdateCharacterWaterSplashManager(DeltaTime);

                    if (!TownAttackIcon.TownAttackIconManager.SaviourForceTownSelectNow)
                    {
                        ingameboatmanager.Updateingame_BoatManager(DeltaTime, player);
                    }





                    // The camera is updated after the boat's own update, so it sees the boat as
                    // moved this frame.
                    this.revisedcameramanager.UpdateCameraManager(ingameboatmanager, DeltaTime);








                    player.livestats.UpdateLiveStatsDuringGame();

                    bossmanager.UpdateBossManager(DeltaTime , this.ingameboatmanager);

                    this.petmanager.UpdateInGamePetManager(DeltaTime , Playerprojectilemanager, enemyattackmanager, ingameboatmanager);
                  


                }



                GameEventManager.Update();


             
                this.worldmanager.UpdateWorldManager(DeltaTime, player);

                // A debug skip or a hero-special teleport starts a fade to BattleSetUp for the
                // latest town spawned from the icons. While another fade is running nothing
                // happens and TeleportToNextTownNow stays set, so the jump is retried on the next
                // frame.
                if (player.inputmap.DebugSkipGameTapped == true
                    || HeroSpecials.HeroSpecialsManager.TeleportToNextTownNow == true)
                {
                    if (Game1.screenfade.FadeActive == false)
                    {
                        HeroSpecials.HeroSpecialsManager.TeleportToNextTownNow = false;

                        Game1.screenfade.BeginFade(true );
                        Game1.nextgamestate = GameState.BattleSetUp;
                        BeachBattle.BeachBattleManager.townnameUnderAttack = TownAttackIcon.TownAttackIcon_O.LatestTownToSpawnFromTownIcons;
                    }
                }


                bool SwitchToBeachDefenseNow = false;

                // When the town icons ask for beach defense and no fade is running, the number of
                // vikings left on the boat is written into the player's boat army before the fade
                // to BattleSetUp.
                SwitchToBeachDefenseNow = townattackiconmanger.UpdateTownAttackManager(DeltaTime, revisedcameramanager, player, this.gameovermanager.GameOver);

                if(SwitchToBeachDefenseNow)
                {
                    if (Game1.screenfade.FadeActive == false)
                    {
                        player.playerarmy.armyinBoat.NumberOfStandardTroopsInArmy = this.ingameboatmanager.boatarmymanager.GetNumberOfRemainingVikings();


                        Game1.screenfade.BeginFade(true);
                        Game1.nextgamestate = GameState.BattleSetUp;
                    }
                }

                // Critical hits update in both row mode and swipe mode.
                criticalmanager.UpdateCriticalManager(DeltaTime);


                if (this.IsEventMode)
                {
                    this.eventstuffmanager.UpdateEventStuffManager(DeltaTime, player, this.gameovermanager, rowbarmanager, attackbuttonmanager, eventholder);
                }
                else
                {
                    this.uimanager.UpdateGameUIManager(player, DeltaTime);
                }
            }//close for game is paused
            
        }

        /// <summary>
        /// Draws back to front. First come the world and town icons, then the hero-special
        /// pre-draw, the enemy pre-draw and the boat, then the row-mode layers. Overlays follow,
        /// ending with the new-wave message, the phoenix screen and the pause screen last. Only
        /// swipe mode uses the bilinear and front-layer batches.
        /// </summary>
        public void DrawGameManager(SpriteBatch pointspritebatch , SpriteBatch bilinearspritebatch , SpriteBatch frontlayerpointspritebatch   )
        {
           



            this.worldmanager.DrawWorldManager(pointspritebatch);



            this.townattackiconmanger.DrawTownAttackManager(pointspritebatch);

            //draw first
            this.herospecialsmanager.PreDrawHeroSpecialsManager(pointspritebatch);



            // The enemy pre-draw happens before the boat; the main enemy draw comes after the
            // boat, in the row-mode block.
            this.enemyattackmanager.PreDrawEnemyAttackManager(pointspritebatch, ingameboatmanager);

            this.ingameboatmanager.PreDrawInGameBoatManager(pointspritebatch);

            this.ingameboatmanager.DrawInGameBoatManager(pointspritebatch);

            this.herospecialsmanager.PostDrawHeroSpecialsManager(pointspritebatch);



          
                if (FlagSettings.UseNewRowMode)
                {

                    enemyattackmanager.DrawEnemyAttackManager(pointspritebatch , ingameboatmanager);

                ParticleSystems.ParticleSystemControllerManager.Singleton.DrawParticleSystemControllerManager(pointspritebatch,ingameboatmanager.ingameboatpositioncontroller.boat.BoatPosition);
                    Playerprojectilemanager.DrawProjectileManager(pointspritebatch , ingameboatmanager.ingameboatpositioncontroller.boat.BoatPosition);

                    ParticleSystems.CharacterWaterSplashManager.GetInstance().DrawCharacterWaterSplashManager(pointspritebatch);

                    this.petmanager.DrawPetManager(pointspritebatch , ingameboatmanager.ingameboatpositioncontroller.boat.BoatPosition);

                // The world's post-draw comes after the pets and effects, and before the row bar
                // and attack buttons.
                this.worldmanager.PostDrawWorldManager(pointspritebatch);

                rowbarmanager.DrawRowBarManager(pointspritebatch, attackbuttonmanager);

                this.attackbuttonmanager.DrawAttackButtonManager(pointspritebatch, this.rowbarmanager.rowbaroffsetcontreoller.OffsetForATtackButton);
                }
                else
                {

                    this.Dragongameboat.DrawBoat(pointspritebatch);

                    swipemanager.Draw(pointspritebatch , bilinearspritebatch , frontlayerpointspritebatch);



                }
            

            this.colosusmanager.DrawColosusManager(pointspritebatch);


            

            criticalmanager.DrawCriticalManager(pointspritebatch);

            // The game-over overlay is drawn after the gameplay and criticals, and before the
            // tutorial, UI, new-wave message, phoenix screen and pause screen.
            gameovermanager.DrawGaneOverHandler(pointspritebatch);
            if (Tutorial.GameTutorialChecker.TutorialIsActive)
            {
                if (this.gametutorialmanager != null)
                {
                    this.gametutorialmanager.DrawGameTutorialManager(pointspritebatch);
                }
            }

            this.herospecialsmanager.DrawHeroSpecialsManager(pointspritebatch);

            if (this.IsEventMode)
            {
                eventstuffmanager.DrawEventStuffManager(pointspritebatch);
            }
            else
            {
                this.uimanager.DrawGameUIManager(pointspritebatch);
            }

            
         

            this.newwavedisplaymessage.DrawNewWaveTransitionManager(pointspritebatch);


            this.phoenixspecialscreen.DrawPhoenixSpawnScreen(pointspritebatch);

            this.pausemanager.DraePauseScreenManager(pointspritebatch);
        }
    }
}
