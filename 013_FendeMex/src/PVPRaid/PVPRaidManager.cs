/*
 * Drives one PVP raid as a state machine over PVPGameState: army assignment, then opponent
 * picking, then the battle, with the beach environment updated and drawn under every phase. The
 * constructor needs OponentManager.currentoponent already set, since it loads that opponent's
 * inventory as beach loot. UpdatePVPManager tests the states one after another inside a single
 * call. A phase that finishes therefore moves straight into the next phase's setup in the same
 * frame, and each SetUp state builds its phase's manager once before switching to the running
 * state. The battle result is handled once, and the static PVP_AllyTax keeps the share withheld
 * from the last ally-taxed win.
 */
using System;
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using Spring.Comms;
using FendeMex.Annalytics.gpgs;
using FendeMex.Audio;
using FendeMex.BeachBattle;
using FendeMex.BeachBattle.BeachEnvironment;
using FendeMex.BeachBattle.PresetBeachEnvironment;
using FendeMex.BeachBattle.PVPBattleDisplay;
using FendeMex.BeachBattle.PVPBattleDisplay.PVP_LossHandler;
using FendeMex.Economy;
using FendeMex.Game.Tutorial;
using FendeMex.Game.World.Data;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.LootUsage;
using FendeMex.Network;
using FendeMex.Network.PVP_Manager;
using FendeMex.Network.PVP_Manager.PVP_Events.PVPDataHandling;
using FendeMex.PVPRaid.BattleScreen;
using FendeMex.PVPRaid.BattleScreen.NemesisBattle;
using FendeMex.PVPRaid.OpponentPicker;
using FendeMex.PVPRaid.Oponent;
using FendeMex.PVPRaid.PVP_ArmyAssignmentScreen;
using FendeMex.PVPRaid.PVP_ArmyAssignmentScreen.BoatAssignmentDisplay;
using FendeMex.PVPRaid.SignInDisplay;
using FendeMex.TownMenu;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex;
using FendeMex.TownMenu.World;

namespace FendeMex.PVPRaid
{
    class PVPRaidManager
    {
        //  World Data
        private PVPGameState pvpgamestate;
        /// <summary>
        /// Set to 0 after any non-draw result, then to drop count minus the granted share when a
        /// win happens while the player has an ally; a draw leaves it unchanged.
        /// </summary>
        internal static Int32 PVP_AllyTax;
        BattleScreenManager battlescreenmanager;
        BeachEnvironmentManager beachenvironment;

        /// <summary>
        /// Set when the finished battle first requests MenuSetUp, so the fade and next-state
        /// request are issued once even though the battle screen keeps reporting completion on
        /// later frames.
        /// </summary>
        Boolean Exiting;

        BoatArrivalManager boatbattlearrivalmanager;
        OpponentPickerManagee opponentpickermanager;
        PreBattleMenuFlowManager prebattlemenuflow;

        /// <summary>
        /// Built only when a nemesis battle starts, so it stays null in every other battle, and
        /// Draw checks for that.
        /// </summary>
        NemesisBattleManager Nemesisbattlemanager;

        PVP_ArmyAssignmentManager pvpbarmyassignmentmanager;

        //Battle Data
        private bool HasSentResultToServer;

        /// <summary>
        /// Order matters here. The beach environment must exist before its loot is loaded from the
        /// current opponent. The preset check receives the field by ref, so it can replace that
        /// instance before the camera is placed over the ocean. The state starts at
        /// ArmyAssignmentSetUp, so the first update builds the assignment screen.
        /// </summary>
        public PVPRaidManager(Player player)
        {
            this.battlescreenmanager = new BattleScreenManager(player);
            this.prebattlemenuflow = new PreBattleMenuFlowManager();

            this.pvpgamestate = PVPGameState.ArmyAssignmentSetUp;

            this.Exiting = false;

            this.beachenvironment = new BeachEnvironmentManager();

            //Load in loot amount and pvp loot amount
            this.beachenvironment.SetUpLoot(OponentManager.currentoponent.OpponentInventory, player.stats, player);

            CheckForPresetEnvironment.SetUpPresetEnvironment(ref this.beachenvironment, TownName.None);


            PVP_RaidCameraManager.SetCameraForStartOfPVPOnOcean();

            this.boatbattlearrivalmanager = new BoatArrivalManager(player);

            this.HasSentResultToServer = false;

            // Cleared per raid so a relic flag from an earlier round does not carry into this one.
            TrophyCollection.NewRelicWasTakenThisRound = false;

            MusicManager.playsong(SongTitle.RandomBattleMusic, ref Game1.MusicMngr, true, true);
        }

