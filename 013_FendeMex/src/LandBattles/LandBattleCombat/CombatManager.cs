/*
 * Runs one land battle stage for the player and enemy sides, and keeps the army controllers, HUD,
 * health bars, special attacks and battle simulation in step. The usual order is StartNewRun, then
 * DoNewSquad to build both attacking groups. Once the HUD signals the fight, TryToStartBattle
 * starts both groups. Each frame UpdateBattleIfFighting then removes dead units until both sides
 * are marked complete; the HUD exits and BattleComplete is sent to the special attack manager. The
 * special attack manager is created only by a Stage 0 StartNewRun, and DoNewSquad, ChainComplet
 * and BattleComplete use it without a null check, so such a run must come first.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using FendeMex.Audio;
using FendeMex.BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle;
using FendeMex.Economy;
using FendeMex.Game;
using FendeMex.Game.GameBoat.BoatArmy;
using FendeMex.Game.GameBoat.BoatArmy.Behavior;
using FendeMex.Game.PlayerProjectileSystem;
using FendeMex.LandBattles.ArmyAndHud;
using FendeMex.LandBattles.BattleBar;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.LandBattles.LandBattleTutorials;
using FendeMex.LandBattles.RevisedBattleController;
using FendeMex.LandBattles.SpecialAttack;
using FendeMex.LandBattles.VsHUD;
using FendeMex.LandBattles.igc;
using FendeMex.TownMenu.RoutePicker;
using BattleBarIcons = FendeMex.LandBattles.BattleBar.BattleBarIcons;

namespace FendeMex.LandBattles.LandBattleCombat
{
    internal class CombatManager
    {
        /// <summary>
        /// Set false only in the constructor, so the game over song and sound play at most once for
        /// each CombatManager.
        /// </summary>
        private bool GameOverHasBeenPlayed;
        private AttackingGroupController playerAttackingGroupController;

        /// <summary>
        /// When set, the next Stage 0 run rebuilds the player army holder and then clears this
        /// flag.
        /// </summary>
        internal static bool PurchasedAnUpgradeInTheSuegeTower_ResetArmy = false; 
        private AttackingGroupController enemyAttackingGroupController;

        private PlayerArmyController playerarmycontroller;

        private EnemyArmyManager enemyarmy;

        private int SquadIndex;

        private landbattlevsHudManager vsHud;

        public PlayerArmyHolder playerarmyholder;

        private ProjectileManager Playerprojectilemanager;

        private List<FallFromBoatController> fallfromboatcontrollers;

        private LB_HealthBars lbhealthbarmanager;

        /// <summary>
        /// Running after construction or a new stage, Running_ExcludesRunBeforeFirstBattle after
        /// ResumeRun, and Fighting once a fight starts. Only Fighting lets the battle simulation
        /// run.
        /// </summary>
        private COMBATSTATE combatstate;

        /// <summary>
        /// When both this flag and EnemySideBattleComplete are true, the HUD is told that the
        /// battle is over.
        /// </summary>
        private bool PlayerSideBattleComplete;

        private bool EnemySideBattleComplete;

        private RevisedBattleHandler revisedbattlehandler;

        public SpecialAttackManager specialattackmanager;

        public CombatManager(Player player)
        {
            GameOverHasBeenPlayed = false;
            lbhealthbarmanager = new LB_HealthBars();
            BattleBarIcons.CurrentBattleIconStatus.Reset();
            combatstate = COMBATSTATE.Running;
            playerarmycontroller = new PlayerArmyController(player);
            enemyarmy = new EnemyArmyManager();
            vsHud = new landbattlevsHudManager();
            playerarmyholder = new PlayerArmyHolder(player);
            Playerprojectilemanager = new ProjectileManager(player);
            fallfromboatcontrollers = new List<FallFromBoatController>();
            revisedbattlehandler = new RevisedBattleHandler();
        }

        /// <summary>
        /// Stage 0 begins a fresh level. It creates the special attack manager and a new player
        /// army controller and records the starting army size, for example 10 normal vikings plus 2
        /// heroes gives 12. Later stages keep the player army but reset the completion flags, the
        /// enemy army, the state and the falling-unit list. Both paths then start the player army
        /// running.
        /// </summary>
        public void StartNewRun(int Stage, Player player)
        {
            vsHud.StartedWave(Stage);
            if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattle_FirstPlay_GiveBigArmy)
            {
                TutorialForcedItems.SpecialFlagForTutorial_LandBattle_BlockChains = true;
            }
            else
            {
                TutorialForcedItems.SpecialFlagForTutorial_LandBattle_BlockChains = false;
            }
            if (Stage == 0)
            {
                if(PurchasedAnUpgradeInTheSuegeTower_ResetArmy)
                {
                    playerarmyholder = new PlayerArmyHolder(player);
                    PurchasedAnUpgradeInTheSuegeTower_ResetArmy = false;
                }
                specialattackmanager = new SpecialAttackManager(player);
                specialattackmanager.StartGame();
                playerarmycontroller = new PlayerArmyController(player);
                RaidCharacterManager.ArmyUnitsAtStartOfBattle = playerarmycontroller.NormalVikingsInPlayerArmy;
                RaidCharacterManager.VikingHeroesInLandBattle = player.herostatusinfo.HeroesForLandBattles.Count;
                RaidCharacterManager.EntrieLandBattleArmySizeForPlayer_RunningCount = playerarmycontroller.NormalVikingsInPlayerArmy + player.herostatusinfo.HeroesForLandBattles.Count;
            }
            else
            {
                PlayerSideBattleComplete = false;
                EnemySideBattleComplete = false;
                playerarmycontroller.StartnewStageInExistingLevel();
                enemyarmy = new EnemyArmyManager();
                combatstate = COMBATSTATE.Running;
                fallfromboatcontrollers = new List<FallFromBoatController>();
            }
            playerarmycontroller.StartRun(false);
        }

        public void ResumeRun(bool WaveIsComplete)
        {
            playerarmycontroller.ResumeRun(WaveIsComplete);
            PlayerSideBattleComplete = false;
            EnemySideBattleComplete = false;
            combatstate = COMBATSTATE.Running_ExcludesRunBeforeFirstBattle;
        }

        public void AddNewVikingToArmyFromSpecial()
        {
        }

        /// <summary>
        /// Builds the enemy squad and two mirrored attacking groups. Each group gets its own units
        /// as attackers, the other side's units as targets, and the HUD counter for the opponent's
        /// remaining units.
        /// </summary>
        public void DoNewSquad(Player player)
        {
            enemyarmy.MakeNewEnemy(player);
            playerarmycontroller.VallidateUnitCount(playerAttackingGroupController, playerarmyholder);
            vsHud.StartNewBattle(player, playerarmyholder, enemyarmy, lbhealthbarmanager, revisedbattlehandler, specialattackmanager);
            // The squad index is 0 unless this is the final squad of the final sub-level. There it
            // is 5 when the current town has never been taken and 2 otherwise.
            int squadIndex = 0;
            if (LandBattleLocationManager.IsFinalSquadInFanalSubLevel)
            {
                if (player.trophy_andworldprogress.trophiesandprogress_FullWave[RouteSelectionManager.CurrentWave].relicstatuses[RouteSelectionManager.GetIndexForTown()].ThisTownStatus == TOWNSTATUS.NeverTaken)
                {
                    squadIndex = 5;
                }
                else
                {
                    squadIndex = 2;
                }
            }
            playerAttackingGroupController = new AttackingGroupController(playerarmycontroller.Playerarmy.MobGuys, enemyarmy.mobcontroller.MobGuys, vsHud.EnemyUnitsRemaining, LandBattleLocationManager.IsFinalSquadInFanalSubLevel, squadIndex);
            // Player weapons come from the equipped weapon indexes, and enemy weapons come from
            // the squad itself.
            playerAttackingGroupController.PopulateWeaponList(player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes);
            enemyAttackingGroupController = new AttackingGroupController(enemyarmy.mobcontroller.MobGuys, playerarmycontroller.Playerarmy.MobGuys, vsHud.PlayerUnitsRemaining, LandBattleLocationManager.IsFinalSquadInFanalSubLevel, squadIndex);
            enemyAttackingGroupController.PopulateWeaponList(enemyarmy.WeaponsHeldByThisSquad);
            specialattackmanager.PlayerArmySetUp(playerAttackingGroupController);
        }

        public void ChainComplet()
        {
            specialattackmanager.ChainComplete();
        }

        /// <summary>
        /// Both attacking groups are created in DoNewSquad, so calling this earlier would use null
        /// controllers.
        /// </summary>
        public void StartBattleNow_HasToBeCalledAfterDoNewSquad()
        {
            playerAttackingGroupController.StartAttack();
            enemyAttackingGroupController.StartAttack();
            specialattackmanager.ArmiesStartedFiringNow();
        }

        /// <summary>
        /// The order matters. The player army update produces the bar activation flags that the
        /// health bars use in the same frame. The HUD is skipped while an in-game cutscene is
        /// active, and then neither a fight start nor a run restart can be signalled. The battle
        /// itself is blocked while the tutorial forbids firing. When the HUD reports that it has
        /// fully exited, the battle is closed with the count of living player characters.
        /// </summary>
        public void UpdateCombatManager(float DeltaTime, ref bool IsRunning_NotAttacking, out bool ActivateBarNow, out bool DeactivateBarNow, Player player, out bool StartRunningAgainNow)
        {
            playerarmycontroller.UpdatePlayerArmyController(DeltaTime, out ActivateBarNow, out DeactivateBarNow);
            lbhealthbarmanager.UpdateLB_HealthBars(DeltaTime, ActivateBarNow, DeactivateBarNow);
            enemyarmy.UpdateEnemyArmyManager(DeltaTime, player);
            bool StartFightNow = false;
            if (!IGCManager.IGC_IsActive)
            {
                UpdateHUD(DeltaTime, player, out StartFightNow, out StartRunningAgainNow);
            } else
            {
                StartFightNow = false;
                StartRunningAgainNow = false;
            }
            if (TryToStartBattle(StartFightNow))
            {
            }
            if (!landBattkleTutorialManager.BlockFiringProjectiles_AndDoNotStartBattle)
            {
                UpdateBattleIfFighting(DeltaTime, revisedbattlehandler);
            }
            if (specialattackmanager != null)
            {
                specialattackmanager.UpdateSpecialAttackManager(DeltaTime, player, vsHud.battlehistoryholder, combatstate, playerAttackingGroupController);
            }
            if (StartRunningAgainNow)
            {
                BattleComplete(vsHud.battlehistoryholder, playerarmycontroller.GetNumberOfAliveCharacters());
            }
        }
        public void BattleComplete(LandBattleHistoryContainer_ForSpecials battlehistoryholder, int NumberOfCharactersAliveAtEnd)
        {
            specialattackmanager.BattleComplete(battlehistoryholder, playerarmyholder, NumberOfCharactersAliveAtEnd, lbhealthbarmanager);
        }
        /// <summary>
        /// The HUD receives whether both sides are complete. Its game over output is not used.
        /// Because &amp;&amp; short-circuits, SetGameOver is evaluated only after the HUD has fully
        /// exited, and its result changes nothing here.
        /// </summary>
        private void UpdateHUD(float DeltaTime, Player player, out bool StartFightNow, out bool HUDHasFullyExited_StartNextBattlePhaseOrExit)
        {
            vsHud.UpdatelandbattleHUDManager(DeltaTime, player, out StartFightNow, PlayerSideBattleComplete && EnemySideBattleComplete, out bool GameOverNow, out HUDHasFullyExited_StartNextBattlePhaseOrExit);
            if (HUDHasFullyExited_StartNextBattlePhaseOrExit && LandBattleLocationManager.SetGameOver())
            {
            }
        }

        /// <summary>
        /// Returns true only on the frame the fight starts. It clears both completion flags before
        /// the groups begin attacking.
        /// </summary>
        private bool TryToStartBattle(bool StartFightNow)
        {
            bool result = false;
            if (StartFightNow)
            {
                PlayerSideBattleComplete = false;
                EnemySideBattleComplete = false;
                StartBattleNow_HasToBeCalledAfterDoNewSquad();
                combatstate = COMBATSTATE.Fighting;
                lbhealthbarmanager.StartFiring();
                result = true;
            }
            return result;
        }
        /// <summary>
        /// One of two simulators is chosen by a flag. The newer handler reports deaths for both
        /// sides and whether the battle has ended; an end marks both sides complete. The older path
        /// updates each group separately, and only its results set PlayerDied and EnemiesDied.
        /// Every unit that died this frame is deactivated, so the mob draw skips it, greyed to half
        /// brightness and given a falling animation.
        /// </summary>
        private void UpdateBattleIfFighting(float DeltaTime, RevisedBattleHandler revisedbattlehandler)
        {
            if (combatstate == COMBATSTATE.Fighting)
            {
                List<Character> UnitsThatDied_Player;
                List<Character> UnitsThatDied_Enemies;
                bool PlayerDied = false;
                bool EnemiesDied = false;
                if (FlagSettings.UseNewLandBattleSimulator)
                {
                    int bralwatk = 0;
                    int bralwdef = 0;
                    bool BatleHasEnded = revisedbattlehandler.UpdateBattle(playerAttackingGroupController, enemyAttackingGroupController, DeltaTime, out UnitsThatDied_Player, out UnitsThatDied_Enemies, out bralwatk, out bralwdef, SpecialAttackManager.SpecialAttackIsActive, fallfromboatcontrollers);
                    // Health bars get the death counts and each army's dead state, and the HUD
                    // troop count is reduced by side, with true meaning the enemy side.
                    lbhealthbarmanager.DoDamage(UnitsThatDied_Player.Count, UnitsThatDied_Enemies.Count, revisedbattlehandler.PlayerArmyIsDead, revisedbattlehandler.EnemyArmyIsDead);
                    if (UnitsThatDied_Player.Count > 0)
                    {
                        vsHud.ReduceTroopCount(UnitsThatDied_Player.Count, false);
                    }
                    if (UnitsThatDied_Enemies.Count > 0)
                    {
                        vsHud.ReduceTroopCount(UnitsThatDied_Enemies.Count, true);
                    }
                    if (BatleHasEnded)
                    {
                        // The game over song and sound play only when the player's army is the one
                        // that died.
                        if (revisedbattlehandler.PlayerArmyIsDead && GameOverHasBeenPlayed == false)
                        {
                            lbhealthbarmanager.SetPlayerDead();
                            GameOverHasBeenPlayed = true;
                            MusicManager.playsong(SongTitle.GameOver, ref Game1.MusicMngr, true, false);
                            SoundEffectsManager.PlaySpecificSound(SoundEffectType.MissBoatBar);
                        }
                        PlayerSideBattleComplete = true;
                        EnemySideBattleComplete = true;
                    }
                }
                else
                {
                    PlayerDied = playerAttackingGroupController.UpdateAttackingGroupController(DeltaTime, out UnitsThatDied_Player, false, false, false, null);
                    if (UnitsThatDied_Player.Count > 0)
                    {
                        vsHud.ReduceTroopCount(UnitsThatDied_Player.Count, false);
                    }
                    // Only the enemy group receives the squad's extra data; the player group gets
                    // null.
                    EnemiesDied = enemyAttackingGroupController.UpdateAttackingGroupController(DeltaTime, out UnitsThatDied_Enemies, true, false, false, enemyarmy.landbattleenemyExtras);
                    if (UnitsThatDied_Enemies.Count > 0)
                    {
                        vsHud.ReduceTroopCount(UnitsThatDied_Enemies.Count, true);
                    }

                }
                if (PlayerDied)
                {
                    PlayerSideBattleComplete = true;
                }
                if (EnemiesDied)
                {
                    EnemySideBattleComplete = true;
                }

                foreach (Character item in UnitsThatDied_Player)
                {
                    FallFromBoatController fallFromBoatController = new FallFromBoatController(item, 60f);
                    fallFromBoatController.START_TRAIL_COLOR = Microsoft.Xna.Framework.Color.OrangeRed;
                    fallFromBoatController.FallOffBoat();
                    fallfromboatcontrollers.Add(fallFromBoatController);
                    item.bActive = false;
                    item.SetAllColours(0.5f, 0.5f, 0.5f);
                    // Player units wider or taller than 40 pixels also get an alpha change that
                    // the enemy units do not.
                    if (item.DrawRect.Width > 40 || item.DrawRect.Height > 40)
                    {
                        item.SetAlpha(true, 0.6f, 1f, 0f);
                    }
                }
                foreach (Character item2 in UnitsThatDied_Enemies)
                {

                    FallFromBoatController fallFromBoatController = new FallFromBoatController(item2, 60f);
                    fallFromBoatController.START_TRAIL_COLOR = Microsoft.Xna.Framework.Color.OrangeRed;
                    fallFromBoatController.FallOffBoat();
                    fallfromboatcontrollers.Add(fallFromBoatController);
                    item2.bActive = false;
                    item2.SetAllColours(0.5f, 0.5f, 0.5f);
                }
            }
            // Falling units keep updating outside the Fighting state, so their animations finish
            // after the battle ends. The list is emptied only when a later stage starts.
            for (int i = 0; i < fallfromboatcontrollers.Count; i++)
            {
                fallfromboatcontrollers[i].UpdateFallFromBoatController(DeltaTime);
            }
        }

        /// <summary>
        /// Draws in layers, from back to front. The special attack background comes first, then the
        /// enemy and player armies, the health bars and the HUD. The attacking groups follow,
        /// hidden while a special attack runs, then the falling units, and the special attack
        /// foreground last.
        /// </summary>
        public void DrawCombatManager(SpriteBatch pointspritebatch)
        {
            if (specialattackmanager != null)
            {
                specialattackmanager.DrawSpecialAttackManagerBehindCharacters(pointspritebatch);
            }
            enemyarmy.DrawEnemyArmyManager(pointspritebatch);
            playerarmycontroller.DrawPlayerArmyController(pointspritebatch);
            lbhealthbarmanager.DrawHealthBars(pointspritebatch);
            vsHud.DrawlandbattlevsHudManager(pointspritebatch);
            if (playerAttackingGroupController != null && SpecialAttackManager.SpecialAttackIsActive == false)
            {
                playerAttackingGroupController.DrawAttackingGroupController(pointspritebatch);
            }
            if (enemyAttackingGroupController != null && SpecialAttackManager.SpecialAttackIsActive == false)
            {
                enemyAttackingGroupController.DrawAttackingGroupController(pointspritebatch);
            }
            for (int i = 0; i < fallfromboatcontrollers.Count; i++)
            {
                fallfromboatcontrollers[i].DrawTrailAndCharacter(pointspritebatch, AssetContainer.CreepSheet);
            }
            if (specialattackmanager != null)
            {
                specialattackmanager.DrawSpecialAttackManager(pointspritebatch);
            }
        }
    }
}
