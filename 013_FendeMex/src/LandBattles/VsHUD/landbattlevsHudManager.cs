/*
 * Runs the versus HUD for a land battle. StartNewBattle settles the whole fight at once, either
 * through the specials history container or, when FlagSettings blocks it, through the simulator
 * directly. It then passes the outcome to the battle handler, health bars, raid unit count and
 * attack HUD, and creates a boss logo for the final squad. Each frame, the update method drives
 * the HUD, wave display, squad icons and boss logo, and the draw method renders them, shifting the
 * HUD and squad icons by the special-attack lerp. StartedWave and StartNewBattle must run before
 * an update that completes a fight.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.Gashapon.GashaponCalculator;
using FendeMex.LandBattles.ArmyAndHud;
using FendeMex.LandBattles.igc;
using FendeMex.LandBattles.LandBattleCombat;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using GashaponCalculator = FendeMex.Gashapon.GashaponCalculator;

namespace FendeMex.LandBattles.VsHUD
{
    class landbattlevsHudManager
    {
          LandBattles.ArmyAndHud.BossLogo bosslogo;
        BeachBattle.PVPBattleDisplay.AttackHUD.AttackHUDManager hudmanager;
        BeachBattle.BattleSimulator.BattleSimulatorManager battlesimulator;
        public int PlayerUnitsRemaining, EnemyUnitsRemaining;
        public bool WasDraw;
        /// <summary>
        /// Static so other code can read the last outcome; it starts true and is overwritten by
        /// each StartNewBattle.
        /// </summary>
        internal static bool WasVictory;
        Gashapon.GashaponCalculator.GachaGen gachagen;
        LandBattles.ArmyAndHud.WaveDisplay wavedisplay;
        LandBattles.ArmyAndHud.EnemySubSquads enemysquaddisplay;

        bool StartedBossMusic;
        public LandBattles.ArmyAndHud.LandBattleHistoryContainer_ForSpecials battlehistoryholder;
        public bool PlayerShouldLoseGame_SetOnLoss_ButUnsetOnSPecial;
        public landbattlevsHudManager()
        {
           
            WasVictory = true;
            wavedisplay = new LandBattles.ArmyAndHud.WaveDisplay();
            gachagen = new GachaGen();
        }
        public void StartedWave(int Stage)
        {
            wavedisplay.StartedWave(Stage);
            // A new icon set is made per wave, sized from the stage's squad count at this moment;
            // it must exist before any fight completes.
            enemysquaddisplay = new LandBattles.ArmyAndHud.EnemySubSquads();
        }
        public void StartNewBattle(Player player,
            PlayerArmyHolder playerarmyholder,
            EnemyArmyManager enemyarmy,
            LB_HealthBars lbhealthbarmanager, 
            RevisedBattleController.RevisedBattleHandler revisedbattlehandler 
            , SpecialAttack.SpecialAttackManager specialattackmanager )  
        {
            battlesimulator = new BattleSimulatorManager();
            battlehistoryholder = new ArmyAndHud.LandBattleHistoryContainer_ForSpecials();

            PlayerUnitsRemaining = playerarmyholder.CurrentPlayerLandBattleArmy.LANDBATTLE_TotalUnits_IncludingHeroes;
            EnemyUnitsRemaining = 0;
            WasDraw = false;
            StartedBossMusic = false;

           // Runs before either simulation path, both of which read
           // CurrentPlayerLandBattleArmyWithBuffs.
           playerarmyholder.SetBuffArmy(player);

           float PlayerArmyAsPercent, EnemyArmyAsPercent;
           // The history container path also snapshots both armies so specials can adjust the
           // outcome; the other path calls the simulator directly and leaves the container without
           // a battle.
           if (!FlagSettings.BlockNewLandBattleModifierBubbles)
           {
               battlehistoryholder.StartNeBattle();
               WasVictory = battlehistoryholder.DoBattle(
                    LandBattleLocationManager.LandBattleLocation,
                    playerarmyholder.CurrentPlayerLandBattleArmyWithBuffs,
                    out WasDraw,
                    out PlayerUnitsRemaining,
                    out EnemyUnitsRemaining,
                    enemyarmy.EnemySquadArmy,
                    out PlayerArmyAsPercent,
                    out EnemyArmyAsPercent,
                    playerarmyholder);
           }
           else
           {
               WasVictory = battlesimulator.DoBattle(
                    LandBattleLocationManager.LandBattleLocation,
                    playerarmyholder.CurrentPlayerLandBattleArmyWithBuffs,
                    out WasDraw,
                    out PlayerUnitsRemaining,
                    out EnemyUnitsRemaining,
                    enemyarmy.EnemySquadArmy,
                    out PlayerArmyAsPercent,
                    out EnemyArmyAsPercent,
                   true);
           }

            // The handler gets the simulated survivors and the buffed player and enemy starting
            // totals.
            revisedbattlehandler.SetUpBattle(PlayerUnitsRemaining, EnemyUnitsRemaining, 
                playerarmyholder.CurrentPlayerLandBattleArmyWithBuffs.LANDBATTLE_TotalUnits_IncludingHeroes, enemyarmy.EnemySquadArmy.LANDBATTLE_TotalUnits_IncludingHeroes);

            lbhealthbarmanager.StartBattle(
                playerarmyholder.CurrentPlayerLandBattleArmy_AtStartOfGame.PVP_PrimaryUnit,
                playerarmyholder.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit,

                EnemyArmyAsPercent,
                PlayerArmyAsPercent,
                revisedbattlehandler.EnemiesKilledCounter,
                revisedbattlehandler.PlayersKilledCounter,
                playerarmyholder.playerarmysizeatStartOfGame_Plus_newRecruits,
              enemyarmy.EnemySquadArmy.LANDBATTLE_TotalUnits_IncludingHeroes
                );

            // A draw is reported as a loss with no survivors. The health bars above already
            // received the simulated percentages; only the calls below see the zeroed values.
            if (WasDraw)
            {
                WasDraw = false;
                WasVictory = false;
                PlayerArmyAsPercent = 0f;
                PlayerUnitsRemaining = 0;
            }

            if (WasVictory == false)
            {
                // A loss flags the game as lost and zeroes the raid unit count.
                LandBattleLocationManager.PlayerLostGame = true;
                Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAlive = 0;
               
            }
            else 
            {

                // A win keeps at least one survivor, and VikingHeroesInLandBattle is subtracted
                // with the result clamped at 0. Example: 5 survivors with 2 heroes gives 3.
                if (PlayerUnitsRemaining == 0)
                {
                    PlayerUnitsRemaining = 1;
                }
                Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAlive =  PlayerUnitsRemaining - Game.GameBoat.BoatArmy.RaidCharacterManager.VikingHeroesInLandBattle;

                if (Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAlive < 0)
                {
                    Game.GameBoat.BoatArmy.RaidCharacterManager.ArmyUnitsAlive = 0;
                }
            }

            // Holds only the stats where the buffed army beats the base army, leaving the others
            // as constructed; the HUD marks a stat as buffed when its entry is above 0. Example:
            // base attack 40 and buffed 55 stores 55.
            BeachBattle.BattleSimulator.Army armyforbuffs = new BeachBattle.BattleSimulator.Army();
            armyforbuffs.PVP_PrimaryUnit = new BeachBattle.BattleSimulator.GenericAttackUnit();
            if (playerarmyholder.CurrentPlayerLandBattleArmyWithBuffs.PVP_PrimaryUnit.AttackDmg > playerarmyholder.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit.AttackDmg)
            {
                armyforbuffs.PVP_PrimaryUnit.AttackDmg = playerarmyholder.CurrentPlayerLandBattleArmyWithBuffs.PVP_PrimaryUnit.AttackDmg;
            }
            if (playerarmyholder.CurrentPlayerLandBattleArmyWithBuffs.PVP_PrimaryUnit.Evade > playerarmyholder.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit.Evade)
            {
                armyforbuffs.PVP_PrimaryUnit.Evade = playerarmyholder.CurrentPlayerLandBattleArmyWithBuffs.PVP_PrimaryUnit.Evade;
            }
            if (playerarmyholder.CurrentPlayerLandBattleArmyWithBuffs.PVP_PrimaryUnit.Critical > playerarmyholder.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit.Critical)
            {
                armyforbuffs.PVP_PrimaryUnit.Critical = playerarmyholder.CurrentPlayerLandBattleArmyWithBuffs.PVP_PrimaryUnit.Critical;
            }

            hudmanager = new BeachBattle.PVPBattleDisplay.AttackHUD.AttackHUDManager(
                player,
                 true,
                 playerarmyholder.CurrentPlayerLandBattleArmy,
                 enemyarmy.EnemySquadArmy,
                 armyforbuffs);
            hudmanager.OverridePlayerArmyText(playerarmyholder.CurrentPlayerLandBattleArmyWithBuffs.PVP_PrimaryUnit,
                armyforbuffs.PVP_PrimaryUnit.AttackDmg > 0f,
                armyforbuffs.PVP_PrimaryUnit.Critical > 0f,
                armyforbuffs.PVP_PrimaryUnit.Evade > 0f,
                playerarmyholder.CurrentPlayerLandBattleArmy.PVP_PrimaryUnit
                );

            // Uses the values after the draw override, so a draw marks characters as if no one
            // survived.
            playerarmyholder.SetCharactersForDeath_UsingBattlePercent(
                PlayerArmyAsPercent,
                PlayerUnitsRemaining,
                player);
            // The boss logo is created only when this is the final squad of the final sub-level.
            if (LandBattleLocationManager.IsFinalSquadInFanalSubLevel)
            {
                bosslogo = new LandBattles.ArmyAndHud.BossLogo();
            }
        }


        public void ReduceTroopCount(int NumberToRecuce, bool ReducePlayerCount)
        {
            // Forwards to the HUD created in StartNewBattle, so it must follow that call.
            hudmanager.ReduceTroopCount(NumberToRecuce, ReducePlayerCount);
        }
        public void UpdatelandbattleHUDManager(float DeltaTime, Player player,
            out bool StartFightNow,
            bool FightComplete,
            out bool FullyExitNow,
            out bool StartDetonatingLootNow)
           
        {
          
            StartFightNow = false;
            FullyExitNow = false;
            StartDetonatingLootNow = false;

            // hudmanager is null until the first StartNewBattle, so an earlier update skips the
            // HUD and leaves the out values false.
            if (hudmanager != null)
            {
                hudmanager.UpdateAttackHUDManager(
                   DeltaTime,
                   out StartFightNow,
                   FightComplete,
                   WasVictory,
                   WasDraw,
                   player,
                   out FullyExitNow,
                   out StartDetonatingLootNow,
                   gachagen
                   , true);
            }

            wavedisplay.UpdateWaveDisplay(DeltaTime);
            if (enemysquaddisplay != null)
            {
                enemysquaddisplay.UpdateEnemySubSquads(DeltaTime);
            }

            // Requires StartedWave to have created the squad display.
            if (FightComplete)
            {
                enemysquaddisplay.PlayerJustKilledSquad();
            }

            // The boss logo waits while an IGC sequence is active; boss music starts once per
            // battle because StartNewBattle clears StartedBossMusic.
            if (bosslogo != null && IGCManager.IGC_IsActive == false)
            {
                if (StartedBossMusic == false)
                {
                    Audio.MusicManager.playsong(Audio.SongTitle.Boss, ref Game1.MusicMngr, true, true);
                    StartedBossMusic = true;
                }
                // A StartFightNow from the HUD this frame lets the logo begin sliding away early.
                bosslogo.UpdateBossLogo(DeltaTime, StartFightNow); 
            }
        }
        public void DrawlandbattlevsHudManager(SpriteBatch pointspritebatch)
        {
            if (hudmanager != null)
            {
              // The special-attack lerp pushes the HUD up and the squad icons down by 400 times
              // its value; at 0.5 that is 200 units each way.
              hudmanager.DrawAttackHUDManager(pointspritebatch, new Vector2(0f,  SpecialAttack.SpecialAttackManager.SpecialAttackLerperForAllUI *-400f));
            }


            wavedisplay.DrawWaveDisplay(pointspritebatch);

            if (enemysquaddisplay != null)
            {
                enemysquaddisplay.DrawEnemySubSquads(pointspritebatch, new Vector2(0f, SpecialAttack.SpecialAttackManager.SpecialAttackLerperForAllUI * 400f));
            }
            if (bosslogo != null)
            {
                bosslogo.DrawBossLogo(pointspritebatch);
            }
        }
    }
}