        /// <summary>
        /// Called every frame. hsdata is passed by ref only into the assignment manager's
        /// constructor; the per-frame assignment update receives it by value.
        /// </summary>
        public void UpdatePVPManager(Single DeltaTime, Player player, PersistentNetworkManager persistentnetworkmanager, ref HSData hsdata)
        {
            if (this.pvpgamestate == PVPGameState.ArmyAssignmentSetUp || this.pvpgamestate == PVPGameState.ArmyAssignment)
            {
                if (this.pvpgamestate == PVPGameState.ArmyAssignmentSetUp)
                {
                    this.pvpgamestate = PVPGameState.ArmyAssignment;
                    this.pvpbarmyassignmentmanager = new PVP_ArmyAssignmentManager(player, true, ref hsdata);
                }

                Boolean PressedBack = false;
                Boolean IsComplete_GoToNextPhase = false;

                this.pvpbarmyassignmentmanager.UpdatePVP_ArmyAssignmentManager(player, DeltaTime, hsdata, out PressedBack, out IsComplete_GoToNextPhase);

                // Back starts the fade to the menu with route select forced, but the state stays
                // ArmyAssignment, so the assignment screen keeps updating after the request.
                if (PressedBack == true)
                {
                    Game1.screenfade.BeginFade(true);
                    Game1.nextgamestate = GameState.Menu;
                    MenuManager.ForceBackToRouteSelect = true;
                }

                if (IsComplete_GoToNextPhase == true)
                {
                    // No picker is built here; the block just below sees PickOponentSetUp and
                    // builds it within this same call.
                    this.pvpgamestate = PVPGameState.PickOponentSetUp;
                }
            }

            if (this.pvpgamestate == PVPGameState.PickOponentSetUp || this.pvpgamestate == PVPGameState.PickOponent)
            {
                if (this.pvpgamestate == PVPGameState.PickOponentSetUp)
                {
                    this.pvpgamestate = PVPGameState.PickOponent;
                    this.opponentpickermanager = new OpponentPickerManagee(persistentnetworkmanager, player);
                }

                Boolean PressedBackback;
                Boolean PressedReroll = false;

                // Only one result is acted on per frame: the first out flag wins over the second,
                // which wins over Battle.
                Boolean PressedBattle = this.opponentpickermanager.UpdateOpponentPickerManager(player, DeltaTime, persistentnetworkmanager, out PressedBackback, out PressedReroll);

                // The picker's first out is GoBackDueToError: an opponent that failed to load
                // re-enters PickOponentSetUp, building a fresh picker to choose again.
                if (PressedBackback == true)
                {
                    this.pvpgamestate = PVPGameState.PickOponentSetUp;
                }
                else if (PressedReroll == true)
                {
                    // The second is GoBackToArmySelect, set by the picker's Back button: back to
                    // army assignment, building a new assignment screen.
                    this.pvpgamestate = PVPGameState.ArmyAssignmentSetUp;
                }
                else if (PressedBattle == true)
                {
                    this.pvpgamestate = PVPGameState.ShowingBattleSetUp;

                    Gpgs_Battle.StartedAPVPBattle(OponentManager.IsBattlingFriend, player);

                    // Counted when the battle is chosen, before any outcome, so draws and losses
                    // are included.
                    player.stats.PVPBattlesTotal++;

                }
            }

            if (this.pvpgamestate == PVPGameState.ShowingBattleSetUp)
            {
                Boolean HasUID;
                if (OponentManager.currentoponent.CheckForIsThisANemesisBattle(player.socialData.GetThisUID(SocialType.Facebook, out HasUID)) == true)
                {

                }
            }

            if (this.pvpgamestate == PVPGameState.ShowingBattle || this.pvpgamestate == PVPGameState.ShowingBattleSetUp)
            {

                if (this.battlescreenmanager.IsNemesisBattle == true)
                {
                    this.Nemesisbattlemanager.UpdateNemesisBattleManager(DeltaTime, this.battlescreenmanager.armyboatandbattlemanager, beachenvironment, player);
                }


                // This runs on the first battle frame only. The player's army is validated against
                // the seats built on the most recently selected boat and that boat type's maximum,
                // then the boat is activated and the battle started. IsNemesisBattle is checked
                // only after StartBattle, and in that case the nemesis manager and ticket timing
                // are set up.
                if (this.pvpgamestate == PVPGameState.ShowingBattleSetUp)
                {
                    PlayerBoatData boatdata = player.boatdatamanager.GetMostRecentlySelectedBoatData();

                    player.playerarmy.FullyVallidatePVPArmyForPlayer(player, boatdata.SeatsBuilt, BoatCosts.GetMaximumSeatsForThisBoat(boatdata.ThisBoatType));

                    BeachBattle.BattleSimulator.Army playerarmy = OponentManager.currentoponent.GetPVPArmy();

                    this.battlescreenmanager.PlayerCompletedCharacterSelect_ActivateBoatNow(player);


                    this.battlescreenmanager.StartBattle(player);


                    if (this.battlescreenmanager.IsNemesisBattle == true)
                    {
                        player.pvp_ticketsystem.PVPBattleStarted_SetTime(false, true, false, player, true);

                        this.Nemesisbattlemanager = new NemesisBattleManager(player);

                        PVPLossHandling.HandleNemesis(player);

                    }

                    this.pvpgamestate = PVPGameState.ShowingBattle;

                }

                Boolean StartDetonationOfGeneratedPVPLootForThisAttack;
                // The battle screen reports completion through its return value and, separately,
                // when the generated loot should start detonating on the beach.
                Boolean IsComplete = this.battlescreenmanager.UpdatebattleScreenManager(DeltaTime,player, out StartDetonationOfGeneratedPVPLootForThisAttack);

                // BattleWasCompleted can stay true for many frames; HasSentResultToServer limits
                // the upload and loot grant to the first of them.
                if ((this.battlescreenmanager.armyboatandbattlemanager.BattleWasCompleted == true) && (this.HasSentResultToServer == false))
                {
                    PVP_INVENTORYORDER servertoip_inv_order;
                    PVP_INVENTORYORDER gachagenorder = PVP_SeralizationHandler.GetGachaGenToInventoryOrder(this.battlescreenmanager.armyboatandbattlemanager.gachagen, out servertoip_inv_order);

                    Int32 ExtraValue = 0;

                    if (FlagSettings.UseServerBattleCounterCleanUp == true)
                    {
                        if (OponentManager.currentoponent.ExtraValuesForServerScrewUpsWhereValueIsUnderZeroForBattleCount != null)
                        {
                            // The extra value is read from the opponent's array, indexed by the
                            // numeric value of the server-to-inventory order. It is used only when
                            // the cleanup flag is on and the array exists; otherwise 0 is sent.
                            ExtraValue = OponentManager.currentoponent.ExtraValuesForServerScrewUpsWhereValueIsUnderZeroForBattleCount[(Int32)servertoip_inv_order];
                        }
                    }




                    // Wins and losses go to the server; a draw is recorded only locally and grants
                    // no loot.
                    if (this.battlescreenmanager.armyboatandbattlemanager.WasADraw == false)
                    {
                        PVP_AllyTax = 0;

                        persistentnetworkmanager.networkpvpManager.UpdloadVictory_OrLoss(OponentManager.currentoponent.Viking_UID, servertoip_inv_order, this.battlescreenmanager.armyboatandbattlemanager.PlayerWonBattle, player.socialData.GetMainDisplayName(), player, this.battlescreenmanager.armyboatandbattlemanager.gachagen.PVPDropCount, ExtraValue);

                        if (this.battlescreenmanager.armyboatandbattlemanager.PlayerWonBattle == true)
                        {


                            // The full drop count is granted unless the player has an ally.
                            Int32 Percentact = battlescreenmanager.armyboatandbattlemanager.gachagen.PVPDropCount;

                            if (player.playerpvpinfo.HasAlly == true)
                            {
                                // The share kept is 1 minus Game1.PVP_AllyRed, rounded up.
                                // Example: with PVP_AllyRed 0.25 and a drop count of 10, NewGuy is
                                // 0.75, Percentact is Ceiling(7.5) = 8 and PVP_AllyTax is 2. A
                                // negative PVP_AllyRed would push NewGuy above 1, and that case is
                                // replaced by 0.3.
                                Single NewGuy = 1f - Game1.PVP_AllyRed;

                                if (NewGuy > 1f)
                                {
                                    NewGuy = 0.3f;
                                }

                                Percentact = (Int32)Math.Ceiling(Percentact * NewGuy);

                                PVP_AllyTax = this.battlescreenmanager.armyboatandbattlemanager.gachagen.PVPDropCount - Percentact;
                            }


                            // The pvpdrop is mapped to a loot type, and only the share computed
                            // above is given.
                            player.inventory.GiveLootToPlayer(LootTypes.GetPVPDropToLootType(this.battlescreenmanager.armyboatandbattlemanager.gachagen.pvpdrop), Percentact, player.pvp_ticketsystem, PCSource.Soft_PVP_Battle);

                        }

                    }
                    else
                    {
                        player.playerpvpinfo.AddLocalBattleResult(OponentManager.currentoponent.Viking_UID, false, true, false, OponentManager.currentoponent.DisplayName);
                    }

                    this.HasSentResultToServer = true;
                }

                if (StartDetonationOfGeneratedPVPLootForThisAttack == true)
                {
                    // Detonation uses the same pvpdrop that the loot grant used.
                    this.beachenvironment.lootvaultmanager.StartDetonationNow(this.battlescreenmanager.armyboatandbattlemanager.gachagen.pvpdrop, DeltaTime);
                }

                
                if (IsComplete == true)
                {
                    if (Exiting == false)
                    {
                        Game1.nextgamestate = GameState.MenuSetUp;

                        Exiting = true;

                        Game1.screenfade.BeginFade(true);
                    }
                }

            }
            else
            {
                // Outside the battle states, the boat still updates while it is active.
                if (this.battlescreenmanager.BoatIsActive == true)
                {
                    this.battlescreenmanager.armyboatandbattlemanager.UpdateArmyBoatAndBattleManager(DeltaTime);
                }
            }

            // Runs last and in every state, after any state change made above.
            this.beachenvironment.UpdateBeachEnvironmentManager(DeltaTime, player);
        }

