/*
 * Runs the chain of result screens shown when the player returns from a raid, one view at a time,
 * selected by returnfromraidstate. The constructor records analytics for the route just played and
 * blocks menu dragging and pier-guy talking. It also picks the first screen: the land-battle power
 * reveal, the world-boss event results, or the relic step. Each frame UpdateReturnFromRaidManager
 * either runs the event results on their own or moves through the relic, new-hero, recruit, weapon
 * and hero-XP views as the GoToNextState helpers decide. Each view is created on its SetUp state
 * and updated in the same call. When the chain ends or ForceExit is set, the town UI is restored
 * and the method returns true; DrawReturnFromRaidManager draws the current view.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.ReturnFromRaid
{
    class ReturnFromRaidManager
    {
        ReturnFromRaid.EventResults.EventResultsManager eventresultsmanager;

        ReturnFromRaid.LB_PowerUnlocked.LB_PowerReveal powerreveal;

        /// <summary>
        /// A SetUp state creates its view and switches straight to the matching running state,
        /// which is the state the draw method tests.
        /// </summary>
        RETURNFROMRAID_STATE returnfromraidstate;

        ReturnFromRaid.NewRelicView.NewRelicViewManager newrelicviewmanager;
        ReturnFromRaid.NewWeaponView.NewWeaponViewManager newweaponmanager;
        ReturnFromRaid.HeroXPView.HeroXPViewManager heroxpviewmanager;
        

        ReturnFromRaid.NewHeroFoundView.NewHeroFoundViewManager newheroviewmanager;
        ReturnFromRaid.RecruitsLostOrGained.RecruitsLostOrGainedManager recruitslostmanager;

        /// <summary>
        /// Makes the lost-game routing in the update run only once.
        /// </summary>
        private bool HasSetGameOverFlag;
        ReturnFromRaid.newSeatOrBoatAffordable.NewSeatOrBoatAvailableManager newseatofBoatAvailableManager;

        /// <summary>
        /// Once set, the update finishes its current call and then exits, skipping any screens not
        /// yet shown.
        /// </summary>
        bool ForceExit;

        public ReturnFromRaidManager(Player player)
        {
            HasSetGameOverFlag = false;

        
            // Released again in the exit step of the update.
            MenuPositionHandler.BlockMenuDrag = true;
            // Default first step, replaced below by the power reveal or by world-boss event
            // results.
            returnfromraidstate = RETURNFROMRAID_STATE.NewRelicSetUp;
            ForceExit = false;

            VikingCharacters.VillagePeople.PierGuy.PierGuy.BlockTalking = true;

            if (RoutePicker.RouteSelectionManager.currentlyselectedRoute == RoutePicker.Route.SinglePlayerGame)
            {
                if (Game1.IsPlayingLandBattle)
                {
                    Annalytics.Flurry.OnEndStage.PlayerFinishedLandBattle();

                    // The power reveal is built for every single-player land battle but only shown
                    // when WillShow is true; otherwise the relic step comes first.
                    powerreveal = new LB_PowerUnlocked.LB_PowerReveal(player);

                    if (powerreveal.WillShow)
                    {
                        returnfromraidstate = RETURNFROMRAID_STATE.Frame_NewLBPower;
                    }
                }
                else
                {
                    // A sea-battle win is recorded only when the single-player game was not lost.
                    if (Game.GaneOverHandler.PlayerLostSinglePlayerGame == false)
                    {
                        player.annalyicsSaveFlags.WonSeaBattle(World.WaveWrapManager.CurrentWave,(int)BeachBattle.BeachBattleManager.townnameUnderAttack,player);

                    }
                   
                    Annalytics.Flurry.OnEndStage.PlayerFinishedOceanStage(player);
                }
            }

            if (RoutePicker.RouteSelectionManager.currentlyselectedRoute == RoutePicker.Route.MultiPlayer)
            {
                Annalytics.Flurry.OnFinishPVP.DoFinishPVP(player);
            }

            player.annalyicsSaveFlags.TappedLootComplete(player);


            // Returning while the tutorial waits at its first port battle turns the tutorial off.
            if (Game.Tutorial.GameTutorialChecker.GameTutorialState == Game.Tutorial.GameTutorialState.SelectFirstPortToBattle)
            {
                Game.Tutorial.GameTutorialChecker.DeactivateTutorial(player);
            }

            // World-boss raids show only the event results; the main chain in the update is
            // skipped while in this state.
            if (RoutePicker.RouteSelectionManager.currentlyselectedRoute == RoutePicker.Route.WorldBoss)
            {
                eventresultsmanager = new EventResults.EventResultsManager(player);
                returnfromraidstate = RETURNFROMRAID_STATE.EventsResults;
            }
        }



        /// <summary>
        /// After the relic step a pending new hero comes first, then a pending weapon, otherwise
        /// the recruit decision.
        /// </summary>
        void GoToNextStateFromnewRelic(Player player)
        {
            if (player.herostatusinfo.HasNewHeroToTransfer())
            {

                returnfromraidstate = RETURNFROMRAID_STATE.newHeroSetUp;

            }
            else
            {
                if (player.inventory.weaponsInventory.DoesPlayerHaveWeaponToTranfer())
                {

                    returnfromraidstate = RETURNFROMRAID_STATE.NewWeaponSetUp;
                }
                else
                {
                    GoToNextStateFromNewHero(player);
                }
            }
        }
        /// <summary>
        /// Also reached after the new-hero view. In multiplayer, b_setShowToFalse marks any result
        /// that is not a plain loss, that is, a win or a draw.
        /// </summary>
        void GoToNextStateFromNewHero(Player player)
        {

            bool b_showarmy = true;
            bool b_setShowToFalse = false;
         

            if (RoutePicker.RouteSelectionManager.currentlyselectedRoute == RoutePicker.Route.MultiPlayer)
            {
                if ((player.livestats.WasNemesisLoss || player.livestats.WasPVPLoss) && player.livestats.WasPVPDraw == false)
                {

                }
                else
                {
                    b_setShowToFalse = true;
                }
            }

            if (!(b_setShowToFalse || Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAtStartOfBattle == Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAlive)
                || Game.GameBoat.BoatArmy.RaidCharacterManager.RecruitGachaCount > 0 || b_showarmy)
            {
                returnfromraidstate = RETURNFROMRAID_STATE.RecruitsLostOrGained_SetUp;
            }
            else
            {
                if (player.inventory.weaponsInventory.DoesPlayerHaveWeaponToTranfer())
                {
                    returnfromraidstate = RETURNFROMRAID_STATE.NewWeaponSetUp;
                }
                else
                {
                    returnfromraidstate = RETURNFROMRAID_STATE.HeroXPSetUp;
                }
            }
        }
        /// <summary>
        /// After the recruit screen a pending weapon is shown, otherwise hero XP.
        /// </summary>
        void GoToNextStateFromRecruits(Player player)
        {
            if (player.inventory.weaponsInventory.DoesPlayerHaveWeaponToTranfer())
            {
                returnfromraidstate = RETURNFROMRAID_STATE.NewWeaponSetUp;
            }
            else
            {
                returnfromraidstate = RETURNFROMRAID_STATE.HeroXPSetUp;
            }
        }

        void GoToNextStateFromWeapon(Player player)
        {
            returnfromraidstate = RETURNFROMRAID_STATE.HeroXPSetUp;
        }
        /// <summary>
        /// Hero XP ends the chain: ForceExit makes this update return true once it has finished.
        /// </summary>
        void GoToNextStateFromHeroXPView(Player player)
        {
            returnfromraidstate = RETURNFROMRAID_STATE.NewSeatorBoatAffordableSetUp;
            ForceExit = true;
        }
        void GoToNextStateFromHBoatSeats(Player player)
        {
            returnfromraidstate = RETURNFROMRAID_STATE.NewSeatorBoatAffordableSetUp;
        }


        /// <summary>
        /// if true it exit
        /// </summary>
        public bool UpdateReturnFromRaidManager(float DeltaTime, Player player, VikingCharacters.WorldCharacterManager worldcharactermanager, HeroInfo.HSData hsdata)
        {
            bool b_ExitReturnFromRaidManager = false;

            // For the power reveal, true means the reveal is over, not leave. The flag is cleared
            // and the relic step follows.
            if (returnfromraidstate == RETURNFROMRAID_STATE.Frame_NewLBPower)
            {
                b_ExitReturnFromRaidManager = powerreveal.UpdateLB_PowerReveal(DeltaTime, player);
                
                if (b_ExitReturnFromRaidManager)
                {
                    b_ExitReturnFromRaidManager = false;
                    returnfromraidstate = RETURNFROMRAID_STATE.NewRelicSetUp;
                }
            }


            if (returnfromraidstate == RETURNFROMRAID_STATE.EventsResults)
            {
                // For world-boss raids the event results' return value is the exit signal itself.
                b_ExitReturnFromRaidManager = eventresultsmanager.UpdateEventResultsManager(DeltaTime, player);
            }
            else if (Game.GaneOverHandler.PlayerLostSinglePlayerGame && HasSetGameOverFlag==false)
            {
                // Runs once after a single-player loss. It skips the relic, hero, weapon and XP
                // screens and either shows the army screen or exits.
                HasSetGameOverFlag = true;

                bool b_showarmy = true;
                bool b_setShowToFalse = false;
               

                if (RoutePicker.RouteSelectionManager.currentlyselectedRoute == RoutePicker.Route.MultiPlayer)
                {
                    if ((player.livestats.WasNemesisLoss || player.livestats.WasPVPLoss) && player.livestats.WasPVPDraw == false)
                    {

                    }
                    else
                    {
                        b_setShowToFalse = true;
                    }
                }

                // The army screen is skipped only when no units were lost (or a multiplayer result
                // was not a loss) and no recruits were found. Twelve out, twelve alive and no
                // recruits sets ForceExit.
                if (b_setShowToFalse || Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAtStartOfBattle == Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAlive)
                {
                    if (Game.GameBoat.BoatArmy.RaidCharacterManager.RecruitGachaCount <= 0)
                    {
                        b_showarmy = false;
                    }
                }

                if (b_showarmy)
                {
                    returnfromraidstate = RETURNFROMRAID_STATE.RecruitsLostOrGained_SetUp;
                }
                else
                {
                    ForceExit = true;
                }

            }




            // The blocks below run as separate ifs in the order relic, recruits, weapon, hero, XP,
            // seat/boat. A state set by an earlier block is handled by a later one in the same
            // call; a move back to an earlier block, such as new hero to recruits, waits for the
            // next frame. ForceExit is tested only here, so a block that sets it does not stop
            // later blocks in this call.
            if (ForceExit == false && returnfromraidstate!=RETURNFROMRAID_STATE.EventsResults)
            {
                if (returnfromraidstate == RETURNFROMRAID_STATE.NewRelicSetUp || returnfromraidstate == RETURNFROMRAID_STATE.newRelic)
                {
                    if (returnfromraidstate == RETURNFROMRAID_STATE.NewRelicSetUp)
                    {
                      


                        // The relic view appears only when a relic was taken this round; otherwise
                        // the chain moves straight on.
                        if (TrophyCollection.NewRelicWasTakenThisRound)
                        {
                            returnfromraidstate = RETURNFROMRAID_STATE.newRelic;
                            newrelicviewmanager = new NewRelicView.NewRelicViewManager(player);
                        }
                        else
                        {
                            GoToNextStateFromnewRelic(player);
                        }
                    }

                    if (returnfromraidstate == RETURNFROMRAID_STATE.newRelic)
                    {
                        bool b_exitrelic;
                        newrelicviewmanager.UpdateNewRelicViewManager(DeltaTime, out b_exitrelic, player, ref hsdata);

                        if (b_exitrelic)
                        {

                            // The relic is granted only after the player closes the view, and
                            // stamina is validated after that.
                            player.trophy_andworldprogress.GiveRelicNow(World.WaveWrapManager.CurrentWave, player.stats);

                            player.stam.VallidateGameStam(player); 
                            GoToNextStateFromnewRelic(player);

                            player.annalyicsSaveFlags.ClickedThroughResultsScreen_Relic();
                        }

                    }
                }

                if (returnfromraidstate == RETURNFROMRAID_STATE.RecruitsLost || returnfromraidstate == RETURNFROMRAID_STATE.RecruitsLostOrGained_SetUp)
                {
                    if (returnfromraidstate == RETURNFROMRAID_STATE.RecruitsLostOrGained_SetUp)
                    {
                        
                        // A fresh recruit manager is built on entry, and the switch to
                        // RecruitsLost keeps it from being rebuilt each frame.
                        recruitslostmanager = new RecruitsLostOrGained.RecruitsLostOrGainedManager(player);
                        returnfromraidstate = RETURNFROMRAID_STATE.RecruitsLost;
                        
                    }

                    bool b_exit = recruitslostmanager.UpdateRecruitsLostOrGainedManager(DeltaTime, player);


                    if (b_exit)
                    {


                        player.annalyicsSaveFlags.ClickedThroughResultsScreen_Army();

                        // After a single-player loss the army screen is the last one shown.
                        if (Game.GaneOverHandler.PlayerLostSinglePlayerGame)
                        {
                            ForceExit = true;
                        }
                        else
                        {
                            GoToNextStateFromRecruits(player);
                        }
                    }
                }



                if (returnfromraidstate == RETURNFROMRAID_STATE.NewWeaponSetUp || returnfromraidstate == RETURNFROMRAID_STATE.NewWeapon)
                {
                    if (returnfromraidstate == RETURNFROMRAID_STATE.NewWeaponSetUp)
                    {

                        newweaponmanager = new NewWeaponView.NewWeaponViewManager(player);
                        returnfromraidstate = RETURNFROMRAID_STATE.NewWeapon;


                    }

                    bool b_exitweapon = newweaponmanager.UpdateNewWeaponViewManager(DeltaTime, player);

                    if (b_exitweapon)
                    {

                        // Weapons move from the temporary gacha list to the permanent inventory
                        // only after the view is closed.
                        player.inventory.weaponsInventory.ConfirmTransferWeaponsFromtempGachaListToPermanent(player);
                        GoToNextStateFromWeapon(player);
                    }
                }




                if (returnfromraidstate == RETURNFROMRAID_STATE.NewHero || returnfromraidstate == RETURNFROMRAID_STATE.newHeroSetUp)
                {
                    if (returnfromraidstate == RETURNFROMRAID_STATE.newHeroSetUp)
                    {

                        newheroviewmanager = new NewHeroFoundView.NewHeroFoundViewManager(player, hsdata);
                        returnfromraidstate = RETURNFROMRAID_STATE.NewHero;
                    }

                    bool b_exitnewhero = newheroviewmanager.UpdateNewHeroFoundViewManager(DeltaTime, player);

                    if (b_exitnewhero)
                    {


                        GoToNextStateFromNewHero(player);
                    }
                }





                if (returnfromraidstate == RETURNFROMRAID_STATE.HeroXPSetUp || returnfromraidstate == RETURNFROMRAID_STATE.HeroXP)
                {
                    if (returnfromraidstate == RETURNFROMRAID_STATE.HeroXPSetUp)
                    {
                        // The XP view is skipped on the multiplayer and mercenary routes and after
                        // single-player land battles, which go straight to the exit step.
                        if ((!(RoutePicker.RouteSelectionManager.currentlyselectedRoute != RoutePicker.Route.MultiPlayer && RoutePicker.RouteSelectionManager.currentlyselectedRoute != RoutePicker.Route.Mercenaries)
                                    || (RoutePicker.RouteSelectionManager.currentlyselectedRoute == RoutePicker.Route.SinglePlayerGame
                                    && Game1.IsPlayingLandBattle==true)))
                        {
                            GoToNextStateFromHeroXPView(player);

                        }
                        else
                        {
                            heroxpviewmanager = new HeroXPView.HeroXPViewManager(player);
                            returnfromraidstate = RETURNFROMRAID_STATE.HeroXP;
                        }
                    }

                    if (returnfromraidstate == RETURNFROMRAID_STATE.HeroXP)
                    {
                        bool b_exitxp = heroxpviewmanager.UpdateHeroXPViewManager(DeltaTime, player);

                        if (b_exitxp)
                        {

                            GoToNextStateFromHeroXPView(player);

                            player.annalyicsSaveFlags.ClickedThroughResultsScreen_XP();
                        }
                    }
                }




                if (returnfromraidstate == RETURNFROMRAID_STATE.NewSeatOrBoatAffordable || returnfromraidstate == RETURNFROMRAID_STATE.NewSeatorBoatAffordableSetUp)
                {
                    if (returnfromraidstate == RETURNFROMRAID_STATE.NewSeatorBoatAffordableSetUp)
                    {
                        // Reached in the same call that set ForceExit from the XP step, because
                        // the flag was tested earlier, so this manager is built and updated once
                        // before the exit.
                        newseatofBoatAvailableManager = new newSeatOrBoatAffordable.NewSeatOrBoatAvailableManager();
                    }

                    bool b_exitnewhb = newseatofBoatAvailableManager.UpdatenewSeatOrBoatAvailableManager();

                    if (b_exitnewhb)
                    {
                    }
                }
            }


            // The back input is consumed on every update, whatever the state.
            player.inputmap.ConsumBackButton();


            // Exit restores menu dragging and pier talking, places the hero at the pier, rebuilds
            // the town shortcuts and checks advice tips; the method returns true in this case.
            if (b_ExitReturnFromRaidManager || ForceExit)
            {
                MenuPositionHandler.BlockMenuDrag = false;

                b_ExitReturnFromRaidManager = true;
                VikingCharacters.VillagePeople.PierGuy.PierGuy.BlockTalking = false;

                worldcharactermanager.SetNewLocation(MenuState.PierAfterReturnFromBattle_UsedForSettingHeroLocationOnly,
                    player);


                UIComponents.TownUIManager.shortcuts.SetUpShortCutManagerAfterRewards(player);

                ReturnFromRaid.AdviceTip.AdviceTipManager.CheckMessages(player);
            }

            return b_ExitReturnFromRaidManager;

        }

        public void DrawReturnFromRaidManager(SpriteBatch pointspritebatch, Player player)
        {
            // At most one view is drawn, the one matching the current state.
            if(returnfromraidstate== RETURNFROMRAID_STATE.Frame_NewLBPower)
            {
                powerreveal.DrawLB_PowerReveal(pointspritebatch);
            }

            if (returnfromraidstate == RETURNFROMRAID_STATE.newRelic)
            {
                newrelicviewmanager.DrawNewRelicViewManager(pointspritebatch,player);
            }

            if (returnfromraidstate == RETURNFROMRAID_STATE.NewWeapon)
            {
                newweaponmanager.DrawNewWeaponViewManager(pointspritebatch);
            }

            if (returnfromraidstate == RETURNFROMRAID_STATE.HeroXP)
            {
                heroxpviewmanager.DrawHeroXPViewManager(pointspritebatch);
            }

            if (returnfromraidstate == RETURNFROMRAID_STATE.NewHero)
            {
                newheroviewmanager.DrawNewHeroFoundViewManager(pointspritebatch);
            }

            if (returnfromraidstate == RETURNFROMRAID_STATE.NewSeatOrBoatAffordable)
            {
                newseatofBoatAvailableManager.DrawnewSeatOrBoatAvailableManager();
            }

            if (returnfromraidstate == RETURNFROMRAID_STATE.RecruitsLost)
            {
                recruitslostmanager.DrawRecruitsLostOrGainedManager(pointspritebatch);
            }

            if (returnfromraidstate == RETURNFROMRAID_STATE.EventsResults)
            {
                eventresultsmanager.DrawEventResultsManager(pointspritebatch);
            }
        }
    }
}