        /// <summary>
        /// Draws the beach first, then the current phase's screen, then the battle screen, with the
        /// nemesis pre-draw before the battle screen and its main draw after it. The picker and
        /// assignment screens draw only in their running states, not their SetUp states, whose
        /// managers may not exist yet.
        /// </summary>
        public void DrawPVPManager(SpriteBatch pointspritebatch)
        {
            this.beachenvironment.DrawBeachEnvironmentManager(pointspritebatch, false);

            if (this.pvpgamestate == PVPGameState.PickOponent)
            {
                this.opponentpickermanager.DrawOpponentPickerManagee(pointspritebatch);
            }

            if (this.pvpgamestate == PVPGameState.ArmyAssignment)
            {
                this.pvpbarmyassignmentmanager.DrawPVP_ArmyAssignmentManager(pointspritebatch);
            }

            if (this.battlescreenmanager.IsNemesisBattle == true)
            {
                if (this.Nemesisbattlemanager != null)
                {
                    this.Nemesisbattlemanager.PreDrawNemesisBattleManager(pointspritebatch);
                }
            }

            

            this.battlescreenmanager.DrawbattleScreenManager(pointspritebatch);

            if (this.battlescreenmanager.IsNemesisBattle == true)
            {
                if (this.Nemesisbattlemanager != null)
                {
                    this.Nemesisbattlemanager.DrawNemesisBattleManager(pointspritebatch);
                }
            }
        }
    }
}
